/// <summary>
/// Fills the mana up to its starting amount again.
/// </summary>
public class TutorialRefillManaStep : TutorialPanelStep
{
	public override void StartStep()
	{
		base.StartStep();
		Singleton<VarManager>.Instance.SetVar<int>(Vars.MANA, Singleton<SettingsManager>.Instance.startMana);
	}
}
