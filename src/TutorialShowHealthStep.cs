/// <summary>
/// Brings the health display forward with its panel.
/// </summary>
public class TutorialShowHealthStep : TutorialPanelStep
{
	public override void StartStep()
	{
		base.StartStep();
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.TUTORIAL_SHOW_HEALTH, null, 0f));
	}
}
