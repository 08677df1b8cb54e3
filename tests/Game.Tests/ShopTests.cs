/*
 * Tests buying in the coin shop through the list-entry renderers that a button press reaches. The
 * first test buys an upgrade level by level until it is maxed out. The second test buys an outfit,
 * a house and a wand, and checks that each is chosen. Each test starts the game fresh, finds its
 * items by var name with Item, and builds an entry with ItemRenderer. It then calls BuyItem and
 * checks the coin var, the item's own var and the managers' selections. The wardrobe test restarts
 * on the same save folder to show that the chosen outfit was stored.
 */
using System.Collections.Generic;
using App.Definitions;
using Conditions;
using G;
using GameData;
using Shop;
using Strings;
using UnityEngine;
using Xunit;

// Coin shop, wardrobe, houses and wands.
public class ShopTests
{
	static VarManager Vars { get { return VarManager.Instance; } }

	static int Coins { get { return Vars.GetVar<int>(StringTable.varCoins()); } }

	/// <summary>
	/// Returns the first entry that is a T and has the given var name, or null when none matches.
	/// Entries of other types are skipped rather than cast, so a menu that mixes item kinds can be
	/// searched.
	/// </summary>
	static T Item<T>(System.Collections.IEnumerable items, string varName) where T : ShopItem
	{
		foreach (object item in items) {
			if (item is T && ((T)item).varName == varName) {
				return (T)item;
			}
		}
		return null;
	}

	// A shop list entry as its prefab holds it: button, content with icon and equipped mark,
	// selection graphic and an upgrade level.
	static T ItemRenderer<T>(MenuItem item) where T : MenuItemRenderer
	{
		// The children are made before T is added, and T is added last. StandIn.Step then runs a
		// frame after Init, so the entry has started by the time the caller presses buy.
		GameObject entry = new GameObject("entry");
		TestScene.Child(entry, Constants.NAME_BUTTON);
		GameObject content = TestScene.Child(entry, Constants.NAME_CONTENT);
		TestScene.Child(content, Constants.NAME_ICON);
		TestScene.Child(content, Constants.NAME_EQUIPPED);
		TestScene.Child(entry, Constants.NAME_SELECT_GRAPHIC);
		GameObject level = TestScene.Child(entry, "level1");
		TestScene.Child(level, "on");
		TestScene.Child(level, "off");
		level.AddComponent<UpgradeLevel>();
		entry.AddComponent<UIDelegateButton>();
		T renderer = entry.AddComponent<T>();
		renderer.Init(item);
		StandIn.Step();
		return renderer;
	}

	[Fact]
	public void UpgradeIsBoughtWithCoinsRaisesItsLevelAndPriceAndIsRefusedWithTooFew()
	{
		TestGame.Start();
		MenuGroup upgrades = MenuManager.Instance.GetMenuByName(StringTable.StringAt1721());
		UpgradableShopItem item = Item<UpgradableShopItem>(upgrades.menuItems, StringTable.StringAt1576());
		BuyableShopListItemRenderer renderer = ItemRenderer<BuyableShopListItemRenderer>(item);
		List<string> events = TestScene.Record(GameEvent.POWERUP_UPGRADED, ShopEvent.PURCHASE);

		// With 5500 coins and a first level costing 1000, the buy leaves 4500 and sets the level
		// var to 1. It records the 1000 as spent and raises the next price to 5000. The purchase
		// event comes before the upgrade event.
		Vars.SetVar<int>(StringTable.varCoins(), 5500);
		renderer.BuyItem();
		Assert.Equal(4500, Coins);
		Assert.Equal(1, Vars.GetVar<int>(item.varName));
		Assert.Equal(1000, Vars.GetVar<int>(StringTable.varSpentPickUps()));
		Assert.Equal(new[] { ShopEvent.PURCHASE, GameEvent.POWERUP_UPGRADED }, events);
		Assert.Equal(5000, item.GetPrice());

		// Too few coins: the not-enough-coins popup is asked for (UiEventNames.INSUFFICIENT_COINS is
		// none of the names PopupSetup registers that the code shows) and nothing is taken.
		renderer.BuyItem();
		// The second buy was refused because 4500 is below the price of 5000.
		Assert.Equal(4500, Coins);
		Assert.Equal(1, Vars.GetVar<int>(item.varName));

		// From 20000, level 2 costs 5000 and level 3 costs the remaining 10000, which leaves 5000.
		// At level 3 the item is maxed out, so a further buy changes neither the coins nor the
		// level.
		Vars.SetVar<int>(StringTable.varCoins(), 20000);
		renderer.BuyItem();
		renderer.BuyItem();
		Assert.True(item.maxedOut);
		Assert.Equal(5000, Coins);
		renderer.BuyItem();
		Assert.Equal(5000, Coins);
		Assert.Equal(3, Vars.GetVar<int>(item.varName));
	}

	[Fact]
	public void OutfitHouseAndWandAreBoughtAndChosenTheWizardsLookChangesAndTheOutfitIsKeptAcrossARestart()
	{
		string folder = TestGame.NewDataFolder();
		TestGame.Start(folder);
		// The wizard as the scene holds it, and the new outfit's and wand's animations.
		GameObject wizard = new GameObject("wizard");
		Dictionary<string, tk2dSpriteAnimator> parts = new Dictionary<string, tk2dSpriteAnimator>();
		foreach (string part in new[] { StringTable.BodyPartName(), StringTable.HatPartName(), StringTable.MaskPartName(), StringTable.StaffPartName() }) {
			parts[part] = TestScene.Child(wizard, part).AddComponent<tk2dSpriteAnimator>();
			parts[part].Library = new GameObject("library").AddComponent<tk2dSpriteAnimation>();
		}
		OutfitData outfit = Item<OutfitData>(WardrobeManager.Instance.outfits, StringTable.rf());
		StaffData wand = Item<StaffData>((System.Collections.IEnumerable)StaffManager.Instance.staffGroups[StringTable.Qf()], StringTable.Qm());
		// The new outfit's and wand's animations are registered under the item var name plus the
		// animation suffix, so the wizard's parts can swap libraries once the items are chosen.
		ResourceManager.Instance.RegisterResource(outfit.varName + StringTable.AnimationSuffix(), "outfit");
		ResourceManager.Instance.RegisterResource(wand.varName + StringTable.AnimationSuffix(), "wand");
		wizard.AddComponent<CharacterWardrobe>();
		wizard.AddComponent<CharacterStaff>();
		// Runs a frame so the wardrobe and staff components start before the body and staff
		// libraries are captured for comparison.
		StandIn.Step();
		tk2dSpriteAnimation body = parts[StringTable.BodyPartName()].Library;
		tk2dSpriteAnimation staff = parts[StringTable.StaffPartName()].Library;
		OutfitData before = WardrobeManager.Instance.selectedOutfit;
		Assert.NotSame(outfit, before);

		// The coins set equal the three prices together, and the check for zero coins afterwards
		// shows each item was paid in full.
		Vars.SetVar<int>(StringTable.varCoins(), 2500 + 15000 + 48000);
		ItemRenderer<SelectableShopListItemRenderer>(outfit).BuyItem();
		HouseSelectionItem house = Item<HouseSelectionItem>(HouseManager.Instance.houses, StringTable.IL());
		ItemRenderer<SelectableShopListItemRenderer>(house).BuyItem();
		ItemRenderer<SelectableShopListItemRenderer>(wand).BuyItem();

		Assert.Equal(0, Coins);
		Assert.True(outfit.bought && house.bought && wand.bought);
		Assert.Same(outfit, WardrobeManager.Instance.selectedOutfit);
		Assert.True(outfit.equipped);
		// Choosing the bought outfit takes the equipped mark off the outfit chosen before.
		Assert.False(before.equipped);
		Assert.Same(house, HouseManager.Instance.selectedHouse);
		Assert.Same(wand, StaffManager.Instance.selectedStaff);
		Assert.NotSame(body, parts[StringTable.BodyPartName()].Library);
		Assert.True(parts[StringTable.BodyPartName()].gameObject.activeSelf);
		Assert.NotSame(staff, parts[StringTable.StaffPartName()].Library);

		// A round's end saves the game.
		RewardAndItemTests.PlayTaskRound();
		TestGame.Start(folder);
		// Compared by var name rather than by reference, because the game is started anew on the
		// saved folder.
		Assert.Equal(outfit.varName, WardrobeManager.Instance.selectedOutfit.varName);
	}
}
