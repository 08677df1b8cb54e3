using App.Definitions;

namespace Game.Progression
{
	/// <summary>
	/// Definition of a graphical effect that is played on the given shake groups.
	/// </summary>
	public class ShakeStarter<TEffect> : EffectDefinition<TEffect> where TEffect : GraphicalEffect
	{
		/// <summary>
		/// Adds no behaviour; it only restricts the effect type to graphical effects.
		/// </summary>
		public ShakeStarter(string[] targetNames, bool overrideCurrentEffect = false) : base(targetNames, overrideCurrentEffect)
		{
		}
	}
}
