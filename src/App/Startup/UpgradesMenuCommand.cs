/*
 * Registers a menu group with two sections of UpgradableShopItem entries. Each entry gets an
 * increasing int array, an optional condition list and a trailing text.
 */
using System.Collections.Generic;

using Conditions;
using Strings;

namespace App.Startup {

    public class UpgradesMenuCommand : StartupTask {
        public override void Execute() {
            MenuGroup menuGroup = new MenuGroup(StringTable.StringAt1721(), -1);

            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1864(), StringTable.StringAt1040()));

            List<ProgressTarget> firstUpgradeConditions = new List<ProgressTarget>();
            // Only the first item has a condition: a FlagCondition that requires flag StringAt1750
            // to equal true. Its array has six entries, while every other item's has three.
            firstUpgradeConditions.Add(new FlagCondition(StringTable.StringAt1750(), true, ComparisonOp.EQUAL, null));
            menuGroup.AddMenuItem(new UpgradableShopItem(StringTable.StringAt1034(), new int[] { 1000, 2500, 5000, 10000, 15000, 20000 }, firstUpgradeConditions, StringTable.StringAt1034()));
            // Items without conditions pass null. This item and all those below end with
            // StringAt1032, while the first ends with StringAt1034.
            menuGroup.AddMenuItem(new UpgradableShopItem(StringTable.StringAt1576(), new int[] { 1000, 5000, 10000 }, null, StringTable.StringAt1032()));

            menuGroup.AddMenuItem(new MenuButtonItem(StringTable.StringAt1865(), StringTable.StringAt1050()));
            menuGroup.AddMenuItem(new UpgradableShopItem(StringTable.StringAt630(), new int[] { 1750, 4500, 10000 }, null, StringTable.StringAt1032()));
            menuGroup.AddMenuItem(new UpgradableShopItem(StringTable.StringAt628(), new int[] { 2000, 5500, 12500 }, null, StringTable.StringAt1032()));
            menuGroup.AddMenuItem(new UpgradableShopItem(StringTable.StringAt629(), new int[] { 2200, 6500, 15000 }, null, StringTable.StringAt1032()));
            menuGroup.AddMenuItem(new UpgradableShopItem(StringTable.StringAt631(), new int[] { 2500, 7500, 16500 }, null, StringTable.StringAt1032()));

            Singleton<MenuManager>.Instance.AddMenuGroup(menuGroup);
        }
    }
}
