using System.Collections.Generic;
using App.Definitions;
using UnityEngine;
using Callbacks;
using Xunit;
using Strings;
using App.Levels;

public class EnemyAndPowerUpTests
{
	List<string> _events = new List<string>();

	void Record(params string[] names)
	{
		foreach (string name in names)
			Singleton<EventManager>.Instance.AddEventListener(name, e => _events.Add(e.type));
	}

	// The first enemy's prefab as the absent asset held it: its controller and effect, a cast clip
	// whose event frame is the moment the spell connects, and its chest.
	static void MakeEnemyPrefab<TController, TEffect>(string castClip) where TController : EnemyController where TEffect : InGameEvent
	{
		Singleton<ResourceManager>.Instance.RegisterResource(StringTable.IJ() + StringTable.zq(), typeof(TEffect).Name);
		GameObject prefab = Resources.Load<GameObject>(typeof(TEffect).Name);
		tk2dSpriteAnimation clips = prefab.AddComponent<tk2dSpriteAnimation>();
		clips.clips = new[] { new tk2dSpriteAnimationClip { name = castClip, frames = new[] { new tk2dSpriteAnimationFrame(), new tk2dSpriteAnimationFrame { triggerEvent = true }, new tk2dSpriteAnimationFrame() } } };
		prefab.AddComponent<tk2dSpriteAnimator>().Library = clips;
		prefab.AddComponent<TController>();
		prefab.AddComponent<TEffect>();
		new GameObject(StringTable.BaseEnemyChestName).transform.parent = prefab.transform;
		Singleton<ResourceManager>.Instance.RegisterResource(StringTable.FX_EnemyCast, "EnemyCastFx");
		Singleton<ResourceManager>.Instance.RegisterResource(StringTable.ModelLightning, "Lightning");
		Resources.Load<GameObject>("Lightning").AddComponent<Lightning>().segments = 2;
		new GameObject("WindEffect").AddComponent<ParticleSystem>();
	}

	// A round of bricks 3 high at the given floor (a var nothing in src writes), with the first enemy's
	// settings as the scene's settings held them: it comes at height 6 and casts at 9, below the first
	// checkpoint.
	BrickManager StartEnemyRound(int floor)
	{
		TestGame.Start();
		MakeEnemyPrefab<EnemyWindController, Wind>(StringTable.zA());
		SettingsManager settings = Singleton<SettingsManager>.Instance;
		settings.enemyType1 = "0;1;2;3;4;5";
		settings.enemySpawnHeight1 = "0;6";
		settings.enemyCastHeight1 = "0;9";
		Record(GameEvent.INGAME_EVENT_STARTED, GameEvent.ENEMY_CAST_SEQUENCE_START, EffectEvent.WIND_START, GameEvent.ENEMY_CAST_SEQUENCE_DONE, EffectEvent.WIND_STOP);
		BrickManager bricks = TestScene.Round(3f);
		Singleton<VarManager>.Instance.SetVar<int>(StringTable.Qr(), floor);
		return bricks;
	}

	// The player drops bricks until that many more are placed, then lets the round run on.
	static void Drop(int bricks, float seconds)
	{
		int placed = 0;
		EventCallback count = e => placed++;
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_PLACED, count);
		Input.SetAxis(InputAxes.VERTICAL, -1f);
		for (float time = 0f; placed < bricks && time < 20f; time += StandIn.FrameTime)
			StandIn.Step();
		Input.SetAxis(InputAxes.VERTICAL, 0f);
		Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, count);
		StandIn.RunFor(seconds);
	}

	[Fact]
	public void EnemyComesAtItsHeightCastsWindOnTheTowerAndLeaves()
	{
		BrickManager bricks = StartEnemyRound(4);
		Drop(1, 0.1f);
		Assert.Empty(_events);
		Drop(1, 6f);
		Assert.Equal(new[] { GameEvent.INGAME_EVENT_STARTED }, _events);
		// It has flown in to its cast position.
		Assert.Equal(-5.8f, Singleton<EnemyManager>.Instance.currentEnemy.transform.localPosition.x, 3);
		Brick placed = bricks.bricks[0];
		float x = placed.transform.position.x;
		Drop(1, 5f);
		Assert.True(placed.transform.position.x > x);
		Assert.Equal(new[] { GameEvent.INGAME_EVENT_STARTED, GameEvent.ENEMY_CAST_SEQUENCE_START, EffectEvent.WIND_START, GameEvent.ENEMY_CAST_SEQUENCE_DONE }, _events);
		StandIn.RunFor(8f);
		Assert.Equal(EffectEvent.WIND_STOP, _events[_events.Count - 1]);
		Assert.Null(Singleton<EnemyManager>.Instance.currentEnemy);
	}

	[Fact]
	public void EnemyComesOnlyFromItsFirstFloorAndOncePerFloor()
	{
		StartEnemyRound(3);
		Drop(2, 1f);
		Assert.Empty(_events);
		Singleton<VarManager>.Instance.SetVar<int>(StringTable.Qr(), 4);
		// It comes, casts and leaves; the next brick falls on the same floor.
		Drop(1, 15f);
		Assert.Null(Singleton<EnemyManager>.Instance.currentEnemy);
		Assert.Equal(12.5f, Singleton<VarManager>.Instance.GetVar<float>(StringTable.fk()));
		Assert.Single(_events, GameEvent.INGAME_EVENT_STARTED);
		Singleton<VarManager>.Instance.SetVar<int>(StringTable.Qr(), 5);
		Drop(1, 1f);
		Assert.Equal(2, _events.FindAll(e => e == GameEvent.INGAME_EVENT_STARTED).Count);
	}

	[Fact]
	public void TinyEnemyShrinksTheHeldBrick()
	{
		BrickManager bricks = StartEnemyRound(4);
		MakeEnemyPrefab<EnemySmallController, TinyBricks>(StringTable.zV());
		float mass = bricks.currentBrick.rigidbody.mass;
		Singleton<VarManager>.Instance.SetVar<bool>(StringTable.IJ() + Constants.GAME_EVENT_INTRODUCTION_SHOWN_SUFFIX, true);
		Drop(3, 4f);
		Brick held = bricks.currentBrick;
		Assert.True(held.tiny);
		Assert.Equal(mass / 2f, held.rigidbody.mass);
		Assert.Equal(0.5f, held.transform.localScale.x, 2);
	}

	// The floating power-up and the stabilize power-up's button as the absent prefabs held them.
	static void MakePowerUpPrefabs()
	{
		Singleton<ResourceManager>.Instance.RegisterResource(Assets.POWER_UP_FLOATING, "FloatingPowerUp");
		Resources.Load<GameObject>("FloatingPowerUp").AddComponent<FloatingPowerUp>();
		GameObject button = Resources.Load<GameObject>(StringTable.Ns());
		button.AddComponent<UIDelegateButton>();
		new GameObject(ChildNames.BOOST_5).AddComponent<UISprite>().transform.parent = button.transform;
	}

	// A round in play with a held brick, the mana given and the stabilize power-up owned.
	Brick StartRoundWithMana(int mana)
	{
		TestGame.Start();
		MakePowerUpPrefabs();
		Singleton<VarManager>.Instance.SetVar<int>(Vars.MANA, mana);
		Singleton<VarManager>.Instance.SetVar<int>(StringTable.GD(), 0);
		BrickManager bricks = TestScene.Round();
		Drop(1, 0.1f);
		Record(GameEvent.POWERUP_ACQUIRED, GameEvent.POWERUP_USED, GameEvent.USE_DEPLETED_MANA);
		return bricks.currentBrick;
	}

	[Fact]
	public void PowerUpSpawnsIsPickedAndUsedForOneMana()
	{
		Brick brick = StartRoundWithMana(3);
		VarManager vars = Singleton<VarManager>.Instance;
		vars.SetVar<string>(Vars.FORCED_POWERUP_SPAWN, StringTable.GD());
		for (int i = 0; i < 14; i++)
			Singleton<BrickManager>.Instance.CreateBrick(0, new Vector3(0f, i, 5f)).ForcePlaceBrick();
		Assert.Null(StandIn.FindAny("FloatingPowerUp(Clone)"));
		Singleton<BrickManager>.Instance.CreateBrick(0, new Vector3(0f, 15f, 5f)).ForcePlaceBrick();
		StandIn.Step(30);
		Assert.True(StandIn.Click("FloatingPowerUp(Clone)"));
		StandIn.Step(10);
		Assert.Equal(new[] { GameEvent.POWERUP_ACQUIRED }, _events);
		Assert.True(StandIn.Click(StringTable.Ns() + "(Clone)"));
		StandIn.Step(2);
		Assert.Equal(new[] { GameEvent.POWERUP_ACQUIRED, GameEvent.POWERUP_USED }, _events);
		Assert.Equal(StringTable.yB(), brick.state);
		Assert.Equal(2, vars.GetVar<int>(Vars.MANA));
		Assert.Equal(1, vars.GetVar<int>(Vars.MANA_USED_IN_GAME));
		Assert.Null(StandIn.FindAny(StringTable.Ns() + "(Clone)"));
	}

	[Fact]
	public void PowerUpIsRefusedWithoutManaAndWhileAnEnemyCasts()
	{
		Brick brick = StartRoundWithMana(0);
		PowerUpManager powerUps = Singleton<PowerUpManager>.Instance;
		powerUps.SpawnFloatingPowerup(powerUps.GetPowerUpById(StringTable.GD()));
		StandIn.Click("FloatingPowerUp(Clone)");
		StandIn.Step(10);
		string button = StringTable.Ns() + "(Clone)";
		Assert.True(StandIn.Click(button));
		Assert.Equal(new[] { GameEvent.POWERUP_ACQUIRED, GameEvent.USE_DEPLETED_MANA }, _events);
		Singleton<VarManager>.Instance.SetVar<int>(Vars.MANA, 1);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.ENEMY_CAST_SEQUENCE_START));
		Assert.True(StandIn.Click(button));
		Assert.Equal(2, _events.Count);
		Assert.NotEqual(StringTable.yB(), brick.state);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.ENEMY_CAST_SEQUENCE_DONE));
		Assert.True(StandIn.Click(button));
		Assert.Equal(GameEvent.POWERUP_USED, _events[2]);
		Assert.Equal(0, Singleton<VarManager>.Instance.GetVar<int>(Vars.MANA));
	}

	// A perk's button as the scene held it, with the stock var its picker chose (the brick manager
	// it also held is used only past the hidden Invoke).
	static T MakePerk<T>(string stockVar, int stock) where T : Perk
	{
		T perk = new GameObject(typeof(T).Name).AddComponent<T>();
		perk.varPicker.selected = stockVar;
		StandIn.Step();
		Singleton<VarManager>.Instance.SetVar<int>(stockVar, stock);
		return perk;
	}

	// Stops where the perk invokes its undo by a hidden method name (StringTable.abc()).
	[Fact]
	public void UndoPerkTakesTheTopPlacedBrick()
	{
		TestGame.Start();
		BrickManager bricks = TestScene.Bricks();
		UndoPerk undo = MakePerk<UndoPerk>(PREF.STACK_UNDO, 2);
		bricks.CreateBrick(0, new Vector3(0f, 1f, 5f)).ForcePlaceBrick();
		Brick top = bricks.CreateBrick(0, new Vector3(0f, 2f, 5f));
		top.ForcePlaceBrick();
		object undone = null;
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.UNDO_USED, e => undone = e.data);
		Singleton<StateManager>.Instance.state = StringTable.SN();
		undo.UsePerk();
		Assert.Same(top, undone);
	}

	[Fact]
	public void UndoPerkIsRefusedOutsidePlayAndWithoutStock()
	{
		TestGame.Start();
		BrickManager bricks = TestScene.Bricks();
		UndoPerk undo = MakePerk<UndoPerk>(PREF.STACK_UNDO, 1);
		bricks.CreateBrick(0, new Vector3(0f, 1f, 5f)).ForcePlaceBrick();
		Record(GameEvent.UNDO_USED);
		undo.UsePerk();
		Singleton<StateManager>.Instance.state = StringTable.SN();
		Singleton<VarManager>.Instance.SetVar<int>(PREF.STACK_UNDO, 0);
		undo.UsePerk();
		Assert.False(undo.available);
		Assert.Empty(_events);
	}

	// Stops where the perk invokes its block by a hidden method name (StringTable.abC()).
	[Fact]
	public void EnemyBlockerPerkWorksOnlyWhileAnEnemyIsThere()
	{
		StartEnemyRound(4);
		EnemyBlockerPerk blocker = MakePerk<EnemyBlockerPerk>("BLOCKER_STOCK", 1);
		Record(GameEvent.ENEMY_BLOCKER_USED);
		blocker.UsePerk();
		Assert.Empty(_events);
		Drop(2, 1f);
		blocker.UsePerk();
		Assert.Equal(new[] { GameEvent.INGAME_EVENT_STARTED, GameEvent.ENEMY_BLOCKER_USED }, _events);
	}
}
