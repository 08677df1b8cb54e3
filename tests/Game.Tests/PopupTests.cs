using App.Definitions;
using UnityEngine;
using Xunit;

// Popups and dialogs through PopupManager.
public class PopupTests
{
	[Fact]
	public void AClosedSharePopupOpensAgainOnTheSavedScreenshot()
	{
		PresentationTests.EnterResultsScreen();
		EventManager.Instance.DispatchEvent(new MenuEvent(MenuEvent.SHARE_REQUEST));
		StandIn.RunFor(1.5f);
		int shots = Application.Screenshots.Count;
		Assert.Equal(1, PopupManager.Instance.openPopupCount);
		PopupManager.Instance._CloseTopPopup();
		Assert.Equal(0, PopupManager.Instance.openPopupCount);

		EventManager.Instance.DispatchEvent(new MenuEvent(MenuEvent.SHARE_REQUEST));
		StandIn.RunFor(1.5f);
		Assert.Equal(1, PopupManager.Instance.openPopupCount);
		Assert.Equal(shots, Application.Screenshots.Count);
	}

	[Fact]
	public void ThePauseDialogsResumeButtonClosesItAndResumesPlay()
	{
		TestGame.Start();
		GameObject prefab = Resources.Load<GameObject>("PauseTaskDialog");
		PauseTaskDialog dialog = prefab.AddComponent<PauseTaskDialog>();
		dialog.startTaskGameBtn = prefab.transform.Find("Start").gameObject.AddComponent<UIDialogButton>();
		dialog.switchTaskBtn = prefab.transform.Find("Switch").gameObject.AddComponent<UIDialogButton>();
		dialog.quitBtn = prefab.transform.Find("Quit").gameObject.AddComponent<UIDialogButton>();
		dialog.resumeBtn = prefab.transform.Find("Resume").gameObject.AddComponent<UIDialogButton>();
		dialog.taskLabel = prefab.transform.Find("Task").gameObject.AddComponent<UILabel>();
		prefab.transform.Find(AppKeyConstant.CLOSE_BTN_CHILD).gameObject.AddComponent<UIDialogButton>();
		prefab.transform.Find(AppKeyConstant.PAUSE_TITLE_CHILD);
		PopupManager.Instance.RegisterPopup("PauseTask", "PauseTaskDialog", false);

		PopupManager.Instance.openPopup("PauseTask", false);
		Assert.Equal(1, PopupManager.Instance.openPopupCount);
		Assert.True(GameManager.Instance.paused);
		Assert.True(StandIn.Click("Resume"));
		Assert.Equal(0, PopupManager.Instance.openPopupCount);
		Assert.False(GameManager.Instance.paused);
	}
}
