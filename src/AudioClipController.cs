using UnityEngine;
using Audio;

/// <summary>
/// Plays one registered clip on the AudioSource of its own object.
/// </summary>
public class AudioClipController : MonoBehaviour
{
	private AudioSource _source;
	private float _volume = 1f;
	private float _pitch = 1f;

	public void Init(ClipDefinition clipDefinition)
	{
		_source = gameObject.audio;
		_source.clip = (AudioClip)Resources.Load(clipDefinition.path, typeof(AudioClip));
		_volume = clipDefinition.volume;
		_pitch = clipDefinition.pitch;
	}

	/// <summary>
	/// Volume and pitch multiply the ones the clip was registered with.
	/// </summary>
	public void Play(float delay, float pitch, float volume, bool loop)
	{
		_source.volume = _volume * volume;
		_source.pitch = _pitch * pitch;
		_source.loop = loop;
		if (delay > 0f)
		{
			Invoke("_Play", delay);
		}
		else
		{
			_source.Play();
		}
	}

	public void Stop()
	{
		CancelInvoke("_Play");
		_source.Stop();
	}

	private void _Play()
	{
		_source.Play();
	}
}
