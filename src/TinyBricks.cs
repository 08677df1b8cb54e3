/*
 * In-game brick event that shrinks the current brick to half size in x and y and halves its
 * rigidbody mass. Each time the base class reports a shake done while the sound flag is set, the
 * brick is marked tiny and floating and tweened to that scale over 0.8 seconds. When the tween
 * completes, floating is cleared and the cast is reported done. The event allows level + 2 casts.
 * Stopping calls iTween.Stop on the tracked brick and forgets it.
 */
using System.Collections;
using UnityEngine;

public class TinyBricks : InGameBrickEvent
{
	private Brick _brick;
	private bool _soundsPlaying;

	public int brickCount = 6;
	private float _SCALE_FACTOR = 0.5f;
	
	protected override void _StopEvent(bool wasInterrupted)
	{
		if (_brick != null)
		{
			iTween.Stop(_brick.gameObject, iTween.TweenType.enablecollider);

			_brick = null;
		}

		_DisableSound();
	}

	protected override void _SetMaxBricks()
	{
		_maxCastCount = level + 2;
	}

	protected override void _PauseEvent()
	{
		base._PauseEvent();

		_DisableSound();
	}

	private void _EnableSound()
	{
		if (!_soundsPlaying)
		{
			_soundsPlaying = true;
		}
	}
	
	private void _DisableSound()
	{
		if (_soundsPlaying)
		{
			_soundsPlaying = false;
		}
	}

	protected override void _ResumeEvent()
	{
		base._ResumeEvent();

		_EnableSound();
	}
	
	protected override void _HandleBrickShakeDone(bool isFirstCast)
	{
		// _soundsPlaying is set by _ResumeEvent and cleared by pause and stop, so shakes while the
		// event is paused shrink nothing.
		if (_soundsPlaying && Singleton<BrickManager>.Instance.currentBrick != null)
		{
			_ScaleBrick(Singleton<BrickManager>.Instance.currentBrick, isFirstCast);
		}
	}
	
	private void _ScaleBrick(Brick aBrick, bool firstCast = true)
	{
		_brick = aBrick;

		_brick.gameObject.rigidbody.mass *= _SCALE_FACTOR;

		// Shrink brick in time
		_brick.floating = true;
		_brick.tiny = true;
		
		Vector3 v = new Vector3(_SCALE_FACTOR, _SCALE_FACTOR, 1);
		
		Hashtable iTweenArgs = new Hashtable();
		iTweenArgs.Add(iTween.Hash.scale, v);
		iTweenArgs.Add(iTween.Hash.time, 0.8f);
		iTweenArgs.Add(iTween.Hash.ignoretimescale, true);
		iTweenArgs.Add(iTween.Hash.easetype, iTween.TweenType.easeInCirc);
		iTweenArgs.Add(iTween.Hash.oncomplete, "_HandleShrinkComplete");
		// oncompletetarget points the callback at this event's object rather than the brick, so
		// _HandleShrinkComplete runs here.
		iTweenArgs.Add("oncompletetarget", gameObject);
		iTween.ScaleTo(_brick.gameObject, iTweenArgs);
	}

	private void _HandleShrinkComplete()
	{
		_brick.floating = false;

		_EventCastDone();
	}
}
