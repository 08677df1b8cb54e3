/*
 * Tests that the game starts up, handles events and controls a task round. TestGame.Start must end
 * in the main state, with vars, resources, the popup layer, worlds, menus and missions registered.
 * A var change reaches a listener on that var's name, and a removed listener no longer hears
 * clicks. A task round can be paused, resumed and quit from the pause dialog back to the main
 * state. Every manager is reached through Singleton<T>.Instance after a fresh start.
 */
using System.Collections.Generic;
using App.Definitions;
using Game.Progression;
using G;
using g;
using Callbacks;
using Strings;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartingTheGameRegistersEverythingAndEntersTheMainState()
	{
		TestGame.Start();
		Assert.Equal(Constant._MAIN_STATE, Singleton<StateManager>.Instance.state);
		Assert.True(Singleton<VarManager>.Instance.HasVar(StringTable.fk()));
		Assert.True(Singleton<ResourceManager>.Instance.ResourceExists(StringTable.jV()));
		Assert.NotNull(Singleton<PopupManager>.Instance.layer);
		Assert.NotNull(Singleton<WorldManager>.Instance.GetWorldByName(StringTable.StringAt603()));
		Assert.NotNull(Singleton<MenuManager>.Instance.GetMenuByName(StringTable.StringAt1725()));
		Assert.NotNull(Singleton<MissionManager>.Instance.GetMissionByVarName(StringTable.StringAt603() + Constants.kMissionOneVarName));
	}

	[Fact]
	public void AStartVariableReadsItsDefaultAndEventsReachListenersUntilRemoved()
	{
		TestGame.Start();
		// The var reads -1 before anything sets it. Setting it then raises an event under the
		// var's own name, carrying the new value in a ValueBox<int>.
		Assert.Equal(-1, Singleton<VarManager>.Instance.GetVar<int>(StringTable.ii()));
		int seen = 0;
		EventCallback listener = e => seen = ((ValueBox<int>)e.data).val;
		Singleton<EventManager>.Instance.AddEventListener(StringTable.ii(), listener);
		Singleton<VarManager>.Instance.SetVar(StringTable.ii(), 2);
		Assert.Equal(2, seen);

		// The world menu's next arrow, as the scene holds it.
		GameObject navigation = new GameObject("WorldNavigation");
		new GameObject("Next Nav Arrow").transform.parent = navigation.transform;
		navigation.AddComponent<WorldNavigation>();
		// One frame lets WorldNavigation start and hook up its arrow before the clicks.
		StandIn.Step();
		int heard = 0;
		EventCallback nextWorld = e => heard++;
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.NEXT_WORLD, nextWorld);
		StandIn.Click("Next Nav Arrow");
		Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.NEXT_WORLD, nextWorld);
		StandIn.Click("Next Nav Arrow");
		// Only the click made before the listener was removed is counted.
		Assert.Equal(1, heard);
	}

	[Fact]
	public void PauseResumeAndQuitATaskRoundToTheMainMenu()
	{
		GameFlow flow = TestGame.Start().GetComponent<GameFlow>();
		List<string> heard = TestScene.Record(GameEvent.PAUSE, GameEvent.RESUME, GameEvent.CLOSE_CURTAIN, GameEvent.END_GAME);
		// The scene's input manager holds the game flow; its pause button calls pause().
		InputManager input = new GameObject("InputManager").AddComponent<InputManager>();
		input.gameLogic = flow;
		input.pause();
		Assert.True(Singleton<GameManager>.Instance.paused);
		// With the game already paused through the input manager, this call through the game flow
		// is checked to leave it unpaused.
		flow.pause(true);
		Assert.False(Singleton<GameManager>.Instance.paused);

		// A daily task round in play, with the scene's camera and game state controller, and the pause dialog's prefab.
		Singleton<GameManager>.Instance.gameType = GameType.TASK;
		GameObject scene = new GameObject("Game");
		scene.AddComponent<Camera>();
		scene.AddComponent<ZoomCamera>().mirrorCameras = new Camera[0];
		// The controller's state and the state manager both name the first action state, so the
		// round counts as in play when the dialog opens.
		scene.AddComponent<GameStateController>().stateName = Constant._FIRST_ACTION_STATE;
		Singleton<StateManager>.Instance.state = Constant._FIRST_ACTION_STATE;
		GameObject prefab = Resources.Load<GameObject>("PauseTaskDialog");
		// The components go on the loaded prefab itself, so every dialog opened from it carries
		// the buttons and label.
		PauseTaskDialog dialog = prefab.AddComponent<PauseTaskDialog>();
		dialog.startTaskGameBtn = prefab.transform.Find("Start").gameObject.AddComponent<UIDialogButton>();
		dialog.switchTaskBtn = prefab.transform.Find("Switch").gameObject.AddComponent<UIDialogButton>();
		dialog.quitBtn = prefab.transform.Find("Quit").gameObject.AddComponent<UIDialogButton>();
		dialog.resumeBtn = prefab.transform.Find("Resume").gameObject.AddComponent<UIDialogButton>();
		dialog.taskLabel = prefab.transform.Find("TaskLabel").gameObject.AddComponent<UILabel>();
		prefab.transform.Find(AppKeyConstant.CLOSE_BTN_CHILD).gameObject.AddComponent<UIDialogButton>();
		prefab.transform.Find(AppKeyConstant.PAUSE_TITLE_CHILD);
		PopupManager.Instance.RegisterPopup("PauseTask", "PauseTaskDialog", false);

		PopupManager.Instance.openPopup("PauseTask", false);
		// Opening the pause dialog pauses the game. Clicking Resume closes it and unpauses.
		Assert.True(Singleton<GameManager>.Instance.paused);
		Assert.True(StandIn.Click("Resume"));
		Assert.Equal(0, PopupManager.Instance.openPopupCount);
		Assert.False(Singleton<GameManager>.Instance.paused);
		// A frame passes before the dialog opens again.
		StandIn.Step();
		PopupManager.Instance.openPopup("PauseTask", false);
		StandIn.Click("Quit");
		// Quitting does not change the state at once. The return to the main state comes only
		// after the curtain has had a second to close.
		Assert.Equal(Constant._FIRST_ACTION_STATE, Singleton<StateManager>.Instance.state);
		// The curtain closes.
		StandIn.RunFor(1f);
		Assert.Equal(Constant._MAIN_STATE, Singleton<StateManager>.Instance.state);
		Assert.Equal(0, PopupManager.Instance.openPopupCount);
		Assert.False(Singleton<GameManager>.Instance.paused);
		// The events arrive in this order: pause, resume, curtain close, end of game.
		Assert.Equal(new[] { GameEvent.PAUSE, GameEvent.RESUME, GameEvent.CLOSE_CURTAIN, GameEvent.END_GAME }, heard);
	}
}
