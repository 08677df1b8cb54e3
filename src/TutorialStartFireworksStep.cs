/// <summary>
/// Starts the fireworks effect, then immediately marks the step done.
/// </summary>
public class TutorialStartFireworksStep : TutorialWizardStep {
	public override void StartStep() {
		base.StartStep();
		Singleton<FireworksManager>.Instance.StartFireworks();
		_TutorialStepDone();
	}
}
