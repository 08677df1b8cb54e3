/*
 * Shows the consumables panel at the opening of each game and hides it once play gets going. A
 * START_GAME event slides the panel up to local y 0, unless a tutorial is running, and arms
 * one-shot listeners for a brick being placed, dropped or discarded. The first of those events, or
 * a game-over or end-game event, slides the panel back down to -200 and removes the brick
 * listeners, so later bricks do not trigger it again.
 */
using System.Collections;
using UnityEngine;
using App.Definitions;
using Strings;

public class ConsumablesPanel : MonoBehaviour {
	private const int INVISIBLE_Y = -200;
	private const int VISIBLE_Y = 0;

	void Start () {
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, OnStartGame);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.GAME_OVER, OnEndGame);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.END_GAME, OnEndGame);
	}
	
	void OnDestroy() {
		if(Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, OnStartGame);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.GAME_OVER, OnEndGame);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.END_GAME, OnEndGame);
			// The brick listeners are still registered if the object is destroyed mid-game before
			// any brick event arrived, so they are removed here too.
			RemoveBrickListeners();
		}
	}

	private void RemoveBrickListeners() {
		if(Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, OnBrickPlaced);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_DROPPED, OnBrickPlaced);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_DISCARDED, OnBrickPlaced);
		}
	}

	void OnStartGame (EventData e) {
		///only enable the boost buttons when game starts
		if(!Singleton<TutorialsManager>.Instance.hasActiveTutorial) {
			MoveIn(false);		
		}

		// All three brick events share one handler. They are added on every START_GAME, so each
		// game re-arms them, and RemoveBrickListeners removes them together.
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_PLACED, OnBrickPlaced);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_DROPPED, OnBrickPlaced);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_DISCARDED, OnBrickPlaced);
	}

	private void OnEndGame(EventData e) {
		MoveOut(false);
		RemoveBrickListeners();
	}

	private void OnBrickPlaced(EventData e) {
		MoveOut(false);
		RemoveBrickListeners();
	}

	private void MoveOut(bool isInstant = false)
	{
		Hashtable moveHash = new Hashtable();
		moveHash.Add(ANIMATION.TIME, isInstant ? 0f : 0.2f);
		moveHash.Add(ANIMATION.IS_LOCAL, true);
		moveHash.Add(StringTable.StringAt42(), INVISIBLE_Y);
		iTween.MoveTo(gameObject, moveHash);
	}

	private void MoveIn(bool isInstant = false)
	{
		Hashtable moveHash = new Hashtable();
		moveHash.Add(ANIMATION.TIME, isInstant ? 0f : 0.2f);
		moveHash.Add(ANIMATION.IS_LOCAL, true);
		moveHash.Add(StringTable.StringAt42(), VISIBLE_Y);
		iTween.MoveTo(gameObject, moveHash);
	}
}
