/// <summary>
/// After a half-second delay slides the wizard out; on tween completion it resumes brick spawning
/// and ends the step.
/// </summary>
public class TutorialWizardMoveOutStep : TutorialWizardMoveStep {
	public override void StartStep() {
		base.StartStep();
		Invoke("_DoMoveOut", 0.5f);
	}

	private void _DoMoveOut() {
		_MoveWizardOut(TutorialWizardAnimation.WAVE);
	}

	private void _HandleWizardMoveOutComplete() {
		Singleton<BrickManager>.Instance.ResumeSpawn();
		_TutorialStepDone();
	}
}
