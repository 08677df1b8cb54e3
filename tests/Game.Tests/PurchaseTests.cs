/*
 * Covers buying through the shop, restoring purchases and removing ads. The billing classes refuse
 * every product unless a test marks it paid, and Dispose resets that state after each test. Tests
 * either click a hand-built shop entry or call GameDataManager.buyGoods directly, then check the
 * saved variables, the store events and the printed ad lines.
 */
using System;
using System.Collections.Generic;
using Authentication;
using App.Definitions;
using Shop;
using UnityEngine;
using Xunit;

// Figure shop, in-app purchase and restore, remove-ads: the billing stand-ins answer unpaid unless the test sets a product paid.
public class PurchaseTests : IDisposable
{
	/// <summary>
	/// This reset keeps a product marked paid in one test from being paid in the next.
	/// </summary>
	public void Dispose()
	{
		GoogleIAB.TestReset();
		StoreKit.TestReset();
	}

	// The no-ad entry as its prefab held it (a buy button with a price label), clicked.
	static void ClickBuyNoAds()
	{
		GameObject entry = new GameObject("NoAdItemShopRenderer");
		GameObject buy = new GameObject(Constants.NAME_PURCHASE);
		buy.AddComponent<UIButton>();
		buy.transform.parent = entry.transform;
		new GameObject(Constants.NAME_PURCHASE_PRICE).AddComponent<UILabel>().transform.parent = buy.transform;
		// The entry is bound to the purchase whose product id is HAS_NO_AD, the same key that
		// NoAds reads as a variable.
		entry.AddComponent<InAppPurchaseShopItemRenderer>().Init(InAppPurchaseManager.Instance.GetInAppPurchaseByProductId(Definitions.HAS_NO_AD));
		StandIn.Step();
		StandIn.Click(Constants.NAME_PURCHASE);
		// Two frames give the purchase result time to arrive and be delivered.
		StandIn.Step(2);
	}

	static bool NoAds
	{
		get { return VarManager.Instance.GetVar<bool>(Definitions.HAS_NO_AD); }
	}

	[Fact]
	public void UnpaidPurchaseIsRefusedAndGivesNothing()
	{
		TestGame.Start();
		List<string> heard = TestScene.Record(StoreEvent.PURCHASE_FAILED, StoreEvent.PURCHASE_SUCCESS, ShopEvent.PURCHASE);
		ClickBuyNoAds();
		// Only the failure is heard, with no success and no shop purchase event.
		Assert.Equal(new[] { StoreEvent.PURCHASE_FAILED }, heard);
		Assert.False(NoAds);
		Assert.False(VarManager.Instance.GetVar<bool>(Constant.ADS_REMOVED_VAR_NAME));
	}

	[Fact]
	public void PaidPurchaseIsDeliveredAndANewInstallGetsItBackFromTheStore()
	{
		TestGame.Start();
		GoogleIAB.TestSetPaid(Definitions.HAS_NO_AD);
		ClickBuyNoAds();
		Assert.True(NoAds);
		// Started again, the game should get the flag back from the product still marked paid.
		TestGame.Start();
		Assert.True(NoAds);
	}

	[Fact]
	public void RestoreUndoesAProductTheStoreDoesNotOwn()
	{
		TestGame.Start();
		// The flag is set locally while the store does not hold the product, so the restore clears
		// it.
		VarManager.Instance.SetVar(Definitions.HAS_NO_AD, true);
		List<string> heard = TestScene.Record(StoreEvent.RESTORE_PURCHASES_SUCCESS);
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.RESTORE_PURCHASES));
		StandIn.Step(2);
		Assert.Single(heard);
		Assert.False(NoAds);
	}

	[Fact]
	public void RemoveAdsPurchaseStopsTheShopBanner()
	{
		TestGame.Start();
		List<string> printed = new List<string>();
		StandIn.Output += printed.Add;
		// The finally block removes the listener even when an assertion throws.
		try
		{
			ShopPopup shop = new GameObject("ShopPopup").AddComponent<ShopPopup>();
			shop.HandlePopupOpened();
			Assert.Contains("AdManager: banner shown", printed);
			GoogleIAB.TestSetPaid(Definitions.HAS_NO_AD);
			ClickBuyNoAds();
			// Clearing the lines here means the check below sees only what the second open
			// printed.
			printed.Clear();
			shop.HandlePopupOpened();
			Assert.DoesNotContain("AdManager: banner shown", printed);
		}
		finally
		{
			StandIn.Output -= printed.Add;
		}
	}

	/// <summary>
	/// Returns whatever the callback received within one frame, or null if it gave null or was not
	/// called.
	/// </summary>
	static string Bought(string item)
	{
		string answer = null;
		GameDataManager.buyGoods(item, data => answer = (string)data, item);
		StandIn.Step();
		return answer;
	}

	// FigureShopPanel's real-money path (its panel's paths are hidden strings): unpaid, paid and kept after
	// a restart, then a paid one while purchases are forbidden.
	[Fact]
	public void FigureIsBoughtWithRealMoneyOnlyWhenTheStorePaysAndPurchasesAreAllowed()
	{
		// Reusing one data folder lets the second Start load the count bought before it.
		string folder = TestGame.NewDataFolder();
		TestGame.Start(folder);
		Assert.Null(Bought(Constants.FIGURE_ITEM_001));
		Assert.Equal(0, VarManager.Instance.GetVar<int>(Constants.FIGURE_ITEM_001));
		StoreKit.TestSetPaid(Constants.StoreItemID.FIGURE_ITEM_001);
		Assert.Equal(Constants.FIGURE_ITEM_001, Bought(Constants.FIGURE_ITEM_001));
		Assert.Equal(1, VarManager.Instance.GetVar<int>(Constants.FIGURE_ITEM_001));
		TestGame.Start(folder);
		Assert.Equal(1, VarManager.Instance.GetVar<int>(Constants.FIGURE_ITEM_001));

		StoreKit.TestSetPaid(Constants.StoreItemID.FIGURE_ITEM_002);
		// With purchases forbidden, a product the store would pay for is still not granted.
		CheatingManager.Instance.forbiddenPurchase = true;
		Assert.Null(Bought(Constants.FIGURE_ITEM_002));
		Assert.Equal(0, VarManager.Instance.GetVar<int>(Constants.FIGURE_ITEM_002));
	}
}
