using App.Definitions;

/// <summary>
/// Sends up the power-up powerUpName and ends when the player taps it.
/// </summary>
public class TutorialTapMagicStep : TutorialPanelStep
{
	public string powerUpName;

	public override void StartStep()
	{
		base.StartStep();
		_WaitForEvent(GameEvent.POWERUP_ACQUIRED);
		Singleton<PowerUpManager>.Instance.SpawnFloatingPowerup(Singleton<PowerUpManager>.Instance.GetPowerUpById(powerUpName));
	}

	protected override bool _Accepts(EventData e)
	{
		return (string)e.data == powerUpName;
	}
}
