/// <summary>
/// Slides the wizard in; iTween's completion message to this object then ends the step.
/// </summary>
public class TutorialWizardMoveInStep : TutorialWizardMoveStep {
	public override void StartStep() {
		base.StartStep();
		_MoveWizardIn(TutorialWizardAnimation.TALK);
	}

	private void _HandleWizardMoveInComplete() {
		_TutorialStepDone();
	}
}
