using UnityEngine;
using App.Definitions;
using Game.Progression;

/// <summary>
/// The daily task dialog: shows today's task, switches to another task, or starts a task round.
/// </summary>
public class DailyTaskDialog : Dialog
{
	public UIDialogButton startTaskGameBtn;
	public UIDialogButton switchTaskBtn;
	public UIDialogButton closeDialogBtn;
	public UILabel taskLabel;

	public override void Open()
	{
		_UpdateTaskText();
		startTaskGameBtn.OnClickEvent += _StartTaskGame;
		switchTaskBtn.OnClickEvent += _SwitchTask;
		closeDialogBtn.OnClickEvent += _Close;
	}

	public override void Close()
	{
		startTaskGameBtn.OnClickEvent -= _StartTaskGame;
		switchTaskBtn.OnClickEvent -= _SwitchTask;
		closeDialogBtn.OnClickEvent -= _Close;
	}

	protected void _UpdateTaskText()
	{
		Singleton<TaskManager>.Instance.TaskMsg(taskLabel);
	}

	private void _SwitchTask()
	{
		Singleton<TaskManager>.Instance.SwitchTask();
		_UpdateTaskText();
	}

	// A task round starts the way a head-to-head round does: game type first, then START_WORLD.
	private void _StartTaskGame()
	{
		Singleton<GameManager>.Instance.gameType = GameType.TASK;
		Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(AppKeyConstant.DIALOG_CLOSE, null));
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.START_WORLD, null));
	}

	private void _Close()
	{
		Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(AppKeyConstant.DIALOG_CLOSE, null));
	}
}
