using System.Collections.Generic;
using UnityEngine;
using Audio;

/// <summary>
/// Holds the registered clips, each on a child object named by its key, and plays them by key.
/// A key that was never registered plays nothing.
/// </summary>
public class AudioManager : Singleton<AudioManager>
{
	private List<ClipDefinition> _clipDefinitions = new List<ClipDefinition>();
	private Dictionary<string, AudioClipController> _clips = new Dictionary<string, AudioClipController>();
	private string _musicKey;
	private float _musicVolume = 1f;

	public void RegisterAudio(ClipDefinition clipDefinition)
	{
		_clipDefinitions.Add(clipDefinition);
	}

	/// <summary>
	/// Creates the players of every clip registered so far.
	/// </summary>
	public void Init()
	{
		foreach (ClipDefinition clipDefinition in _clipDefinitions)
		{
			GameObject clipObject = new GameObject(clipDefinition.key);
			clipObject.transform.parent = transform;
			clipObject.AddComponent<AudioSource>();
			AudioClipController controller = clipObject.AddComponent<AudioClipController>();
			controller.Init(clipDefinition);
			_clips[clipDefinition.key] = controller;
		}
	}

	public void PlayClip(string key, float delay = 0f, float pitch = 1f, float volume = 1f)
	{
		AudioClipController controller;
		if (_clips.TryGetValue(key, out controller))
		{
			controller.Play(delay, pitch, volume, false);
		}
	}

	public AudioClipController PlayLoopingClip(string key, float delay = 0f, float pitch = 1f, float volume = 1f)
	{
		AudioClipController controller;
		if (_clips.TryGetValue(key, out controller))
		{
			controller.Play(delay, pitch, volume, true);
		}
		return controller;
	}

	public void StopLoopingClip(string key)
	{
		AudioClipController controller;
		if (_clips.TryGetValue(key, out controller))
		{
			controller.Stop();
		}
	}

	/// <summary>
	/// Loops the clip as music in place of the music playing before.
	/// </summary>
	public void PlayMusic(string key, float volume)
	{
		if (_musicKey != null)
		{
			StopLoopingClip(_musicKey);
		}
		_musicKey = key;
		_musicVolume = volume;
		PlayLoopingClip(key, 0f, 1f, volume);
	}

	/// <summary>
	/// The code names no other track, so the music playing restarts from its beginning.
	/// </summary>
	public void ChangeBackgroundMusic()
	{
		if (_musicKey != null)
		{
			StopLoopingClip(_musicKey);
			PlayLoopingClip(_musicKey, 0f, 1f, _musicVolume);
		}
	}
}
