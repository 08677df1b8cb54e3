using System.Collections.Generic;
using App.Definitions;
using App.Levels;
using Strings;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	/// <summary>
	/// Panel indices in the order the panels opened; xUnit makes a new instance for each test, so
	/// every test starts with an empty list.
	/// </summary>
	List<int> _panels = new List<int>();
	InputManager _input;
	Transform _checkpoint;

	// The round's scene objects the absent scene held: brick manager and input with a brick prefab,
	// the platform, the checkpoint with its line prefab, and the intro state's controller.
	void StartRound(params string[] flagsSet)
	{
		// A fresh engine and an empty save folder mean no tutorial flag carries over from an
		// earlier test.
		TestGame.Start();
		_input = TestScene.Bricks()._inputManager;
		Singleton<ResourceManager>.Instance.RegisterResource(ResourceManager.kcpLine, ResourceManager.kcpLine);
		_checkpoint = new GameObject("Checkpoint").AddComponent<Checkpoint>().transform;
		GameObject platform = new GameObject("Platform");
		platform.transform.position = new Vector3(0f, 0f, 5f);
		platform.transform.localScale = new Vector3(6f, 1f, 1f);
		platform.AddComponent<BoxCollider>();
		platform.AddComponent<PlatformCollider>();
		// The intro controller answers to GAME_PLAY, so setting that state in StartRound enters
		// it.
		new GameObject("Intro").AddComponent<IntroStateController>().stateName = StateManager.GAME_PLAY;
		// Flags are set before play starts, so the tutorial chosen then sees them: passing
		// StringTable.qq() yields ManaTutorial instead of MainTutorial.
		foreach (string flag in flagsSet)
			Singleton<VarManager>.Instance.SetVar<bool>(flag, true);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.TUTORIAL_PANEL_OPEN, e => _panels.Add((int)e.data));
		// The new objects get frames to start before the state change.
		StandIn.Step(2);
		Singleton<StateManager>.Instance.state = StateManager.GAME_PLAY;
		StandIn.RunFor(1f);
	}

	void Continue(int panel)
	{
		// Only the latest panel is checked, so Continue(1) fails if panel 2 has already opened.
		Assert.Equal(panel, _panels[_panels.Count - 1]);
		// Click must find the continue button; a step without one fails here.
		Assert.True(StandIn.Click(TutorialPanelStep.CONTINUE));
		StandIn.Step(2);
	}

	[Fact]
	public void MainTutorialRunsThroughItsStepsAndSetsItsFlagAndTheCheckpointStandsAtTheFirstLevelUntilTheNextGameResetsIt()
	{
		StartRound();
		Assert.IsType<MainTutorial>(Singleton<TutorialsManager>.Instance.currentTutorial);
		Continue(0);
		Continue(1);
		Continue(2);
		Brick brick = Singleton<BrickManager>.Instance.currentBrick;
		float x = brick.transform.position.x;
		_input.moveRightStart(); StandIn.Step(2); _input.moveRightStop(); StandIn.Step(2);
		Assert.NotEqual(x, brick.transform.position.x);
		// A turn after the move opens panel 5, which shows that panels 3 and 4 passed.
		_input.rotateRight(); StandIn.Step(2);
		Assert.Equal(5, _panels[_panels.Count - 1]);
		// Holding down for five seconds lands the brick, which opens panel 6.
		_input.moveDownStart();
		StandIn.RunFor(5f);
		Continue(6);
		StandIn.Step(3);
		Continue(7);
		Continue(8);
		StandIn.RunFor(2f);
		Assert.True(Singleton<VarManager>.Instance.GetVar<bool>(StringTable.qq()));
		Assert.False(Singleton<TutorialsManager>.Instance.hasActiveTutorial);
		Assert.Equal(Constant._FIRST_ACTION_STATE, Singleton<StateManager>.Instance.state);
		Assert.Equal(new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, _panels);
		// The checkpoint's height must match the first level's needed height to one decimal place.
		Assert.Equal(Singleton<TowerLevelManager>.Instance.GetCurrentHeightNeeded(), _checkpoint.position.y, 1);
		Assert.Equal(1, _checkpoint.GetComponent<Checkpoint>().checkpointCount);
		// The round goes on to its end in the absent menu's endless play; the results' Next resets the checkpoint's count for the next game.
		new GameObject("Camera", typeof(Camera)).AddComponent<ZoomCamera>().mirrorCameras = new Camera[0];
		new GameObject("Play").AddComponent<GameStateController>().stateName = Constant._FIRST_ACTION_STATE;
		new GameObject("Bask").AddComponent<BaskStateController>().stateName = Constant._BASK_STATE;
		TestScene.ResultsScreen();
		Singleton<GameManager>.Instance.gameType = Game.Progression.GameType.INFINITE;
		// One brick is lost per life, so a health of 3 means three LoseBrick calls, ending the
		// endless game in the bask state.
		for (int lives = Singleton<VarManager>.Instance.GetVar<int>(Constant._HEALTH); lives > 0; lives--)
			TestScene.LoseBrick();
		StandIn.RunFor(2f);
		Assert.Equal(Constant._BASK_STATE, Singleton<StateManager>.Instance.state);
		// The NEXT event does what the results screen's Next button would.
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.NEXT));
		StandIn.RunFor(1f);
		Assert.Equal(0, _checkpoint.GetComponent<Checkpoint>().checkpointCount);
	}

	[Fact]
	public void MoveStepIsNotPassedByATurn()
	{
		StartRound();
		Continue(0);
		Continue(1);
		Continue(2);
		Brick brick = Singleton<BrickManager>.Instance.currentBrick;
		Quaternion rotation = brick.transform.rotation;
		// A turn during the move step must neither pass it nor rotate the brick.
		_input.rotateRight(); StandIn.Step(2);
		Assert.Equal(3, _panels[_panels.Count - 1]);
		Assert.Equal(rotation, brick.transform.rotation);
	}

	[Fact]
	public void ManaTutorialFollowsTheMainOneWaitsForUndoAndRefillsMana()
	{
		StartRound(StringTable.qq());
		Assert.IsType<ManaTutorial>(Singleton<TutorialsManager>.Instance.currentTutorial);
		Continue(0);
		Continue(1);
		// Panel 1 has no continue button; only the power-up event moves the tutorial on.
		Assert.Null(StandIn.FindAny(TutorialPanelStep.CONTINUE));
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.POWERUP_USED, StringTable.GD()));
		StandIn.Step(2);
		Assert.Equal(2, _panels[_panels.Count - 1]);
		// Mana is emptied before the undo, so the later check proves it was refilled to startMana.
		Singleton<VarManager>.Instance.SetVar<int>(Vars.MANA, 0);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.UNDO_USED, null));
		StandIn.Step(2);
		Continue(3);
		Continue(4);
		Assert.Equal(Singleton<SettingsManager>.Instance.startMana, Singleton<VarManager>.Instance.GetVar<int>(Vars.MANA));
		StandIn.RunFor(2f);
		Assert.True(Singleton<VarManager>.Instance.GetVar<bool>(StringTable.qR()));
		Assert.Equal(Constant._FIRST_ACTION_STATE, Singleton<StateManager>.Instance.state);
	}
}
