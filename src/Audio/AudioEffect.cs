/*
 * StartEffect picks a key at random from the keys Init gave, plays it at once or after the delay
 * through Invoke, then reports completion; subclasses change only _PlayClip.
 */
using UnityEngine;
using G;

namespace Audio
{
	/// <summary>
	/// Plays one of its clips through AudioManager when started, after its delay, then completes.
	/// </summary>
	public class AudioEffect : Effect
	{
		protected string[] _keys;
		protected string _key;
		protected float _delay;
		protected float _pitch = 1f;
		protected float _volume = 1f;

		public void Init(string[] keys, float delay, float pitch, float volume)
		{
			_keys = keys;
			_delay = delay;
			_pitch = pitch;
			_volume = volume;
		}

		public override void StartEffect(EventData e)
		{
			if (_keys != null)
			{
				// Random.Range with ints excludes its upper bound, so three keys give index 0, 1
				// or 2.
				_key = _keys[Random.Range(0, _keys.Length)];
			}

			if (_delay > 0f)
			{
				Invoke("_Play", _delay);
			}
			else
			{
				_Play();
			}
		}

		public override void StopEffect()
		{
			CancelInvoke("_Play");
		}

		private void _Play()
		{
			_PlayClip();
			OnEffectCompleted();
		}

		protected virtual void _PlayClip()
		{
			Singleton<AudioManager>.Instance.PlayClip(_key, 0f, _pitch, _volume);
		}
	}
}
