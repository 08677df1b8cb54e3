using App.Definitions;

/// <summary>
/// Ends when the player moves the brick sideways.
/// </summary>
public class TutorialMoveBrickStep : TutorialPanelStep
{
	public override void StartStep()
	{
		base.StartStep();
		_WaitForEvent(GameEvent.BRICK_MOVED);
	}
}
