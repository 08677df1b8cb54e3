using App.Definitions;

/// <summary>
/// Lets the tutorial brick turn and ends when the player turns it.
/// </summary>
public class TutorialRotateBrickStep : TutorialPanelStep
{
	public override void StartStep()
	{
		base.StartStep();
		transform.parent.GetComponentInChildren<TutorialSpawnBrickStep>().SetRotationAllowed(true);
		_WaitForEvent(GameEvent.ROTATE);
	}
}
