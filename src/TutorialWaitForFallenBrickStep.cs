/// <summary>
/// Ends once no brick is falling any more.
/// </summary>
public class TutorialWaitForFallenBrickStep : TutorialWizardStep
{
	private bool _waiting;

	public override void StartStep()
	{
		base.StartStep();
		_waiting = true;
	}

	void Update()
	{
		if (!_waiting)
		{
			return;
		}
		foreach (Brick brick in Singleton<BrickManager>.Instance.bricks)
		{
			if (brick.IsFalling())
			{
				return;
			}
		}
		_waiting = false;
		_TutorialStepDone();
	}
}
