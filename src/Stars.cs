/*
 * Keeps an object hidden below view until the building count reaches 6, then shows it and moves it
 * back to its original local position over 2 time units. A game reset hides it again and rearms
 * the reveal.
 */
using UnityEngine;
using System.Collections;
using App.Definitions;
using Commands;

public class Stars : MonoBehaviour {

	private Vector3 mOriginPosition;
	/// <summary>
	/// Latch set when the reveal starts, so later building-count changes do not restart it; only a
	/// reset clears it.
	/// </summary>
	private bool mTurnInvisiable;
	
	// Use this for initialization
	void Start () {
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.RESET_GAME,
		                                                   _ResetGame);
		Singleton<EventManager>.Instance.AddEventListener (CCC.VN_BuildingCount,
		                                                   _TowerEvolved);

		// Captured before the first reset, which moves the object down to y −1000.
		mOriginPosition = transform.localPosition;
		_ResetGame ();
	}

	void OnDestroy() {
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.RESET_GAME,
			                                                      _ResetGame);
			Singleton<EventManager>.Instance.RemoveEventListener (CCC.VN_BuildingCount,
			                                                      _TowerEvolved);
		}
	}

	void _ResetGame() {
		mTurnInvisiable = false;
		gameObject.SetActive (false);
		Vector3 newPos = mOriginPosition;
		newPos.y = -1000;
		gameObject.transform.localPosition = newPos;
	}

	void _ResetGame(EventData e) {
		_ResetGame ();
	}

	void _TowerEvolved(EventData e) {
		// Only the value 6 triggers the reveal.
		if (!mTurnInvisiable && Singleton<VarManager>.Instance.GetVar<int>(CCC.VN_BuildingCount) == 6) {
			mTurnInvisiable = true;
			gameObject.SetActive (true);
			Hashtable hs = new Hashtable ();
			hs.Add (CCC.P_Time, 2);
			hs.Add (CCC.P_Position, mOriginPosition);
			// Ignores time scale, so the move continues while game time is paused or slowed.
			hs.Add (CCC.P_IgnoreTimeScale, true);
			iTween.MoveTo (gameObject, hs);
		}
	}
}
