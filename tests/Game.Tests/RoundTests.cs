/*
 * Plays endless rounds through the test scene and checks the brick cycle, lost lives, scoring,
 * tower levels, special level types and the end of a round. StartRound starts a fresh game,
 * optionally sets the special level type that tower level 1 uses, switches to the endless type and
 * builds a round with the given brick height. Tests then hold the drop axis, step frames and read
 * the shared VarManager values and recorded events.
 */
using System.Collections.Generic;
using App.Definitions;
using Game.Progression;
using Strings;
using UnityEngine;
using Xunit;

public class RoundTests
{
	/// <summary>
	/// Returns the round's BrickManager. With firstLevel None, the settings' special level value is
	/// left untouched.
	/// </summary>
	static BrickManager StartRound(float brickHeight = 1f, LevelType firstLevel = LevelType.None)
	{
		TestGame.Start();
		if (firstLevel != LevelType.None)
		{
			// The settings' inspector value: the special types tower level 1 draws from.
			Singleton<SettingsManager>.Instance.specialTowerLevel1 = ((int)firstLevel).ToString();
		}
		Singleton<GameManager>.Instance.gameType = GameType.INFINITE;
		return TestScene.Round(brickHeight);
	}

	[Fact]
	public void ABrickSpawnsMovesTurnsDropsAndLandsAndTheNextOneSpawns()
	{
		BrickManager bricks = StartRound();
		List<string> seen = TestScene.Record(GameEvent.BRICK_MOVED, GameEvent.ROTATE, GameEvent.BRICK_PLACED, GameEvent.BRICK_SPAWNED);
		Brick brick = bricks.currentBrick;

		// One frame with the horizontal axis moves the brick once, to x = 0.5; one frame with
		// vertical up turns it.
		Input.SetAxis(InputAxes.HORIZONTAL, 1f);
		StandIn.Step();
		Input.SetAxis(InputAxes.HORIZONTAL, 0f);
		Input.SetAxis(InputAxes.VERTICAL, 1f);
		StandIn.Step();
		Assert.Equal(new[] { GameEvent.BRICK_MOVED, GameEvent.ROTATE }, seen);
		Assert.Equal(0.5f, brick.transform.position.x, 3);
		// Holding drop for 3 seconds, then two idle frames, lets the brick land and the next one
		// spawn. The landed brick's height becomes the tower's actual height.
		Input.SetAxis(InputAxes.VERTICAL, -1f);
		StandIn.RunFor(3f);
		Input.SetAxis(InputAxes.VERTICAL, 0f);
		StandIn.Step(2);

		Assert.True(brick.placed);
		Assert.Equal(brick.GetRealHeight(), Singleton<VarManager>.Instance.GetVar<float>(StringTable.TowerActualHeight()), 3);
		Assert.Equal(Constant._FIRST_ACTION_STATE, Singleton<StateManager>.Instance.state);
		Assert.Equal(GameEvent.BRICK_SPAWNED, seen[seen.Count - 1]);
		Assert.NotSame(brick, bricks.currentBrick);
		Assert.False(bricks.currentBrick.placed);
	}

	[Fact]
	public void ABrickSteeredPastThePlatformSinksBelowTheBaseIsDiscardedAndCostsALife()
	{
		BrickManager bricks = StartRound();
		List<string> seen = TestScene.Record(GameEvent.BRICK_REMOVED, GameEvent.BRICK_DISCARDED);
		Brick brick = bricks.currentBrick;
		int lives = Singleton<SettingsManager>.Instance.startHealth;
		Assert.Equal(lives, Singleton<VarManager>.Instance.GetVar<int>(Constant._HEALTH));

		TestScene.LoseBrick();

		// Unity's overloaded == reports a destroyed object as null, which a plain reference check
		// would miss.
		Assert.True(brick == null);
		Assert.Equal(new[] { GameEvent.BRICK_REMOVED, GameEvent.BRICK_DISCARDED }, seen);
		// One lost brick costs exactly one life, and the round goes on with a new current brick.
		Assert.Equal(lives - 1, Singleton<VarManager>.Instance.GetVar<int>(Constant._HEALTH));
		Assert.Equal(Constant._FIRST_ACTION_STATE, Singleton<StateManager>.Instance.state);
		Assert.NotNull(bricks.currentBrick);
	}

	[Fact]
	public void EachBrickThatRaisesTheTowerScoresPopsTheScoreAndCountsTheComboAndABetterScoreIsANewBest()
	{
		BrickManager bricks = StartRound();
		Transform panel = GameObject.Find(CCC.SCENE_NULL_SCORE_PANEL).transform;
		// pop keeps the largest x scale the score panel reaches while drop is held for 255 frames.
		float pop = 1f;
		Input.SetAxis(InputAxes.VERTICAL, -1f);
		for (int frame = 0; frame < 255; frame++)
		{
			StandIn.Step();
			pop = Mathf.Max(pop, panel.localScale.x);
		}

		// Three bricks land in that time, each scoring one point, and the combo counts all 3.
		Assert.Equal(3, bricks.bricks.FindAll(b => b.placed).Count);
		VarManager vars = Singleton<VarManager>.Instance;
		Assert.Equal(3, vars.GetVar<int>(CCC.VN_ComboCount));
		Assert.Equal(3, vars.GetVar<int>(CCC.VN_MaxComboCount));
		Assert.Equal(Singleton<WorldManager>.Instance.sumOfWorldLevel * 0.5f + 1f, vars.GetVar<float>(CCC.VN_BonusMultiplier));
		Assert.Equal(3, vars.GetVar<int>(CCC.VN_TotalScore));
		// The panel pops to 1.1 when a score lands and settles back to 1.
		Assert.Equal(1.1f, pop, 2);
		Assert.Equal(1f, panel.localScale.x, 3);
		// The first call records 3 as the new best and sets the record flag. A second call with
		// the same score returns false.
		Assert.True(Singleton<ScoreManager>.Instance.UpdateMaxScore());
		Assert.Equal(3, vars.GetVar<int>(CCC.VN_BestScore));
		Assert.True(vars.GetVar<bool>(CCC.VN_NewRecord));
		Assert.False(Singleton<ScoreManager>.Instance.UpdateMaxScore());
	}

	[Fact]
	public void ReachingTheFirstLevelHeightRaisesTheTowerLevelAndFreezesTheTower()
	{
		BrickManager bricks = StartRound(10f);
		List<string> seen = TestScene.Record(GameEvent.GAME_OVER, GameEvent.CHECKPOINT_REACHED, GameEvent.CHECKPOINT_BEGIN_FREEZING, GameEvent.CHECKPOINT_SOLIDIFIED);
		Input.SetAxis(InputAxes.VERTICAL, -1f);
		StandIn.RunFor(5f);
		Input.SetAxis(InputAxes.VERTICAL, 0f);
		StandIn.RunFor(2f);

		VarManager vars = Singleton<VarManager>.Instance;
		Assert.Equal(1, vars.GetVar<int>(VarNames.TOWER_LEVEL));
		Assert.Equal(1, vars.GetVar<int>(VarNames.CHECKPOINTS_REACHED));
		// AUTO_CHECKPOINT is set nowhere, so each checkpoint is a manual one.
		Assert.Equal(StateNames.checkpoint, Singleton<StateManager>.Instance.state);
		Assert.Equal(new[] { GameEvent.GAME_OVER, GameEvent.CHECKPOINT_REACHED, GameEvent.CHECKPOINT_BEGIN_FREEZING, GameEvent.CHECKPOINT_SOLIDIFIED }, seen);
		Assert.True(bricks.bricks.FindAll(b => b.placed).TrueForAll(b => b.frozen));
		// With 10-high bricks, the first tower level is reached with two bricks.
		Assert.Equal(2, bricks.brickCountOfLastTowerLevel);
		SettingsManager settings = Singleton<SettingsManager>.Instance;
		// The level's coin reward is 2 × coinCheckpoint × coinCheckpointAddition, rounded; with 10
		// and 1.5 that gives 30.
		Assert.Equal(Mathf.RoundToInt(2 * settings.coinCheckpoint * settings.coinCheckpointAddition), Singleton<TowerLevelManager>.Instance.GetCurrentCoinReward());
		// The brick speed of level 2: A * B^2 * 2 + C.
		Assert.Equal(settings.dropDownSpeedParameterA * settings.dropDownSpeedParameterB * settings.dropDownSpeedParameterB * 2 + settings.dropDownSpeedParameterC, vars.GetVar<float>(StringTable.CurrentBrickSpeed()), 3);
	}

	[Fact]
	public void ALargeBrickLevelEnlargesEveryBrick()
	{
		BrickManager bricks = StartRound(1f, LevelType.Large);
		Assert.Equal(LevelType.Large, Singleton<SpecialTowerLevelManager>.Instance.levelType);
		// The Large type marks the brick large and doubles its x and y scale, while z stays 1.
		Assert.True(bricks.currentBrick.large);
		Assert.Equal(new Vector3(2f, 2f, 1f), bricks.currentBrick.transform.localScale);
	}

	[Fact]
	public void ALevelTypeWithoutAStageEndsWithTheRound()
	{
		StartRound(1f, LevelType.Tiny);
		Assert.Equal(LevelType.Tiny, Singleton<SpecialTowerLevelManager>.Instance.levelType);
		Input.SetAxis(InputAxes.VERTICAL, -1f);
		StandIn.RunFor(3f);
		// Losing every life ends the round, and two seconds later the level type is back to None.
		for (int lives = Singleton<SettingsManager>.Instance.startHealth; lives > 0; lives--)
			TestScene.LoseBrick();
		StandIn.RunFor(2f);
		Assert.Equal(LevelType.None, Singleton<SpecialTowerLevelManager>.Instance.levelType);
	}

	// The results screen, and the settings' inspector value of a brick's score: the results show the tower's height, the round's score becomes the best one and meets
	// the 500 score achievement; Next clears the tower for the next round.
	[Fact]
	public void LosingTheLastLifeEndsTheRoundShowsTheResultsMeetsTheScoreAchievementAndNextClearsTheTower()
	{
		BrickManager bricks = StartRound();
		// At 500 per brick, the first landed brick alone reaches a 500 score.
		Singleton<SettingsManager>.Instance.scorePerBrick = 500;
		TestScene.ResultsScreen();
		List<string> reported = AchievementManager.Instance.achievementManagerImplementation.reported;
		List<string> seen = TestScene.Record(GameEvent.GAME_OVER, GameEvent.END_GAME, GameEvent.NORMAL_GAME_ENDED, GameEvent.RESET_GAME);
		int scoreAtGameOver = -1;
		// The total is read at GAME_OVER, before the height score is added.
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.GAME_OVER, e => scoreAtGameOver = Singleton<VarManager>.Instance.GetVar<int>(CCC.VN_TotalScore));
		Input.SetAxis(InputAxes.VERTICAL, -1f);
		StandIn.RunFor(3f);
		for (int lives = Singleton<SettingsManager>.Instance.startHealth; lives > 0; lives--)
		{
			// No end-of-round event fires until the last life is gone.
			Assert.Empty(seen);
			TestScene.LoseBrick();
		}
		StandIn.RunFor(2f);

		Assert.Equal(Constant._BASK_STATE, Singleton<StateManager>.Instance.state);
		Assert.Equal(new[] { GameEvent.GAME_OVER, GameEvent.END_GAME, GameEvent.NORMAL_GAME_ENDED }, seen);
		Assert.True(bricks.currentBrick == null);
		string height = Singleton<VarManager>.Instance.GetVar<float>(StringTable.TowerActualHeight()).ToString();
		Assert.NotEqual("0", height);
		Assert.EndsWith(Constant._COUNT + height + Constant._COUNT, StandIn.FindAny(Constant._BASK_UI_PREFAB + "(Clone)/" + Constant._TOTAL_COUNT).GetComponent<UILabel>().text);
		Assert.Equal(new[] { GC.AchEight }, reported);
		// The end of the game adds the tower's height to the score.
		int heightScore = Mathf.CeilToInt(Singleton<SettingsManager>.Instance.heightScoreMultiplier * Mathf.RoundToInt(Singleton<VarManager>.Instance.GetVar<float>(CCC.VN_TowerHeight)));
		Assert.True(heightScore > 0);
		Assert.Equal(scoreAtGameOver + heightScore, Singleton<VarManager>.Instance.GetVar<int>(CCC.VN_TotalScore));
		Assert.NotEmpty(bricks.bricks);
		// The results' Next button.
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.NEXT));
		// Next alone does not leave the bask state. A second later the reset event has fired, the
		// state is main and the tower is empty.
		Assert.Equal(Constant._BASK_STATE, Singleton<StateManager>.Instance.state);
		StandIn.RunFor(1f);
		Assert.Equal(GameEvent.RESET_GAME, seen[seen.Count - 1]);
		// A new player has no mission done to collect.
		Assert.Equal(Constant._MAIN_STATE, Singleton<StateManager>.Instance.state);
		Assert.Empty(bricks.bricks);
		// The absent menu's play button: the next round starts on the bare platform at tower level 0.
		Singleton<StateManager>.Instance.state = StringTable.StateStart();
		StandIn.Step(2);
		// Two frames after start, the only brick is the newly spawned current one.
		Assert.Equal(new[] { bricks.currentBrick }, bricks.bricks);
		Assert.Equal(0, Singleton<VarManager>.Instance.GetVar<int>(VarNames.TOWER_LEVEL));
	}
}
