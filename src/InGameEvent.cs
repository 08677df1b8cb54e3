using System;
using App.Definitions;
using Game.Progression;
using Strings;
using UnityEngine;

/// <summary>
/// An enemy wizard's visit, on the enemy prefab next to its EnemyController. The enemy flies in
/// (introducing itself the first time it is met), waits until the tower reaches eventHeight, casts,
/// laughs and flies out. The cast starts the effect (_StartEvent); the effect ends through Stop.
/// OnEventDone fires once the enemy is out and the effect has ended.
/// </summary>
public abstract class InGameEvent : MonoBehaviour
{
	private const float INTRODUCTION_TALK_TIME = 3f;
	private const float LAUGH_TIME = 1.5f;
	private const float ZAPPED_TIME = 1.5f;

	public event Action<InGameEvent> OnEventDone;
	public event Action<InGameEvent> OnEnemyMovedOut;

	public UnlockableVar enemy;
	public float eventHeight;

	protected bool _started;
	protected int _type;

	private EnemyController _enemyController;
	private bool _initialized;
	private bool _arrived;
	private bool _ready;
	private bool _inIntroduction;
	private bool _castForbidden;
	private bool _castStarted;
	private bool _readyToEnd;
	private bool _movingOut;
	private bool _movedOut;
	private bool _done;

	public bool readyToEnd
	{
		get { return _readyToEnd; }
	}

	public Vector3 enemyPosition
	{
		get { return _enemyController.transform.position; }
	}

	public void Init(int type = 0)
	{
		_type = type;
		_enemyController = GetComponentInChildren<EnemyController>();
		_initialized = true;

		Singleton<EventManager>.Instance.AddEventListener(StringTable.fk(), _HandleTowerHeightChanged);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.INGAME_EVENT_STARTED, enemy.id));
	}

	protected virtual void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(StringTable.fk(), _HandleTowerHeightChanged);
		}
	}

	/// <summary>
	/// The enemy flies in once its controller has set itself up (on its own Start).
	/// </summary>
	void Update()
	{
		if (_initialized && !_arrived && _enemyController.initialized)
		{
			_arrived = true;
			_enemyController.OnFeedForwardDone += _HandleFeedForwardDone;
			_enemyController.StartFeedForward();
		}
	}

	/// <summary>
	/// The enemy comes but never casts; it stays until blocked.
	/// </summary>
	public void ForbidCastSpell()
	{
		_castForbidden = true;
	}

	/// <summary>
	/// Ends the effect at once and sends the enemy away, cast or not.
	/// </summary>
	public void Block()
	{
		if (_started)
		{
			Stop(true);
		}
		if (!_readyToEnd)
		{
			CancelInvoke();
			_enemyController.Stop();
			_MoveOut();
		}
	}

	/// <summary>
	/// Struck by the player's lightning: the enemy is scorched, its effect ends and it leaves.
	/// </summary>
	public void Zapped()
	{
		if (_readyToEnd)
		{
			return;
		}
		CancelInvoke();
		_readyToEnd = true;
		_enemyController.Zapped();
		if (_started)
		{
			Stop(true);
		}
		Invoke("_MoveOut", ZAPPED_TIME);
	}

	/// <summary>
	/// Stops the enemy and the effect without the done events; the owner destroys the object.
	/// </summary>
	public void Cleanup(bool wasInterrupted)
	{
		CancelInvoke();
		_done = true;
		_enemyController.Stop();
		if (_started)
		{
			_started = false;
			_StopEvent(wasInterrupted);
		}
	}

	protected virtual void _StartEvent()
	{
		_started = true;
	}

	protected virtual void _StopEvent(bool wasInterrupted)
	{
	}

	/// <summary>
	/// Ends the effect; the event is done when the enemy has left as well.
	/// </summary>
	protected void Stop(bool wasInterrupted)
	{
		if (!_started)
		{
			return;
		}
		_started = false;
		_StopEvent(wasInterrupted);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.INGAME_EVENT_ENDED, enemy.id));
		_CheckDone();
	}

	private void _HandleFeedForwardDone()
	{
		_enemyController.OnFeedForwardDone -= _HandleFeedForwardDone;
		if (!Singleton<VarManager>.Instance.GetVar<bool>(enemy.id + global::Constants.GAME_EVENT_INTRODUCTION_SHOWN_SUFFIX))
		{
			_StartIntroduction();
			return;
		}
		_ready = true;
		_CheckCast();
	}

	private void _StartIntroduction()
	{
		_inIntroduction = true;
		Singleton<EventManager>.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.INTRODUCTION_START, enemy.id));
		_enemyController.OnTransformForIntroDone += _HandleTransformForIntroDone;
		_enemyController.TransformForIntro();
	}

	private void _HandleTransformForIntroDone()
	{
		_enemyController.OnTransformForIntroDone -= _HandleTransformForIntroDone;
		_enemyController.ShowTalking();
		Invoke("_EndIntroduction", INTRODUCTION_TALK_TIME);
	}

	private void _EndIntroduction()
	{
		_enemyController.OnTransformAfterIntroDone += _HandleTransformAfterIntroDone;
		_enemyController.TransformAfterIntro();
	}

	private void _HandleTransformAfterIntroDone()
	{
		_enemyController.OnTransformAfterIntroDone -= _HandleTransformAfterIntroDone;
		_enemyController.SetNormalState();
		Singleton<VarManager>.Instance.SetVar<bool>(enemy.id + global::Constants.GAME_EVENT_INTRODUCTION_SHOWN_SUFFIX, true);
		_StopIntroduction();
		_ready = true;
		_CheckCast();
	}

	private void _StopIntroduction()
	{
		if (_inIntroduction)
		{
			_inIntroduction = false;
			Singleton<EventManager>.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.INTRODUCTION_STOP, enemy.id));
		}
	}

	private void _HandleTowerHeightChanged(G.EventData e)
	{
		_CheckCast();
	}

	private void _CheckCast()
	{
		if (!_ready || _castForbidden || _castStarted || _readyToEnd)
		{
			return;
		}
		if (Singleton<VarManager>.Instance.GetVar<float>(StringTable.fk()) < eventHeight)
		{
			return;
		}

		_castStarted = true;
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.ENEMY_CAST_SEQUENCE_START, enemy.id));
		_enemyController.OnCastExecuteStart += _HandleCastExecuteStart;
		_enemyController.OnCastDone += _HandleCastDone;
		_enemyController.StartCast();
	}

	/// <summary>
	/// The spell reaches the tower: the effect begins.
	/// </summary>
	private void _HandleCastExecuteStart()
	{
		_enemyController.OnCastExecuteStart -= _HandleCastExecuteStart;
		_StartEvent();
	}

	private void _HandleCastDone()
	{
		_enemyController.OnCastExecuteStart -= _HandleCastExecuteStart;
		_enemyController.OnCastDone -= _HandleCastDone;
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.ENEMY_CAST_DONE, enemy.id));
		_enemyController.StartLaughing();
		Invoke("_MoveOut", LAUGH_TIME);
	}

	private void _MoveOut()
	{
		if (_movingOut)
		{
			return;
		}
		_movingOut = true;
		_readyToEnd = true;
		_StopIntroduction();
		_enemyController.OnMoveOutDone += _HandleMoveOutDone;
		_enemyController._MoveOut();
	}

	/// <summary>
	/// The enemy is off screen: another may come now, while this effect may still run.
	/// </summary>
	private void _HandleMoveOutDone()
	{
		_enemyController.OnMoveOutDone -= _HandleMoveOutDone;
		_movedOut = true;
		if (_castStarted)
		{
			Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.ENEMY_CAST_SEQUENCE_DONE, enemy.id));
		}
		if (OnEnemyMovedOut != null)
		{
			OnEnemyMovedOut(this);
		}
		_CheckDone();
	}

	private void _CheckDone()
	{
		if (_done || !_movedOut || _started)
		{
			return;
		}
		_done = true;
		if (OnEventDone != null)
		{
			OnEventDone(this);
		}
	}
}
