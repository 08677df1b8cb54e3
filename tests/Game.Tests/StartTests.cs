using System.Collections.Generic;
using App.Definitions;
using Game.Progression;
using G;
using g;
using H;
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
		StandIn.Step();
		int heard = 0;
		EventCallback nextWorld = e => heard++;
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.NEXT_WORLD, nextWorld);
		StandIn.Click("Next Nav Arrow");
		Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.NEXT_WORLD, nextWorld);
		StandIn.Click("Next Nav Arrow");
		Assert.Equal(1, heard);
	}

	[Fact]
	public void PauseResumeAndQuitATaskRoundToTheMainMenu()
	{
		GameFlow flow = TestGame.Start().GetComponent<GameFlow>();
		List<string> heard = new List<string>();
		foreach (string name in new[] { GameEvent.PAUSE, GameEvent.RESUME, GameEvent.CLOSE_CURTAIN, GameEvent.END_GAME }) {
			Singleton<EventManager>.Instance.AddEventListener(name, e => heard.Add(e.type));
		}
		// The scene's input manager holds the game flow; its pause button calls pause().
		InputManager input = new GameObject("InputManager").AddComponent<InputManager>();
		input.gameLogic = flow;
		input.pause();
		Assert.True(Singleton<GameManager>.Instance.paused);
		flow.pause(true);
		Assert.False(Singleton<GameManager>.Instance.paused);

		// A daily task round in play, with the scene's camera and game state controller.
		Singleton<GameManager>.Instance.gameType = GameType.TASK;
		GameObject scene = new GameObject("Game");
		scene.AddComponent<Camera>();
		scene.AddComponent<ZoomCamera>().mirrorCameras = new Camera[0];
		scene.AddComponent<GameStateController>().stateName = Constant._FIRST_ACTION_STATE;
		Singleton<StateManager>.Instance.state = Constant._FIRST_ACTION_STATE;
		PauseTaskDialog dialog = _PauseTaskDialog();
		dialog.Open();
		Assert.True(Singleton<GameManager>.Instance.paused);
		StandIn.Click("Quit");
		// The curtain (a scene object) reports closed once its animation ends.
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.CURTAIN_CLOSED));
		Assert.Equal(Constant._MAIN_STATE, Singleton<StateManager>.Instance.state);
		Assert.False(Singleton<GameManager>.Instance.paused);
		Assert.Equal(new[] { GameEvent.PAUSE, GameEvent.RESUME, GameEvent.CLOSE_CURTAIN, GameEvent.END_GAME }, heard);
	}

	// The pause dialog as its prefab holds it.
	static PauseTaskDialog _PauseTaskDialog()
	{
		GameObject go = new GameObject("PauseTaskDialog");
		PauseTaskDialog dialog = go.AddComponent<PauseTaskDialog>();
		UIDialogButton[] buttons = new UIDialogButton[5];
		string[] names = { "Start", "Switch", "Resume", "Quit", AppKeyConstant.CLOSE_BTN_CHILD };
		for (int i = 0; i < names.Length; i++) {
			GameObject button = new GameObject(names[i]);
			button.transform.parent = go.transform;
			buttons[i] = button.AddComponent<UIDialogButton>();
		}
		new GameObject(AppKeyConstant.PAUSE_TITLE_CHILD).transform.parent = go.transform;
		dialog.startTaskGameBtn = buttons[0];
		dialog.switchTaskBtn = buttons[1];
		dialog.resumeBtn = buttons[2];
		dialog.quitBtn = buttons[3];
		return dialog;
	}
}
