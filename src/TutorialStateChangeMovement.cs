/*
 * Movement that depends on tutorial state: ignoreInTutorials blocks state-driven moves while a
 * tutorial is active, and onlyInTutorial blocks Move when no tutorial is running.
 */
using UnityEngine;

public class TutorialStateChangeMovement : StateChangeMovement {

	public bool ignoreInTutorials = false;
	public bool onlyInTutorial = false;

	protected override  void _MoveForState(string state) {

		if(Singleton<TutorialsManager>.Instance.hasActiveTutorial && ignoreInTutorials)
			return;

		base._MoveForState(state);
	}

	public override void Move (bool forceInstantTween = false) {

		if(onlyInTutorial && !Singleton<TutorialsManager>.Instance.hasActiveTutorial)
			return;

		base.Move(forceInstantTween);
	}

}
