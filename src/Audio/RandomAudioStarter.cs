using App.Definitions;

namespace Audio
{
	/// <summary>
	/// Audio effect of one clip picked at random from several.
	/// </summary>
	public class RandomAudioStarter<T> : EffectDefinition<T> where T : AudioEffect
	{
		private string[] _keys;
		private float _delay;
		private float _pitch;
		private float _volume;

		public RandomAudioStarter(string[] keys, float delay = 0f, float pitch = 1f, float volume = 1f) : base(null, false)
		{
			_keys = keys;
			_delay = delay;
			_pitch = pitch;
			_volume = volume;
		}

		protected override void _InitEffect(Effect effect)
		{
			(effect as AudioEffect).Init(_keys, _delay, _pitch, _volume);
		}
	}
}
