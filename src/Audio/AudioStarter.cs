/*
 * Effect definition for one clip: each effect it creates gets a one-key array, so AudioEffect's
 * random pick always yields that key.
 */
using App.Definitions;

namespace Audio
{
	/// <summary>
	/// Audio effect of one clip.
	/// </summary>
	public class AudioStarter<T> : EffectDefinition<T> where T : AudioEffect
	{
		private string _key;
		private float _delay;
		private float _pitch;
		private float _volume;

		/// <summary>
		/// No target names are passed; a delay of 0 plays at once.
		/// </summary>
		public AudioStarter(string key, float delay = 0f, float pitch = 1f, bool overrideCurrentEffect = false, float volume = 1f) : base(null, overrideCurrentEffect)
		{
			_key = key;
			_delay = delay;
			_pitch = pitch;
			_volume = volume;
		}

		protected override void _InitEffect(Effect effect)
		{
			(effect as AudioEffect).Init(new string[] { _key }, _delay, _pitch, _volume);
		}
	}
}
