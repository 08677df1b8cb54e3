using App.Definitions;

/// <summary>
/// Brings the undo button forward and ends when the player uses undo.
/// </summary>
public class TutorialUseUndoStep : TutorialPanelStep
{
	public override void StartStep()
	{
		base.StartStep();
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.TUTORIAL_SHOW_UNDO_BUTTON, null, 0f));
		_WaitForEvent(GameEvent.UNDO_USED);
	}
}
