/*
 * Moves the panel up and down when the StateManager's state changes. Menu, game over and pause
 * snap it at once to local y 100. Gameplay slides it to local y -65 over 0.2 seconds. Any other
 * state leaves it where it is.
 */
using UnityEngine;
using System.Collections;
using App.Definitions;
using Strings;

public class BoostButtonsPanel : MonoBehaviour
{
	private const int INVISIBLE_Y = 100;
	private const int VISIBLE_Y = -65;
	
	/// <summary>
	/// Registering in Awake rather than Start lets the panel react to a state change dispatched
	/// before its first frame.
	/// </summary>
	void Awake ()
	{
		//binds to an event that occurs when the state of the StateManager changes
		Singleton<EventManager>.Instance.AddEventListener (StateChangeEvent.CHANGE, OnStateChange);
	}
	
	void Start ()
	{
		
	}
	
	void OnDestroy ()
	{
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener (StateChangeEvent.CHANGE, OnStateChange);
		}
	}
	
	void Update ()
	{
	}
	
	private void OnStateChange (EventData e)
	{
		StateChangeEvent stateEvt = e as StateChangeEvent;
		string state = stateEvt.stateName;
		switch (state) {
		case StateManager.MENU:
		case StateManager.GAME_OVER:
		case StateManager.PAUSE:
			Hide(true);
			break;
		case StateManager.GAME_PLAY:
			Show(false);
			break;
		}
	}
	
	private void Hide (bool isInstant = false)
	{
		Hashtable moveHash = new Hashtable ();
		moveHash.Add (ANIMATION.TIME, isInstant ? 0f : 0.2f);
		moveHash.Add (ANIMATION.IS_LOCAL, true);
		moveHash.Add (StringTable.StringAt42(), INVISIBLE_Y);
		iTween.MoveTo (gameObject, moveHash);
	}
	
	private void Show (bool isInstant = false)
	{
		Hashtable moveHash = new Hashtable ();
		moveHash.Add (ANIMATION.TIME, isInstant ? 0f : 0.2f);
		moveHash.Add (ANIMATION.IS_LOCAL, true);
		moveHash.Add (StringTable.StringAt42(), VISIBLE_Y);
		iTween.MoveTo (gameObject, moveHash);
	}
}
