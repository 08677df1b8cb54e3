/*
 * Drives the tutorial wizard's sprite animations and the popup message shown during them. Start
 * adds a CharacterAnimationController, finds the PopupMessage child, plays talk whenever the
 * tutorial panel opens, and begins idling. Each play hooks the outfit animator so its first
 * animation event shows the popup, which hides itself when its clip ends. With the loop flag true,
 * a completion handler returns the wizard to idle once and unsubscribes; with it false the handler
 * is removed, and Cast reaches idle through a timer instead.
 */
using UnityEngine;
using App.Definitions;


public class TutorialWizardAnimator : MonoBehaviour {

	private CharacterAnimationController _animator;
	private GameObject _popupMessage;

	void Start() {
		_animator = gameObject.AddComponent<CharacterAnimationController>();
		_popupMessage = ChildFinder.FindChildByName(gameObject, "PopupMessage");
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.TUTORIAL_PANEL_OPEN, _DidStartTutorialStep);
		_PlayAnimation(TutorialWizardAnimation.IDLE);
	}

	void OnDestroy() {
		// Guarded by exists so the listener is only removed while the EventManager singleton is
		// still present.
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.TUTORIAL_PANEL_OPEN, _DidStartTutorialStep);
		}
		if (_animator != null) {
			_animator.AnimationCompleted -= _HandleAnimationCompleted;
		}
	}

	private void _DidStartTutorialStep(EventData evt) {
		Talk();
	}

	public void Wave() {
		_PlayAnimation(TutorialWizardAnimation.WAVE);
	}

	public void Action() {
		_PlayAnimation(TutorialWizardAnimation.ACTION);
	}

	public void Pose() {
		_PlayAnimation(TutorialWizardAnimation.POSE);
	}

	public void Talk() {
		_PlayAnimation(TutorialWizardAnimation.TALK);
	}

	public void Cast() {
		// Played without the completion handler, so the 0.6 s timer, not the clip's end, sends the
		// wizard back to idle.
		_PlayAnimation(TutorialWizardAnimation.ACTION, false);
		Invoke("_CastDone", 0.6f);
	}

	public void Idle() {
		_PlayAnimation(TutorialWizardAnimation.IDLE, false);
	}

	private void _CastDone() {
		_HandleAnimationCompleted();
	}

	private void _PlayAnimation(string animName, bool loop = true) {
		tk2dSpriteAnimator outfitAnimator = _animator.outfitObject.GetComponent<tk2dSpriteAnimator>();
		// Assigned rather than added, so each play replaces any earlier event handler on the
		// outfit animator.
		outfitAnimator.AnimationEventTriggered = _HandleCastEvent;
		if (loop) {
			_animator.AnimationCompleted += _HandleAnimationCompleted;
		} else {
			_animator.AnimationCompleted -= _HandleAnimationCompleted;
		}
		_animator.Play(animName);
	}

	private void _AnimateMessage() {
		_popupMessage.SetActive(true);
		tk2dSpriteAnimator popupAnimator = _popupMessage.GetComponent<tk2dSpriteAnimator>();
		popupAnimator.AnimationCompleted = _HandleMessageAnimationCompleted;
		popupAnimator.Play();
	}

	private void _HandleAnimationCompleted() {
		// Unsubscribes itself first, so the idle clip's own completion does not trigger another
		// idle play.
		_animator.AnimationCompleted -= _HandleAnimationCompleted;
		_animator.Play(TutorialWizardAnimation.IDLE);
	}

	private void _HandleCastEvent(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame) {
		// Cleared before showing the popup so only the first animation event of a play opens it.
		animator.AnimationEventTriggered = null;
		_AnimateMessage();
	}

	private void _HandleMessageAnimationCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip) {
		animator.AnimationCompleted = null;
		_popupMessage.SetActive(false);
	}
}
