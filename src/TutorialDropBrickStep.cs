/// <summary>
/// Lets the held brick be dropped and ends when the player drops it; from then on it falls.
/// </summary>
public class TutorialDropBrickStep : TutorialPanelStep
{
	private Brick _brick;

	public override void StartStep()
	{
		base.StartStep();
		_brick = Singleton<BrickManager>.Instance.currentBrick;
		_brick.allowMoveDown = true;
	}

	void Update()
	{
		if (_brick != null && _brick.moveDown)
		{
			_brick.floating = false;
			_brick = null;
			_TutorialStepDone();
		}
	}
}
