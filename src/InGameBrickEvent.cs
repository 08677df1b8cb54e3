using App.Definitions;
using UnityEngine;

/// <summary>
/// An enemy effect cast on bricks: the current brick shakes, then the effect takes it
/// (_HandleBrickShakeDone), and each later brick gets the same until _maxCastCount bricks are done.
/// The game's pause pauses the effect.
/// </summary>
public abstract class InGameBrickEvent : InGameEvent
{
	private const float SHAKE_OFFSET = 0.1f;
	private const float SHAKE_SPEED = 0.1f;
	private const float SHAKE_TIME = 0.5f;

	protected int _maxCastCount = 1;

	private int _castCount;
	private bool _firstCast;
	private Brick _castBrick;

	public int level
	{
		get { return _type; }
	}

	protected override void _StartEvent()
	{
		base._StartEvent();

		_castCount = 0;
		_firstCast = true;
		_SetMaxBricks();

		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_SPAWNED, _HandleBrickSpawned);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.PAUSE, _HandlePause);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.RESUME, _HandleResume);

		_ResumeEvent();
		_CastOnBrick(Singleton<BrickManager>.Instance.currentBrick);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_SPAWNED, _HandleBrickSpawned);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.PAUSE, _HandlePause);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.RESUME, _HandleResume);
		}
	}

	protected virtual void _SetMaxBricks()
	{
	}

	protected virtual void _PauseEvent()
	{
	}

	protected virtual void _ResumeEvent()
	{
	}

	protected virtual void _HandleBrickShakeDone(bool isFirstCast)
	{
	}

	/// <summary>
	/// The effect is done with the current brick; the event stops after the last one.
	/// </summary>
	protected void _EventCastDone()
	{
		_castCount++;
		if (_castCount >= _maxCastCount)
		{
			Stop(false);
		}
	}

	private void _CastOnBrick(Brick brick)
	{
		if (brick == null || _castBrick != null)
		{
			return;
		}
		_castBrick = brick;
		BrickShakeBehaviour shake = brick.gameObject.AddComponent<BrickShakeBehaviour>();
		shake.OnStopShake += _HandleStopShake;
		shake.StartShake(SHAKE_OFFSET, SHAKE_SPEED, SHAKE_TIME);
	}

	private void _HandleStopShake(BrickShakeBehaviour shake)
	{
		shake.OnStopShake -= _HandleStopShake;
		Destroy(shake);
		_castBrick = null;
		if (!_started)
		{
			return;
		}
		bool isFirstCast = _firstCast;
		_firstCast = false;
		_HandleBrickShakeDone(isFirstCast);
	}

	private void _HandleBrickSpawned(G.EventData e)
	{
		if (_started)
		{
			_CastOnBrick((Brick)e.data);
		}
	}

	private void _HandlePause(G.EventData e)
	{
		if (_started)
		{
			_PauseEvent();
		}
	}

	private void _HandleResume(G.EventData e)
	{
		if (_started)
		{
			_ResumeEvent();
		}
	}
}
