/*
 * Dims a child sprite to half opacity while the undo stack variable is zero or less, and shows it
 * fully opaque otherwise.
 */
using UnityEngine;

public class PowerUpButton : MonoBehaviour {
	///transparency 50% when disabled
	private const float BUTTON_DISABLED_ALPHA = .5f;
	private const float BUTTON_ENABLED_ALPHA = .2f;

	private UISprite sprite;
	private float currentAlpha;
	
	void Start() {
		sprite = ChildFinder.FindChildByName(gameObject, ChildNames.BOOST_5).GetComponent<UISprite>();
		Singleton<EventManager>.Instance.AddEventListener(PREF.STACK_UNDO, OnStackUndoVarChange);
		// Calling the handler once with null applies the current stack count before any change
		// event arrives. The handler ignores its argument.
		OnStackUndoVarChange(null);
	}

	void OnDestroy() {
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(PREF.STACK_UNDO, OnStackUndoVarChange);
		}
	}
	
	private void OnStackUndoVarChange(EventData e) {
		if(Singleton<VarManager>.Instance.GetVar<int>(PREF.STACK_UNDO) <= 0) {
			SetTransparency(BUTTON_DISABLED_ALPHA);
		} else if(Singleton<VarManager>.Instance.GetVar<int>(PREF.STACK_UNDO) > 0) {
			SetTransparency(1f);
		}
	}

	private void SetTransparency(float alpha) {
		sprite.alpha = alpha;
	}
}
