/*
 * Pulses the mana number whenever the value is set, and reports attempts to use depleted mana, but
 * only during gameplay.
 */
using UnityEngine;
using System.Collections;
using App.Definitions;

public class ManaMeterController : MonoBehaviour {
	private const int MANA_VISIBLE_X = -135;
	private const int MANA_INVISIBLE_X = 108;
	
	private GameObject _manaDisplay;
	
	private int _mana;
	private int _oldMana;
	
	void Start() {
		_manaDisplay = ChildFinder.FindChildByName(gameObject, NAME.MANA_METER_NUM);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.USE_DEPLETED_MANA, OnDepletedMana);
	}

	void OnDestroy() {
		CancelInvoke();
		if(Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.USE_DEPLETED_MANA, OnDepletedMana);
		}
	}

	public void SetMana(int mana) {
		_oldMana = _mana;
		_mana = mana;
		
		// Any pending delayed pulse is cancelled first, so a burst of increases produces one pulse
		// 0.5 seconds after the last one. Decreases and equal values pulse at once. _mana starts
		// at 0, so the first positive value counts as an increase.
		CancelInvoke(NAME.METHOD_UPDATE_MANA_METER);
		if(_mana > _oldMana) {
			Invoke (NAME.METHOD_UPDATE_MANA_METER, 0.5f);
		} else {
			_UpdateManaMeter();
		}
	}
	
	private void _UpdateManaMeter() {
		// The number jumps to 1.4 scale, holds for 0.4 seconds, then tweens back to 1 over 0.2
		// seconds.
		_manaDisplay.transform.localScale = new Vector3(1.4f, 1.4f, 1.0f);
		Hashtable hash = new Hashtable();
		hash.Add(ANIMATION.SCALE_TO, new Vector3(1, 1, 1));
		hash.Add(ANIMATION.TIME, 0.2f);
		hash.Add(ANIMATION.DELAY, 0.4f);
		hash.Add(ANIMATION.IS_LOCAL, true);
		iTween.ScaleTo(_manaDisplay, hash);
	}
	
	private void OnDepletedMana(EventData e = null) {
		if(Singleton<StateManager>.Instance.state == StateManager.GAME_PLAY) {
			Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.MANA_DEPLETED, null, 0f));
		}
	}
}
