using System;
using System.Collections.Generic;
using Authentication;
using App.Definitions;
using Shop;
using UnityEngine;
using Xunit;

// J30 figure shop, J31 in-app purchase and restore, J32 remove-ads: the billing stand-ins answer unpaid unless the test sets a product paid.
public class PurchaseTests : IDisposable
{
	public void Dispose()
	{
		GoogleIAB.TestReset();
		StoreKit.TestReset();
	}

	static List<string> Heard(params string[] eventNames)
	{
		List<string> heard = new List<string>();
		foreach (string name in eventNames)
			EventManager.Instance.AddEventListener(name, e => heard.Add(e.type));
		return heard;
	}

	// The no-ad entry as its prefab held it (a buy button with a price label), clicked.
	static void ClickBuyNoAds()
	{
		GameObject entry = new GameObject("NoAdItemShopRenderer");
		GameObject buy = new GameObject(Constants.NAME_PURCHASE);
		buy.AddComponent<UIButton>();
		buy.transform.parent = entry.transform;
		new GameObject(Constants.NAME_PURCHASE_PRICE).AddComponent<UILabel>().transform.parent = buy.transform;
		entry.AddComponent<InAppPurchaseShopItemRenderer>().Init(InAppPurchaseManager.Instance.GetInAppPurchaseByProductId(Definitions.HAS_NO_AD));
		StandIn.Step();
		StandIn.Click(Constants.NAME_PURCHASE);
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
		List<string> heard = Heard(StoreEvent.PURCHASE_FAILED, StoreEvent.PURCHASE_SUCCESS, ShopEvent.PURCHASE);
		ClickBuyNoAds();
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
		TestGame.Start();
		Assert.True(NoAds);
	}

	[Fact]
	public void RestoreUndoesAProductTheStoreDoesNotOwn()
	{
		TestGame.Start();
		VarManager.Instance.SetVar(Definitions.HAS_NO_AD, true);
		List<string> heard = Heard(StoreEvent.RESTORE_PURCHASES_SUCCESS);
		EventManager.Instance.DispatchEvent(new GameEvent(GameEvent.RESTORE_PURCHASES));
		StandIn.Step(2);
		Assert.Single(heard);
		Assert.False(NoAds);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void RemoveAdsPurchaseStopsTheShopBanner(bool paid)
	{
		TestGame.Start();
		if (paid)
			GoogleIAB.TestSetPaid(Definitions.HAS_NO_AD);
		ClickBuyNoAds();
		List<string> printed = new List<string>();
		StandIn.Output += printed.Add;
		try
		{
			new GameObject("ShopPopup").AddComponent<ShopPopup>().HandlePopupOpened();
		}
		finally
		{
			StandIn.Output -= printed.Add;
		}
		Assert.Equal(!paid, printed.Contains("AdManager: banner shown"));
	}

	static string Bought(string item)
	{
		string answer = null;
		GameDataManager.buyGoods(item, data => answer = (string)data, item);
		StandIn.Step();
		return answer;
	}

	[Fact]
	public void FigureIsBoughtWithRealMoneyOnlyWhenTheStorePays()
	{
		TestGame.Start();
		Assert.Null(Bought(Constants.FIGURE_ITEM_001));
		Assert.Equal(0, VarManager.Instance.GetVar<int>(Constants.FIGURE_ITEM_001));
		StoreKit.TestSetPaid(Constants.StoreItemID.FIGURE_ITEM_001);
		Assert.Equal(Constants.FIGURE_ITEM_001, Bought(Constants.FIGURE_ITEM_001));
		Assert.Equal(1, VarManager.Instance.GetVar<int>(Constants.FIGURE_ITEM_001));
	}

	[Fact]
	public void ForbiddenPurchaseBlocksEvenAPaidFigure()
	{
		TestGame.Start();
		StoreKit.TestSetPaid(Constants.StoreItemID.FIGURE_ITEM_002);
		CheatingManager.Instance.forbiddenPurchase = true;
		Assert.Null(Bought(Constants.FIGURE_ITEM_002));
		Assert.Equal(0, VarManager.Instance.GetVar<int>(Constants.FIGURE_ITEM_002));
	}

	[Fact]
	public void StoreRequestForAProductItDoesNotSellFailsBackToTheBuyer()
	{
		TestGame.Start();
		ItemMgr.Instance.Init();
		Assert.Equal("", Bought(AppKeyConstant.EQUIPMENT_DIAMOND));
	}
}
