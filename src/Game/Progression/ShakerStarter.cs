using UnityEngine;

namespace Game.Progression
{
	/// <summary>
	/// Definition of a shaker effect, holding the shake amount and duration it is initialized with.
	/// </summary>
	public class ShakerStarter<TShaker> : ShakeStarter<TShaker> where TShaker : Shaker
	{
		protected Vector2 _shakeAmount;
		protected float _duration;

		public ShakerStarter(string[] targetNames, Vector2 shakeAmount, float duration, bool overrideCurrentEffect = false) : base(targetNames, overrideCurrentEffect)
		{
			_shakeAmount = shakeAmount;
			_duration = duration;
		}

		/// <summary>
		/// Every effect this definition creates gets the same amount and duration, so shakers can
		/// scale their own copy freely.
		/// </summary>
		protected override void _InitEffect(Effect effect)
		{
			Shaker shaker = effect as Shaker;
			// Throws if the created effect is not a Shaker.
			shaker.Init(_shakeAmount, _duration);
		}
	}
}
