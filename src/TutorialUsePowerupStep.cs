using App.Definitions;

/// <summary>
/// Ends when the player uses a power-up.
/// </summary>
public class TutorialUsePowerupStep : TutorialPanelStep
{
	public override void StartStep()
	{
		base.StartStep();
		_WaitForEvent(GameEvent.POWERUP_USED);
	}
}
