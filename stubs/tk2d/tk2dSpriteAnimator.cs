// Stand-in for 2D Toolkit's sprite animation: tk2dSpriteAnimator, tk2dSpriteAnimation, tk2dSpriteAnimationClip, tk2dSpriteAnimationFrame (plain: a clip plays on the frame loop and fires its callbacks; a clip with no data is 10 frames at 30 fps, Once, no events)
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class tk2dSpriteAnimationFrame
{
	public bool triggerEvent;
}

[Serializable]
public class tk2dSpriteAnimationClip
{
	/// <summary>
	/// Only Loop and Once here; 2D Toolkit's WrapMode also has modes such as PingPong and Single.
	/// </summary>
	public enum WrapMode
	{
		Loop,
		Once,
	}

	internal const int DefaultFrameCount = 10;

	public string name = "";
	public tk2dSpriteAnimationFrame[] frames;
	public float fps = 30f;
	public WrapMode wrapMode = WrapMode.Once;

	internal int FrameCount
	{
		get { return frames != null && frames.Length > 0 ? frames.Length : DefaultFrameCount; }
	}

	internal bool IsEventFrame(int frame)
	{
		return frames != null && frame >= 0 && frame < frames.Length && frames[frame] != null && frames[frame].triggerEvent;
	}
}

public class tk2dSpriteAnimation : MonoBehaviour
{
	public tk2dSpriteAnimationClip[] clips = new tk2dSpriteAnimationClip[0];

	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		foreach (tk2dSpriteAnimationClip clip in clips)
			if (clip != null && clip.name == name)
				return clip;
		return null;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	[SerializeField] tk2dSpriteAnimation _library;
	[SerializeField] int _defaultClipId;

	[NonSerialized] public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	[NonSerialized] public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;

	[NonSerialized] Dictionary<string, tk2dSpriteAnimationClip> _madeClips;
	[NonSerialized] tk2dSpriteAnimationClip _currentClip;
	[NonSerialized] float _clipTime;
	[NonSerialized] float _clipFps;
	[NonSerialized] int _frame;
	[NonSerialized] bool _playing;
	[NonSerialized] bool _paused;

	public tk2dSpriteAnimation Library
	{
		get { return _library; }
		set { _library = value; }
	}

	public tk2dSpriteAnimationClip CurrentClip
	{
		get { return _currentClip; }
	}

	public bool Playing
	{
		get { return _playing; }
	}

	public float ClipFps
	{
		get { return _clipFps; }
		set { _clipFps = value; }
	}

	/// <summary>
	/// An unknown name gives a made-up clip of the default length, cached per name, unlike 2D
	/// Toolkit, which returns null.
	/// </summary>
	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		tk2dSpriteAnimationClip clip = _library != null ? _library.GetClipByName(name) : null;
		if (clip != null)
			return clip;
		if (_madeClips == null)
			_madeClips = new Dictionary<string, tk2dSpriteAnimationClip>();
		if (!_madeClips.TryGetValue(name, out clip))
		{
			clip = new tk2dSpriteAnimationClip { name = name };
			_madeClips[name] = clip;
		}
		return clip;
	}

	public bool IsPlaying(string name)
	{
		return _playing && _currentClip != null && _currentClip.name == name;
	}

	public void Play()
	{
		if (_currentClip == null)
			_currentClip = DefaultClip();
		Play(_currentClip);
	}

	public void Play(string name)
	{
		Play(GetClipByName(name));
	}

	public void Play(tk2dSpriteAnimationClip clip)
	{
		PlayFrom(clip, 0);
	}

	public void PlayFromFrame(string name, int frame)
	{
		PlayFrom(GetClipByName(name), frame);
	}

	public void Stop()
	{
		_playing = false;
		_paused = false;
	}

	public void Pause()
	{
		_paused = true;
	}

	public void Resume()
	{
		_paused = false;
	}

	tk2dSpriteAnimationClip DefaultClip()
	{
		if (_library != null && _defaultClipId >= 0 && _defaultClipId < _library.clips.Length && _library.clips[_defaultClipId] != null)
			return _library.clips[_defaultClipId];
		return GetClipByName("default");
	}

	void PlayFrom(tk2dSpriteAnimationClip clip, int frame)
	{
		if (clip == null)
			return;
		_currentClip = clip;
		_clipFps = clip.fps;
		_clipTime = frame;
		_frame = frame;
		_playing = true;
		_paused = false;
		FireEvent(frame);
	}

	/// <summary>
	/// Frames here only advance time and fire events; 2D Toolkit also sets each frame's sprite.
	/// </summary>
	void Update()
	{
		if (!_playing || _paused || _currentClip == null)
			return;
		tk2dSpriteAnimationClip clip = _currentClip;
		int count = clip.FrameCount;
		_clipTime += Time.deltaTime * _clipFps;
		int reached = (int)_clipTime;
		if (clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Loop)
		{
			for (int f = _frame + 1; f <= reached && _currentClip == clip && _playing; f++)
				FireEvent(f % count);
			if (_currentClip == clip)
				_frame = reached;
			return;
		}
		if (reached >= count)
		{
			int from = _frame;
			_playing = false;
			_frame = count - 1;
			for (int f = from + 1; f < count && _currentClip == clip; f++)
				FireEvent(f);
			if (AnimationCompleted != null)
				AnimationCompleted(this, clip);
			return;
		}
		for (int f = _frame + 1; f <= reached && _currentClip == clip && _playing; f++)
			FireEvent(f);
		if (_currentClip == clip)
			_frame = reached;
	}

	void FireEvent(int frame)
	{
		if (AnimationEventTriggered != null && _currentClip.IsEventFrame(frame))
			AnimationEventTriggered(this, _currentClip, frame);
	}
}
