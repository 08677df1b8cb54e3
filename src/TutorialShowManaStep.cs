/// <summary>
/// Pulses the mana meter with its panel.
/// </summary>
public class TutorialShowManaStep : TutorialPanelStep
{
	public override void StartStep()
	{
		base.StartStep();
		ManaMeterController meter = (ManaMeterController)FindObjectOfType(typeof(ManaMeterController));
		if (meter != null)
		{
			meter.SetMana(Singleton<VarManager>.Instance.GetVar<int>(Vars.MANA));
		}
	}
}
