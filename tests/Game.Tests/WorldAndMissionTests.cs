/*
 * Tests worlds, the wizard level, missions and achievements. Worlds are selected and unlocked,
 * with the house's lock animation, and the arrows move between them. Kill counts raise the
 * wizard's level and pay coins. A mission's goal var takes it to completed, a finish takes it to
 * finished, and its slot is refilled. A mission can also be bought with coins. A world's progress
 * is held in the var named by its id.
 */
using System.Collections.Generic;
using App.Definitions;
using App.Levels;
using Conditions;
using G;
using Strings;
using UnityEngine;
using Xunit;

// Worlds, wizard level-up, missions, achievements and statistics.
public class WorldAndMissionTests
{
	static VarManager Vars { get { return VarManager.Instance; } }

	[Fact]
	public void FirstWorldIsChosenTheNextUnlocksWithItsAnimationAndTheArrowsMoveBetweenThem()
	{
		TestGame.Start();
		WorldManager worlds = WorldManager.Instance;
		// Selecting the first world makes it current and writes its house name into the var read
		// back below.
		worlds.SelectFirstWorld();
		World first = worlds.currentWorld;
		Assert.Equal(StringTable.StringAt603(), first.id);
		Assert.Equal(first.houseName, Vars.GetVar<string>(StringTable.Pi()));
		World second = worlds.GetWorldByName(StringTable.StringAt605());
		Assert.False(second.unlocked);
		Assert.Equal(-1, worlds.newlyUnlockedWorldIndex);

		// When the first world's var reaches 1, only the second world unlocks, and its index 1 is
		// recorded as newly unlocked. The third world stays locked.
		Vars.SetVar<int>(first.id, 1);
		Assert.True(second.unlocked);
		Assert.False(worlds.GetWorldByName(StringTable.StringAt607()).unlocked);
		Assert.Equal(1, worlds.newlyUnlockedWorldIndex);

		// The second world's house as the scene held it: a sprite, the lock with its body and one
		// chain. The lock break effect's prefab is registered under a hidden name: here under the
		// name WorldRenderer asks for.
		GameObject house = new GameObject("House");
		tk2dSprite wall = TestScene.Part<tk2dSprite>(house, "Wall");
		GameObject lockContainer = TestScene.Child(house, "Lock Container");
		GameObject lockBody = TestScene.Child(lockContainer, "Lock Body");
		GameObject chain = TestScene.Child(TestScene.Child(lockContainer, "Lock Chain 1"), "Chain Body");
		ResourceManager.Instance.RegisterResource(Constants.kLockBreakEffectResource, "LockBreak");
		WorldRenderer renderer = house.AddComponent<WorldRenderer>();
		renderer.world = second;
		List<string> events = TestScene.Record(CastStartEvent.LOCK_CHAIN_DESTROY, CastStartEvent.LOCK_BODY_DESTROY, CastStartEvent.WORLD_UNLOCKED);
		// The animation runs for two seconds. It raises the chain, body and unlocked events in
		// that order, hides the chain and lock body, and turns the wall white. It also marks the
		// unlock as shown and resets the newly unlocked index to -1.
		renderer.PlayUnlockAnimation();
		StandIn.RunFor(2);
		Assert.Equal(new[] { CastStartEvent.LOCK_CHAIN_DESTROY, CastStartEvent.LOCK_BODY_DESTROY, CastStartEvent.WORLD_UNLOCKED }, events);
		Assert.False(chain.activeSelf || lockBody.activeSelf);
		Assert.Equal(Color.white, wall.color);
		Assert.True(second.unlockShown);
		Assert.Equal(-1, worlds.newlyUnlockedWorldIndex);

		// The world menu's arrows.
		GameObject navigation = new GameObject("WorldNavigation");
		TestScene.Child(navigation, "Prev Nav Arrow");
		TestScene.Child(navigation, "Next Nav Arrow");
		navigation.AddComponent<WorldNavigation>();
		// One frame lets WorldNavigation start before its arrows are clicked.
		StandIn.Step();
		StandIn.Click("Next Nav Arrow");
		Assert.Same(second, worlds.currentWorld);
		Assert.Equal(second.houseName, Vars.GetVar<string>(StringTable.Pi()));
		StandIn.Click("Prev Nav Arrow");
		Assert.Same(first, worlds.currentWorld);
	}

	// The popup it then opens, Constants.PopupLevelUpPopup, is none of the names PopupSetup registers
	// that the code shows: the test stops there.
	[Fact]
	public void KillsReachingALevelRaiseTheWizardLevelAndPayItsCoins()
	{
		TestGame.Start();
		WorldManager.Instance.SelectFirstWorld();
		World world = WorldManager.Instance.currentWorld;
		string kills = world.id + Constants.EnemyKilledVarKey;
		List<string> events = TestScene.Record(GameEvent.LEVEL_UP, GameEvent.SHOW_NEXT_STAR);

		// Four kills leave the level and the coin var at 0, and the fifth reaches level 1 and pays
		// 2500. The star event is raised before the level-up event.
		Vars.AddToVar<int>(kills, 4);
		Assert.Equal(0, Vars.GetVar<int>(world.id));
		Assert.Equal(0, Vars.GetVar<int>(StringTable.Pg()));
		Vars.AddToVar<int>(kills, 1);
		Assert.Equal(new[] { GameEvent.SHOW_NEXT_STAR, GameEvent.LEVEL_UP }, events);
		Assert.Equal(1, Vars.GetVar<int>(world.id));
		Assert.Equal(2500, Vars.GetVar<int>(StringTable.Pg()));

		// The second level counts on from the first: 5 more kills, reward 5000; then the world is done.
		Vars.AddToVar<int>(kills, 5);
		Assert.Equal(2, Vars.GetVar<int>(world.id));
		Assert.Equal(7500, Vars.GetVar<int>(StringTable.Pg()));
		Assert.True(world.finalLevelCompleted);
		// After the final level is done, further kills change neither the level nor the coins.
		Vars.AddToVar<int>(kills, 50);
		Assert.Equal(2, Vars.GetVar<int>(world.id));
		Assert.Equal(7500, Vars.GetVar<int>(StringTable.Pg()));
	}

	[Fact]
	public void MissionCountsItsVarCompletesIsCollectedAndTheSlotTakesTheNext()
	{
		TestGame.Start();
		string slot = StringTable.fp() + Constants.kMissionOneVarName;
		Mission mission = MissionManager.Instance.GetMissionByVarName(slot);
		TargetGoal goal = (TargetGoal)mission.goals[0];
		List<string> events = TestScene.Record(StarEvent.COMPLETED);

		// One short of the target, finishing the mission does nothing: no event is raised and the
		// slot still holds the same mission.
		Vars.AddToVar<float>(goal.varName, goal.target - 1);
		MissionManager.Instance.FinishMission(mission);
		Assert.Empty(events);
		Assert.Same(mission, MissionManager.Instance.GetMissionByVarName(slot));

		// The last unit reaches the target, so the mission var becomes COMPLETED and the completed
		// event is raised once.
		Vars.AddToVar<float>(goal.varName, 1);
		Assert.Single(events);
		Assert.Equal(MissionManager.COMPLETED, Vars.GetVar<int>(mission.id));
		// The statistics count every completed mission.
		Assert.Equal(1, Vars.GetVar<int>(StringTable.QV()));

		// Finishing a completed mission marks it FINISHED, counts it, and fills its slot with
		// another mission.
		MissionManager.Instance.FinishMission(mission);
		Assert.Equal(1, MissionManager.Instance.finishedMissionCount);
		Assert.Equal(MissionManager.FINISHED, Vars.GetVar<int>(mission.id));
		Mission next = MissionManager.Instance.GetMissionByVarName(slot);
		Assert.NotNull(next);
		Assert.NotSame(mission, next);
	}

	[Fact]
	public void MissionIsBoughtForItsPriceAndNotWithTooFewCoins()
	{
		TestGame.Start();
		string slot = StringTable.fp() + Constants.kMissionTwoVarName;
		Mission mission = MissionManager.Instance.GetMissionByVarName(slot);
		MissionUnlockShopItem item = new MissionUnlockShopItem(slot);
		// The price is the mission's value times 5000, so a value of 2 would cost 10000.
		int price = mission.missionValue * 5000;
		Assert.Equal(price, item.GetPrice());

		Vars.SetVar<int>(StringTable.varCoins(), price - 1);
		// One coin short, the buy is refused: the coins stay the same and the slot keeps its
		// mission.
		item.Buy();
		Assert.Equal(price - 1, Vars.GetVar<int>(StringTable.varCoins()));
		Assert.Same(mission, MissionManager.Instance.GetMissionByVarName(slot));

		Vars.SetVar<int>(StringTable.varCoins(), price + 10);
		// With 10 coins over the price, the buy leaves 10. It finishes the mission, so its slot
		// takes a new one.
		item.Buy();
		Assert.Equal(10, Vars.GetVar<int>(StringTable.varCoins()));
		Assert.Equal(MissionManager.FINISHED, Vars.GetVar<int>(mission.id));
		Assert.NotSame(mission, MissionManager.Instance.GetMissionByVarName(slot));
	}
}
