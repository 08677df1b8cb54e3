using App.Definitions;

/// <summary>
/// Fills the energy, lets a brick spawn for the energy button to act on and shows the pointing
/// hand; ends when the player uses the energy.
/// </summary>
public class TutorialUseEnergyStep : TutorialPanelStep
{
	public override void StartStep()
	{
		base.StartStep();
		Singleton<RewardStage>.Instance.SetFullEnergy();
		EnergyProgressController energy = (EnergyProgressController)FindObjectOfType(typeof(EnergyProgressController));
		energy.EnableEnergyTutorial();
		Singleton<BrickManager>.Instance.ResumeSpawn();
		_WaitForEvent(GameEvent.REWARD_STAGE_ENTER);
	}
}
