using UnityEngine;

namespace App.Definitions
{
	/// <summary>
	/// Definition that creates its effect as a TEffect component on the target and lets subclasses
	/// set it up through _InitEffect.
	/// </summary>
	public class EffectDefinition<TEffect> : EffectDefinition where TEffect : Effect
	{
		public EffectDefinition(string[] targetNames = null, bool overrideCurrentEffect = false) : base(targetNames, overrideCurrentEffect)
		{
		}

		public override Effect CreateEffect(GameObject target)
		{
			TEffect effect = target.AddComponent<TEffect>();
			_InitEffect(effect);
			return effect;
		}
	}
}
