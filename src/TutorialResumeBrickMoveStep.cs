/// <summary>
/// Re-enables the current brick's downward movement and turns off its floating, if a brick exists,
/// then finishes the step.
/// </summary>
public class TutorialResumeBrickMoveStep : TutorialStep {
	public override void StartStep() {
		Brick brick = Singleton<BrickManager>.Instance.currentBrick;
		if (brick != null) {
			brick.allowMoveDown = true;
			brick.floating = false;
		}
		_TutorialStepDone();
	}
}
