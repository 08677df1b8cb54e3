using App.Definitions;

/// <summary>
/// Ends when a brick lands on the tower.
/// </summary>
public class TutorialPlaceBrickStep : TutorialStep
{
	public override void StartStep()
	{
		_WaitForEvent(GameEvent.BRICK_PLACED);
	}
}
