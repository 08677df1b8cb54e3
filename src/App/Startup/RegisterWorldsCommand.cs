/*
 * Registers six worlds with WorldManager as a chain, where each world after the first gets a
 * RequireWorld requirement on the previous one. The first five worlds have two levels each, and
 * the sixth has no level list. Finally it builds a menu group for the sixth world with a
 * leaderboard item and registers it with WorldManager under that world's id, not with MenuManager.
 */
using System.Collections.Generic;

using App.Levels;
using Conditions;
using GameData;
using Strings;

namespace App.Startup {

    public class RegisterWorldsCommand : StartupTask {
        public override void Execute() {
            WorldManager worldManager = Singleton<WorldManager>.Instance;

            List<Level> firstLevels = new List<Level>();
            firstLevels.Add(new Level(StringTable.StringAt1843(), 5, 2500, null));
            firstLevels.Add(new Level(StringTable.StringAt1844(), 5, 5000, null));
            // The first world passes null requirements, so nothing gates it. These six world ids
            // are the base ids the leaderboard commands combine with worldHeightLeaderboardBaseId.
            worldManager.RegisterWorld(new World(StringTable.StringAt603(), StringTable.StringAt853(), firstLevels, null, 1.5f, 1.5f, 26, 6, 9, 0));

            List<Level> secondLevels = new List<Level>();
            secondLevels.Add(new Level(StringTable.StringAt1845(), 7, 4000, null));
            secondLevels.Add(new Level(StringTable.StringAt1846(), 5, 7500, null));
            worldManager.RegisterWorld(new World(StringTable.StringAt605(), StringTable.StringAt855(), secondLevels, RequireWorld(StringTable.StringAt603()), 2f, 1.5f, 19, 12, 15, 0));

            List<Level> thirdLevels = new List<Level>();
            thirdLevels.Add(new Level(StringTable.StringAt1847(), 9, 6000, null));
            thirdLevels.Add(new Level(StringTable.StringAt1848(), 5, 10000, null));
            worldManager.RegisterWorld(new World(StringTable.StringAt607(), StringTable.StringAt856(), thirdLevels, RequireWorld(StringTable.StringAt605()), 2f, 1.5f, 19, 10, 12, 0));

            List<Level> fourthLevels = new List<Level>();
            fourthLevels.Add(new Level(StringTable.StringAt1849(), 9, 8500, null));
            fourthLevels.Add(new Level(StringTable.StringAt1850(), 5, 12500, null));
            worldManager.RegisterWorld(new World(StringTable.StringAt609(), StringTable.StringAt858(), fourthLevels, RequireWorld(StringTable.StringAt607()), 2.5f, 1.5f, 19, 8, 10, 0));

            List<Level> fifthLevels = new List<Level>();
            fifthLevels.Add(new Level(StringTable.StringAt1851(), 10, 15000, null));
            fifthLevels.Add(new Level(StringTable.StringAt1852(), 5, 25000, null));
            worldManager.RegisterWorld(new World(StringTable.StringAt611(), StringTable.StringAt854(), fifthLevels, RequireWorld(StringTable.StringAt609()), 2.5f, 1.5f, 16, 6, 9, 2));

            // This world passes null instead of a level list and requires the fifth world.
            worldManager.RegisterWorld(new World(StringTable.StringAt852(), StringTable.StringAt857(), null, RequireWorld(StringTable.StringAt611()), 2.5f, 1.5f, 19, 6, 9, 0));

            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1727(), -1);
            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt852(), StringTable.StringAt1044()));
            menuGroup.AddMenuItem(new MenuItem(StringTable.StringAt1074()));
            menuGroup.AddMenuItem(new WorldLeaderboard(StringTable.StringAt852(), SettingsManager.Instance.worldHeightLeaderboardBaseId, StringTable.StringAt1070()));
            menuGroup.AddMenuItem(new MenuItem(StringTable.StringAt1072()));
            // The WorldLeaderboard item above takes worldHeightLeaderboardBaseId, the same suffix
            // the leaderboard commands append to the world id.
            worldManager.RegisterMenuGroup(StringTable.StringAt852(), menuGroup);
        }

        /// <summary>
        /// Returns a one-element array holding a free UnlockRequirement that compares the given
        /// world's value against 1 with greater-than-or-equal.
        /// </summary>
        private static ProgressTarget[] RequireWorld(string worldId) {
            return new ProgressTarget[] {
                new UnlockRequirement(worldId, 1f, ComparisonOp.GREATER_THAN_OR_EQUAL, false, null, CostType.FREE)
            };
        }
    }
}
