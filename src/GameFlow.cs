using App.Definitions;
using App.Startup;
using Commands;
using G;
using Strings;
using UnityEngine;

/// <summary>
/// The first scene's game-logic object. It holds the settings, runs every startup task once, each
/// after the one before is done, and then enters the main state. It starts the rounds that
/// START_WORLD asks for and keeps a round's lives.
/// </summary>
public class GameFlow : MonoBehaviour
{
	private CommandBase[] _tasks;
	private int _next;

	void Awake()
	{
		gameObject.AddComponent<SettingsManager>();
		// The scene held these; the achievement and leaderboard tasks only register when they exist,
		// the reward stage sets the first continue price when a round starts, and the figures' vars
		// are registered before SaveEventsCommand loads the save.
		new GameObject("RalmeTor").AddComponent<RalmeTor>();
		_ = Singleton<AchievementManager>.Instance;
		_ = Singleton<LeaderboardManager>.Instance;
		_ = Singleton<RewardStage>.Instance;
		_ = Singleton<Shop.FigureItemMgr>.Instance;
		new GameObject("Curtain").AddComponent<Curtain>();
		EventManager events = Singleton<EventManager>.Instance;
		events.AddEventListener(GameEvent.START_WORLD, _HandleStartWorld);
		// Constant._HEALTH ends a round at 0 (GameStateController.cs:94); LifeSubject.cs counts a dropped
		// or discarded brick as a life lost.
		events.AddEventListener(GameEvent.START_GAME, _HandleStartGame);
		events.AddEventListener(GameEvent.BRICK_DROPPED, _HandleLifeLost);
		events.AddEventListener(GameEvent.BRICK_DISCARDED, _HandleLifeLost);
		events.AddEventListener(GameEvent.EXTRA_LIFE, _HandleExtraLife);
		events.AddEventListener(ItemEvent.ADD_LIFE, _HandleExtraLife);
		events.AddEventListener(GameEvent.RESET_GAME, _HandleResetGame);
	}

	void Start()
	{
		_tasks = new CommandBase[] {
			new GameStateInitializer(),
			new SaveDataRegistrar(),
			new ResourceRegistrationTask(),
			new AudioRegistrar(),
			new LanguageInitCommand(),
			new PopupSetup(),
			new RegisterWorldsCommand(),
			new TowerLevelRegistrar(),
			new InitColorsCommand(),
			new HouseRegistrationCommand(),
			new EnemyRegistrationCommand(),
			new WardrobeInitializer(),
			new StaffRegistrar(),
			new PowerUpSetup(),
			new MissionRegistrar(),
			new InAppPurchaseInitCommand(),
			new ShopMenuCommand(),
			new PurchasesMenuCommand(),
			new HousesMenuCommand(),
			new SingleEntryMenuCommand(),
			// Runs Upgrades, Extras, Customize, Staff, Wardrobe and ExtraShop menu commands.
			new RunAllMenuCommands(),
			new ManagersInitCommand(),
			new TutorialRegistrar(),
			new SuggestionRegistrar(),
			new StatisticsRegistrar(),
			new RatingsSetup(),
			new RegisterAchievementsCommand(),
			new SocialFeatureCheck(),
			new LeaderboardInitCommand(),
			new LeaderboardReportCommand(),
			// Runs a LeaderboardScoreSyncCommand per world.
			new LeaderboardSyncAllCommand(),
			new CameraShakeSetupCommand(),
			new NoOpStep(),
			new SaveEventsCommand(),
			new LoadPurchasesCommand()
		};
		_RunNext(null, null);
	}

	private void _RunNext(string result, object data)
	{
		if (_next < _tasks.Length)
		{
			_tasks[_next++].Execute(_RunNext);
		}
		else
		{
			Singleton<StateManager>.Instance.state = Constant._MAIN_STATE;
		}
	}

	/// <summary>
	/// DailyTaskDialog.cs:41-46 and PvpManager.cs:866-871 set the game type and send START_WORLD; a
	/// round begins in the intro state (BrickManager.cs:195).
	/// </summary>
	private void _HandleStartWorld(EventData e)
	{
		Singleton<StateManager>.Instance.state = StringTable.StateStart();
	}

	private void _HandleStartGame(EventData e)
	{
		Singleton<VarManager>.Instance.SetVar<int>(Constant._HEALTH, Singleton<SettingsManager>.Instance.startHealth);
	}

	private void _HandleLifeLost(EventData e)
	{
		Singleton<VarManager>.Instance.AddToVar<int>(Constant._HEALTH, -1);
	}

	private void _HandleExtraLife(EventData e)
	{
		Singleton<VarManager>.Instance.AddToVar<int>(Constant._HEALTH, 1);
	}

	/// <summary>
	/// The way back to the menu clears the tower (BrickManager.Reset) and its level (TowerLevelManager.Reset).
	/// </summary>
	private void _HandleResetGame(EventData e)
	{
		Singleton<BrickManager>.Instance.Reset();
		Singleton<TowerLevelManager>.Instance.Reset();
	}

	/// <summary>
	/// Pauses play, or resumes it when unpause is true.
	/// </summary>
	public void pause(bool unpause)
	{
		Singleton<GameManager>.Instance.paused = !unpause;
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(unpause ? GameEvent.RESUME : GameEvent.PAUSE));
	}
}
