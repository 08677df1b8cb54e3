using UnityEngine;

/// <summary>
/// Holds the game state by name; each change is logged and sent as StateChangeEvent.CHANGE.
/// </summary>
public class StateManager : Singleton<StateManager>
{
	public const string MENU = "MENU";
	public const string GAME_OVER = "GAME_OVER";
	public const string PAUSE = "PAUSE";
	public const string GAME_PLAY = "GAME_PLAY";

	private string _state;

	public string state
	{
		get { return _state; }
		set
		{
			string prevState = _state;
			_state = value;
			Debug.Log("state: " + value);
			Singleton<EventManager>.Instance.DispatchEvent(new StateChangeEvent(StateChangeEvent.CHANGE, value, prevState));
		}
	}
}
