/// <summary>
/// Stops the fireworks effect, then immediately marks the step done.
/// </summary>
public class TutorialStopFireworksStep : TutorialWizardStep {
	public override void StartStep() {
		base.StartStep();
		Singleton<FireworksManager>.Instance.StopFireworks();
		_TutorialStepDone();
	}
}
