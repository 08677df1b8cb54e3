/*
 * Base for steps that slide the wizard's parent object sideways with iTween. StartStep must run
 * before either move, because it caches that parent. Moving in sets unit scale and tweens to x
 * -5.5; moving out mirrors the X scale and tweens to x -13. Each tween reports completion by
 * message to this step's object, and a delayed call announces showing or hiding the master.
 */
using UnityEngine;
using App.Definitions;
using System.Collections;

public class TutorialWizardMoveStep : TutorialWizardStep {

	public bool updateYPosition = true;
	private GameObject _gameObject;

	public override void StartStep() {
		base.StartStep();
		_gameObject = wizardObject.transform.parent.gameObject;
	}

	protected void _MoveWizardIn(string animation) {
		_gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		Hashtable options = new Hashtable();
		options.Add(Globals.X, -5.5f);
		options.Add(Globals.TIME, 0.5f);
		options.Add(Globals.EASE_TYPE, iTween.EaseType.easeOutQuad);
		// iTween sends this method name to ON_COMPLETE_TARGET, so a subclass must define the
		// matching handler.
		options.Add(Globals.ON_COMPLETE, "_HandleWizardMoveInComplete");
		options.Add(Globals.ON_COMPLETE_PARAMS, animation);
		options.Add(Globals.ON_COMPLETE_TARGET, this.gameObject);
		iTween.MoveTo(_gameObject, options);
		// Fires 1 s after the move starts, twice the 0.5 s tween time.
		Invoke("_OnMoveWizardMoveInStart", 1f);
	}

	private void _OnMoveWizardMoveInStart() {
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.TUTORIAL_SHOW_MASTER, null, 0f));
	}

	protected void _MoveWizardOut(string animation) {
		// Switches to idle and drops the animator's completion handler before the wizard leaves.
		wizardObject.GetComponent<TutorialWizardAnimator>().Idle();
		_gameObject.transform.localScale = new Vector3(-1f, 1f, 1f);
		Hashtable options = new Hashtable();
		options.Add(Globals.X, -13);
		options.Add(Globals.TIME, 0.5f);
		options.Add(Globals.EASE_TYPE, 0.5f);
		options.Add(Globals.ON_COMPLETE, "_HandleWizardMoveOutComplete");
		options.Add(Globals.ON_COMPLETE_PARAMS, animation);
		options.Add(Globals.ON_COMPLETE_TARGET, this.gameObject);
		iTween.MoveTo(_gameObject, options);
		// Fires 0.5 s after the move starts, matching the tween time.
		Invoke("_OnMoveWizardMoveOutStart", 0.5f);
	}

	private void _OnMoveWizardMoveOutStart() {
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.TUTORIAL_HIDE_MASTER, null, 0f));
	}
}
