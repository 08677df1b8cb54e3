/*
 * Drives the reward, item, stamina and sign-in features end to end through a test scene. Each test
 * calls TestGame.Start before any helper, builds only the scene objects its feature needs, then
 * clicks named buttons and steps frames. It asserts on values in the shared VarManager and on the
 * event names that TestScene.Record collects from the moment it is called. StartRound stands up a
 * round's controllers and brick prefab. The dialog helpers wire prefab parts onto a popup before
 * opening it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using App.Definitions;
using App.Levels;
using Conditions;
using Game.Progression;
using Strings;
using UnityEngine;
using Xunit;

public class RewardAndItemTests
{
	/// <summary>
	/// Every read goes to the one VarManager singleton, so values set by the tests and by game code
	/// share the same store.
	/// </summary>
	static VarManager Vars
	{
		get { return Singleton<VarManager>.Instance; }
	}

	/// <summary>
	/// Builds a named object that carries a collider and both UI button components alongside T, so
	/// tests can click it later by this name; the test configures the returned T.
	/// </summary>
	static T Button<T>(string name) where T : Component
	{
		GameObject button = new GameObject(name);
		button.AddComponent<BoxCollider>();
		button.AddComponent<UIButton>();
		button.AddComponent<UIImageButton>();
		return button.AddComponent<T>();
	}

	// What the game scene holds for a round: the intro and play states' controllers, the camera, a
	// platform, a brick prefab, the golden bricks' pop-up, the reward stage; the absent menu's play
	// button enters the intro state (a player past the round's tutorials), who holds the drop key.
	static void StartRound(bool play = true)
	{
		foreach (string tutorial in new[] { StringTable.qq(), StringTable.qR(), StringTable.qr() })
		{
			Vars.SetVar<bool>(tutorial, true);
		}
		new GameObject("Intro").AddComponent<IntroStateController>().stateName = StringTable.StateStart();
		new GameObject("Play").AddComponent<GameStateController>().stateName = Constant._FIRST_ACTION_STATE;
		new GameObject("Bask").AddComponent<BaskStateController>().stateName = Constant._BASK_STATE;
		new GameObject("Camera", typeof(Camera)).AddComponent<ZoomCamera>().mirrorCameras = new Camera[0];
		GameObject platform = new GameObject("Platform");
		// A 10-unit cube centred at y = -4.5 puts the platform's top face at y = 0.5.
		platform.AddComponent<BoxCollider>().size = new Vector3(10, 10, 10);
		platform.transform.position = new Vector3(0, -4.5f, 5);
		platform.AddComponent<PlatformCollider>();
		// Resources.Load returns the prefab asset itself, so the components added here land on the
		// prefab. They must be in place before it is handed to BrickManager as its only prefab
		// below.
		GameObject brick = Resources.Load<GameObject>("Brick");
		brick.AddComponent<Rigidbody>();
		brick.transform.Find("colliders").gameObject.AddComponent<BoxCollider>();
		brick.AddComponent<BrickCollisionController>();
		brick.AddComponent<NormalBrickStateController>();
		brick.AddComponent<GoldenBrickStateController>();
		brick.AddComponent<Brick>();
		Singleton<BrickManager>.Instance.objectPrefabs = new[] { brick };
		Singleton<BrickManager>.Instance._inputManager = new GameObject("Input").AddComponent<InputManager>();
		GameObject popup = Resources.Load<GameObject>("goldenBrickMultiSession");
		popup.AddComponent<GoldenMultiplier>();
		TestScene.Part<UILabel>(popup, "Label");
		Singleton<ResourceManager>.Instance.RegisterResource("goldenBrickMultiSession", "goldenBrickMultiSession");
		// Read only for its side effect: the reward stage singleton exists before the state
		// changes below.
		_ = Singleton<RewardStage>.Instance;
		// With play false the state is left alone, so a caller such as PlayTaskRound enters the
		// round through its own button.
		if (play)
			Singleton<StateManager>.Instance.state = StringTable.StateStart();
		Input.SetAxis(InputAxes.VERTICAL, -1);
		// One frame is run so the newly set state and input are processed before the caller
		// continues.
		StandIn.Step();
	}

	[Fact]
	public void EnergyButtonEntersTheRewardStageWhoseGoldenBricksPayAndTurnNormalOnLandingUntilItDrains()
	{
		TestGame.Start();
		Button<EnergyProgressButton>("EnergyButton");
		Button<EnergyPotionProps>("EnergyPotion");
		Vars.SetVar<int>(VarName.PROPS_ENERGY, 1);
		StartRound();
		List<string> seen = TestScene.Record(GameEvent.REWARD_STAGE_ENTER, GameEvent.REWARD_STAGE_EXIT);

		// Before the potion is used, the click leaves the stage closed. Using the one owned potion
		// and waiting half a second spends it (1 → 0), after which the button enters the stage. A
		// click in the frame right after the potion is refused.
		StandIn.Click("EnergyButton");
		Assert.False(Singleton<RewardStage>.Instance.inStage);
		StandIn.Click("EnergyPotion");
		StandIn.Step();
		Assert.False(StandIn.Click("EnergyButton"));
		StandIn.RunFor(0.5f);
		Assert.Equal(0, Vars.GetVar<int>(VarName.PROPS_ENERGY));
		Assert.True(StandIn.Click("EnergyButton"));
		Assert.True(Singleton<RewardStage>.Instance.inStage);
		int gold = Vars.GetVar<int>(VarName.GOLD);
		List<Brick> golden = new List<Brick>();
		// Collects every brick that lands in the golden state, so the first one can be checked
		// after the stage ends.
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_PLACED, e => { if (((Brick)e.data).state == CCC.GOLDEN_BRICK_STATE) golden.Add((Brick)e.data); });

		// After 5.5 seconds the falling brick is golden and gold has risen by more than one normal
		// brick's coinsPerBrick.
		StandIn.RunFor(5.5f);
		Assert.Equal(CCC.GOLDEN_BRICK_STATE, Singleton<BrickManager>.Instance.currentBrick.state);
		Assert.True(Vars.GetVar<int>(VarName.GOLD) > gold + Singleton<SettingsManager>.Instance.coinsPerBrick);
		// Another 1.5 seconds closes the stage: exactly one enter and one exit were recorded, and
		// the first golden brick is back to the normal tag.
		StandIn.RunFor(1.5f);
		Assert.Equal(new[] { GameEvent.REWARD_STAGE_ENTER, GameEvent.REWARD_STAGE_EXIT }, seen);
		Assert.False(Singleton<RewardStage>.Instance.inStage);
		Assert.Equal(Brick.NORMAL_BRICK_TAG, golden[0].state);
	}

	[Fact]
	public void InGameItemsChargeTheirPriceWhenNoneAreOwnedAndApplyTheirEffect()
	{
		TestGame.Start();
		Button<EnergyPotionProps>("EnergyPotion");
		Button<MoreLifeProps>("MoreLife");
		StartRound();
		// Gold and diamonds are set after StartRound, so the clicks spend from known amounts: 2500
		// gold and 3 diamonds.
		Vars.SetVar<int>(VarName.GOLD, 2500);
		Vars.SetVar<int>(AppKeyConstant.VAR_KEY_USER_HASDIAMOND, 3);
		List<string> seen = TestScene.Record(ItemEvent.ADD_LIFE);
		StandIn.Step();

		// Together the two clicks take 2000 gold (2500 → 500) and one diamond (3 → 2). The reward
		// stage moves to LV2, and health ends exactly one above startHealth with a single ADD_LIFE
		// event.
		StandIn.Click("EnergyPotion");
		StandIn.Click("MoreLife");
		StandIn.RunFor(0.5f);
		Assert.Equal(500, Vars.GetVar<int>(VarName.GOLD));
		Assert.Equal(StageLevel.LV2, Singleton<RewardStage>.Instance.stageLevel);
		Assert.Equal(2, Vars.GetVar<int>(AppKeyConstant.VAR_KEY_USER_HASDIAMOND));
		Assert.Equal(new[] { ItemEvent.ADD_LIFE }, seen);
		Assert.Equal(Singleton<SettingsManager>.Instance.startHealth + 1, Vars.GetVar<int>(Constant._HEALTH));
	}

	[Fact]
	public void BoostIsUsedFromItsStackThenBoughtWithCoinsThenRefusedWithoutThem()
	{
		TestGame.Start();
		// The shop's Boosts group lists the undo stack at 50 coins, the price the button charges
		// once its stack is empty.
		MenuGroup boosts = new MenuGroup("Boosts");
		boosts.AddMenuItem(new ConsumableShopItem(PREF.STACK_UNDO, 50));
		Singleton<MenuManager>.Instance.AddMenuGroup(boosts);
		UIConsumableButton undo = Button<UIConsumableButton>("UndoBoost");
		TestScene.Part<UISprite>(undo.gameObject, ChildNames.BOOST_ICON);
		UILabel label = TestScene.Part<UILabel>(undo.gameObject, "Label");
		undo.eventName = GameEvent.UNDO_USED;
		undo.enableInsufficientCoins = true;
		undo.boostStackVarPicker.selected = PREF.STACK_UNDO;
		// activeStates names GAME_PLAY as the state in which the button takes clicks.
		undo.activeStates = new[] { new StatePicker { selected = StateManager.GAME_PLAY } };
		Vars.SetVar<int>(PREF.STACK_UNDO, 1);
		Vars.SetVar<int>(ShopEvent.MAIN_COINS, 60);
		List<string> seen = TestScene.Record(GameEvent.UNDO_USED, ShopEvent.PURCHASE, CastStartEvent.NOT_ENOUGH_COINS);
		StandIn.Step();
		// With one undo in stock, the label ends with the count 1.
		Assert.EndsWith("1", label.text);

		// The first click uses the stocked undo (1 → 0) and the label switches to the price 50. A
		// click before the state is set to GAME_PLAY is refused. In GAME_PLAY the next click buys
		// one for 50 coins (60 → 10) and uses it at once, so the stack stays 0. The last click
		// finds 10 < 50 and fires NOT_ENOUGH_COINS with no change.
		StandIn.Click("UndoBoost");
		Assert.Equal(0, Vars.GetVar<int>(PREF.STACK_UNDO));
		Assert.Equal("50", label.text);
		Assert.False(StandIn.Click("UndoBoost"));
		Singleton<StateManager>.Instance.state = StateManager.GAME_PLAY;
		StandIn.Click("UndoBoost");
		Assert.Equal(10, Vars.GetVar<int>(ShopEvent.MAIN_COINS));
		Assert.Equal(0, Vars.GetVar<int>(PREF.STACK_UNDO));
		// The state is set to GAME_PLAY again before the next click, as it was before the
		// purchase.
		Singleton<StateManager>.Instance.state = StateManager.GAME_PLAY;
		StandIn.Click("UndoBoost");
		Assert.Equal(10, Vars.GetVar<int>(ShopEvent.MAIN_COINS));
		Assert.Equal(new[] { GameEvent.UNDO_USED, ShopEvent.PURCHASE, GameEvent.UNDO_USED, CastStartEvent.NOT_ENOUGH_COINS }, seen);
	}

	/// <summary>
	/// Transform.Find returns null for a name it cannot find, so each child name passed here must
	/// exist in the prefab.
	/// </summary>
	static T On<T>(GameObject prefab, string child) where T : Component
	{
		return prefab.transform.Find(child).gameObject.AddComponent<T>();
	}

	// The dialog's prefab, registered and opened as the absent game-over code would.
	static void OpenEndGameDialog()
	{
		GameObject prefab = Resources.Load<GameObject>("EndGameDialog");
		// The prefab asset keeps the components added to it. This check lets the continue test's
		// loop reopen the dialog without wiring or registering it twice.
		if (prefab.GetComponent<EndGameDialog>() == null)
		{
			EndGameDialog dialog = prefab.AddComponent<EndGameDialog>();
			dialog.msg1Container = prefab.transform.Find("Msg1").gameObject;
			dialog.msg2Container = prefab.transform.Find("Msg2").gameObject;
			dialog.endGameBtn = On<UIDialogButton>(prefab, "EndGame");
			dialog.continuedBtn = On<UIDialogButton>(prefab, "Continue");
			dialog.purchaseBtn = On<UIDialogButton>(prefab, "Purchase");
			dialog.purchaseBtn.gameObject.AddComponent<UIButton>();
			dialog.purchaseLabel = On<UILabel>(prefab, "PurchaseLabel");
			dialog.reminderLabel = On<UILabel>(prefab, "ReminderLabel");
			dialog.needLabel = On<UILabel>(prefab, "NeedLabel");
			dialog.nicknameLabel = On<UILabel>(prefab, "NicknameLabel");
			dialog.diamondLabel = On<UILabel>(prefab, "DiamondLabel");
			Singleton<PopupManager>.Instance.RegisterPopup(EffectNames.END_GAME_DIALOG, "EndGameDialog", true);
		}
		// Runs on every call, whether or not the wiring above ran.
		Singleton<PopupManager>.Instance.openPopup(EffectNames.END_GAME_DIALOG, true);
	}

	[Fact]
	public void ContinuingAfterGameOverCostsOneThenTwoThenThreeDiamondsAndIsRefusedWithoutThem()
	{
		TestGame.Start();
		StartRound();
		Vars.SetVar<int>(AppKeyConstant.VAR_KEY_USER_HASDIAMOND, 7);
		// Each continue costs one diamond more than the last: 7 − 1 = 6, 6 − 2 = 4, 4 − 3 = 1.
		// Each leaves the game unpaused in the first action state at reward level LV3.
		foreach (int left in new[] { 6, 4, 1 })
		{
			OpenEndGameDialog();
			Assert.True(Singleton<GameManager>.Instance.paused);
			Assert.True(StandIn.Click("Continue"));
			Assert.Equal(left, Vars.GetVar<int>(AppKeyConstant.VAR_KEY_USER_HASDIAMOND));
			Assert.Equal(Constant._FIRST_ACTION_STATE, Singleton<StateManager>.Instance.state);
			Assert.Equal(StageLevel.LV3, Singleton<RewardStage>.Instance.stageLevel);
			Assert.False(Singleton<GameManager>.Instance.paused);
			StandIn.Step();
		}
		// A fourth continue would cost 4 with only 1 left, so it is refused and the diamonds stay
		// at 1. The purchase button still responds, and the dialog remains the one open popup.
		OpenEndGameDialog();
		Assert.False(StandIn.Click("Continue"));
		Assert.True(StandIn.Click("Purchase"));
		Assert.Equal(1, Vars.GetVar<int>(AppKeyConstant.VAR_KEY_USER_HASDIAMOND));
		Assert.Equal(1, Singleton<PopupManager>.Instance.openPopupCount);
	}

	// The daily task dialog's prefab, opened as the absent menu's task button would.
	static void OpenDailyTaskDialog()
	{
		GameObject prefab = Resources.Load<GameObject>("DailyTaskDialog");
		DailyTaskDialog dialog = prefab.AddComponent<DailyTaskDialog>();
		dialog.startTaskGameBtn = On<UIDialogButton>(prefab, "StartTask");
		dialog.switchTaskBtn = On<UIDialogButton>(prefab, "SwitchTask");
		dialog.closeDialogBtn = On<UIDialogButton>(prefab, "Close");
		dialog.taskLabel = On<UILabel>(prefab, "TaskLabel");
		Singleton<PopupManager>.Instance.RegisterPopup(EffectNames.DAILY_TASK_DIALOG, "DailyTaskDialog", false);
		Singleton<PopupManager>.Instance.openPopup(EffectNames.DAILY_TASK_DIALOG, false);
	}

	// Today's task, started from its dialog and played to the results: either task of the shipped
	// table passes at its height within its bricks and lives.
	internal static void PlayTaskRound()
	{
		OpenDailyTaskDialog();
		// The round is built with play false so the StartTask click is what enters the start
		// state. Thirteen seconds is enough for either task to be accomplished.
		StartRound(false);
		StandIn.Click("StartTask");
		StandIn.RunFor(13);
	}

	[Fact]
	public void DailyTaskRoundPassesAtItsHeightAndGoesThroughTheRewardStageToTheResults()
	{
		TestGame.Start();
		OpenDailyTaskDialog();
		// The opened dialog fills its task label with a text starting with TASK_.
		Assert.StartsWith("TASK_", GameObject.Find("TaskLabel").GetComponent<UILabel>().text);
		List<string> seen = TestScene.Record(GameEvent.START_WORLD, GameEvent.GAME_OVER, GameEvent.TERMINATION_STAGE_ENTER);
		int coins = Vars.GetVar<int>(ShopEvent.MAIN_COINS);

		StartRound(false);
		StandIn.Click("StartTask");
		// The click makes a TASK game and enters the start state at once.
		Assert.Equal(GameType.TASK, Singleton<GameManager>.Instance.gameType);
		Assert.Equal(StringTable.StateStart(), Singleton<StateManager>.Instance.state);
		StandIn.RunFor(13);
		// After 13 seconds the task is done. The game has passed through start, game over and the
		// termination stage in that order, rests in the bask state, and 100 coins were paid.
		Assert.True(Singleton<TaskManager>.Instance.TaskAccomplished());
		Assert.Equal(new[] { GameEvent.START_WORLD, GameEvent.GAME_OVER, GameEvent.TERMINATION_STAGE_ENTER }, seen);
		Assert.Equal(Constant._BASK_STATE, Singleton<StateManager>.Instance.state);
		Assert.Equal(coins + 100, Vars.GetVar<int>(ShopEvent.MAIN_COINS));
	}

	[Fact]
	public void TimeLimitEndlessAndPvpRoundsFollowTheirOwnRules()
	{
		TestGame.Start();
		List<string> seen = TestScene.Record(GameEvent.TIME_LIMIT_GAME_START, GameEvent.GAME_OVER, Constant._ADS_SCENE);
		Singleton<GameManager>.Instance.gameType = GameType.TIME_LIMIT;
		StartRound();
		// Four seconds into a time-limit round only its start event has fired, so no game over
		// comes that early.
		StandIn.RunFor(4);
		Assert.Equal(new[] { GameEvent.TIME_LIMIT_GAME_START }, seen);

		// An endless round of a player past the endless tutorial: the last life lost hands over to the ads scene.
		Singleton<StateManager>.Instance.state = Constant._MAIN_STATE;
		// Passing through the main state before setting start again makes the start state be
		// entered anew with the endless type.
		Singleton<GameManager>.Instance.gameType = GameType.INFINITE;
		Vars.SetVar<bool>(Constant._TUTORIAL_INFINITE_PLAYED, true);
		Singleton<StateManager>.Instance.state = StringTable.StateStart();
		// Losing startHealth bricks takes every life. Instead of a game over, the round raises the
		// ads scene event and stays in the first action state.
		for (int lives = Singleton<SettingsManager>.Instance.startHealth; lives > 0; lives--)
			TestScene.LoseBrick();
		Assert.Contains(Constant._ADS_SCENE, seen);
		Assert.DoesNotContain(GameEvent.GAME_OVER, seen);
		Assert.Equal(Constant._FIRST_ACTION_STATE, Singleton<StateManager>.Instance.state);

		// The PvP quit event sends the game back to the MAIN type and the main state.
		Singleton<StateManager>.Instance.state = Constant._MAIN_STATE;
		Singleton<GameManager>.Instance.gameType = GameType.PVP;
		Singleton<StateManager>.Instance.state = Constant._FIRST_ACTION_STATE;
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.GAME_QUIT_FOR_PVP));
		Assert.Equal(GameType.MAIN, Singleton<GameManager>.Instance.gameType);
		Assert.Equal(Constant._MAIN_STATE, Singleton<StateManager>.Instance.state);
	}

	// The scene's stamina label and countdown.
	static UILabel StaminaCountdown()
	{
		UILabel countdown = new GameObject("VitalityTime").AddComponent<UILabel>();
		new GameObject("Vitality").AddComponent<VitalityManager>().timeCountLabel = countdown;
		new GameObject("VitalityLabel").AddComponent<UILabel>().gameObject.AddComponent<VitalityLabel>();
		// One frame lets the manager and label pick up the stored stamina before the caller reads
		// them.
		StandIn.Step();
		return countdown;
	}

	static string Stamina()
	{
		return GameObject.Find("VitalityLabel").GetComponent<UILabel>().text;
	}

	[Fact]
	public void ANewPlayerHasFullStaminaAGameCostsOneKeptAcrossARestartAndItRefillsInTenMinutes()
	{
		// The same data folder is started twice, so the second start reads what the first saved.
		string folder = TestGame.NewDataFolder();
		TestGame.Start(folder);
		UILabel countdown = StaminaCountdown();
		Assert.Equal("5", Stamina());
		Assert.False(countdown.gameObject.activeSelf);
		// The task round costs one point: 5 → 4.
		PlayTaskRound();
		Assert.Equal("4", Stamina());

		TestGame.Start(folder);
		countdown = StaminaCountdown();
		Assert.Equal("4", Stamina());
		// Below full the countdown is shown. 601 seconds is just past one 600-second refill, which
		// brings stamina back to 5 and hides the countdown.
		Assert.True(countdown.gameObject.activeSelf);
		StandIn.RunFor(601);
		Assert.Equal("5", Stamina());
		Assert.False(countdown.gameObject.activeSelf);
	}

	[Fact]
	public void StaminaRefillsForTimeAwayButNotForAClockSetBackAndAGameAtNoneCostsNothing()
	{
		TestGame.Start();
		Vars.SetVar<int>(VarManager.Key.VM_Vitality, 1);
		UILabel countdown = StaminaCountdown();
		// 2125 seconds away at 600 seconds a point gives three points (1800 s) with 325 s over.
		// Stamina goes 1 → 4, and the countdown shows 600 − 325 = 275 s, that is 04:35.
		Vars.SetVar<string>(VarManager.Key.VM_LastTime, DateTime.Now.AddSeconds(-2125).ToString(CultureInfo.InvariantCulture));
		StandIn.ApplicationPause(false);
		StandIn.Step();
		Assert.Equal(4, Vars.GetVar<int>(VarManager.Key.VM_Vitality));
		Assert.StartsWith("04:3", countdown.text);
		// A last time ahead of now, as a clock set back would leave, adds nothing on resume.
		Vars.SetVar<string>(VarManager.Key.VM_LastTime, DateTime.Now.AddDays(1).ToString(CultureInfo.InvariantCulture));
		StandIn.ApplicationPause(false);
		Assert.Equal(4, Vars.GetVar<int>(VarManager.Key.VM_Vitality));
		// START_GAME spends one point (4 → 3), but at 0 it leaves stamina at 0.
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.START_GAME));
		Assert.Equal(3, Vars.GetVar<int>(VarManager.Key.VM_Vitality));
		Vars.SetVar<int>(VarManager.Key.VM_Vitality, 0);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.START_GAME));
		Assert.Equal(0, Vars.GetVar<int>(VarManager.Key.VM_Vitality));
	}

	[Fact]
	public void DailySignInShowsTheWeekAndPaysTodaysCoinsOnceADay()
	{
		TestGame.Start();
		GameObject panel = new GameObject("SignPanel");
		List<SignReward> days = new List<SignReward>();
		// Seven day slots, Day1 to Day7, each with the icon and the two labels the controller
		// fills.
		for (int i = 1; i <= 7; i++)
		{
			SignReward day = TestScene.Part<SignReward>(panel, "Day" + i);
			day.activeIconSprite = TestScene.Part<UISprite>(day.gameObject, "Icon");
			day.dayLabel = TestScene.Part<UILabel>(day.gameObject, "DayLabel");
			day.coinLabel = TestScene.Part<UILabel>(day.gameObject, "CoinLabel");
			days.Add(day);
		}
		SignRewardController controller = panel.AddComponent<SignRewardController>();
		int coins = Vars.GetVar<int>(ShopEvent.MAIN_COINS);

		// Before signing in, the second day shows 200 coins, the first day is labelled as today
		// and its icon is off.
		controller.Init(Singleton<TaskManager>.Instance.signSnapShot);
		Assert.Equal("200", days[1].coinLabel.text);
		Assert.Equal("今天", days[0].dayLabel.text);
		Assert.False(days[0].activeIconSprite.enabled);
		// Sign-in pays once per day: the second call returns false and coins rise by 100 only. A
		// fresh Init then lights the first day's icon.
		Assert.True(Singleton<TaskManager>.Instance.SignIn());
		Assert.False(Singleton<TaskManager>.Instance.SignIn());
		Assert.Equal(coins + 100, Vars.GetVar<int>(ShopEvent.MAIN_COINS));
		controller.Init(Singleton<TaskManager>.Instance.signSnapShot);
		Assert.True(days[0].activeIconSprite.enabled);

		// An old refresh timestamp makes the next Init treat today as the following day. Today
		// moves to the second slot and signing in pays its 200, for 300 in all.
		Vars.SetVar<string>(SaveKeys.TASK_REFRESH_TIME_STAMP, "2000-01-01");
		controller.Init(Singleton<TaskManager>.Instance.signSnapShot);
		Assert.Equal("今天", days[1].dayLabel.text);
		Assert.True(Singleton<TaskManager>.Instance.SignIn());
		Assert.Equal(coins + 300, Vars.GetVar<int>(ShopEvent.MAIN_COINS));
	}
}
