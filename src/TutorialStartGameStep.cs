using App.Levels;

/// <summary>
/// From here the game's own rules run during the tutorial: bricks spawn, checkpoints and
/// power-ups count.
/// </summary>
public class TutorialStartGameStep : TutorialWizardStep
{
	public override void StartStep()
	{
		base.StartStep();
		Tutorial tutorial = Singleton<TutorialsManager>.Instance.currentTutorial;
		tutorial.brickSpawnEnabled = true;
		tutorial.checkpointsEnabled = true;
		tutorial.powerupsEnabled = true;
		_TutorialStepDone();
	}
}
