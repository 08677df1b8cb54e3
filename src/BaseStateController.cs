using App.Definitions;
using UnityEngine;

/// <summary>
/// Controls the game while the state is stateName: enabled when the state becomes stateName,
/// updated every frame while it lasts, disabled when the state changes to another.
/// </summary>
public abstract class BaseStateController : MonoBehaviour
{
	public string stateName;

	protected ZoomCamera _zoomCamera;

	private bool _active;

	void Awake()
	{
		Singleton<EventManager>.Instance.AddEventListener(StateChangeEvent.CHANGE, _HandleStateChange);
	}

	void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(StateChangeEvent.CHANGE, _HandleStateChange);
		}
	}

	void Update()
	{
		if (_active)
		{
			UpdateController();
		}
	}

	private void _HandleStateChange(EventData e)
	{
		StateChangeEvent change = (StateChangeEvent)e;
		if (_active && change.stateName != stateName)
		{
			_active = false;
			Disable(change.stateName);
		}
		else if (!_active && change.stateName == stateName)
		{
			_active = true;
			_zoomCamera = (ZoomCamera)FindObjectOfType(typeof(ZoomCamera));
			Enable(change.prevStateName);
		}
	}

	public virtual void Enable(string prevState, object param = null)
	{
	}

	public virtual void Disable(string nextState)
	{
	}

	public virtual void UpdateController()
	{
	}

	protected void _StartGame()
	{
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.START_GAME));
	}

	/// <summary>
	/// Ends the round: unpauses and puts the camera back.
	/// </summary>
	protected void _Reset()
	{
		Singleton<GameManager>.Instance.paused = false;
		_zoomCamera.Reset();
	}

	protected void _MoveUIElement(GameObject element, int x, int y)
	{
		iTween.MoveTo(element, iTween.Hash("x", x, "y", y, "islocal", true, "time", 0.5f));
	}
}
