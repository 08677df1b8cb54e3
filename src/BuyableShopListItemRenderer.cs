using App.Definitions;

/// <summary>
/// A shop list entry that can be bought with coins. Buying without enough coins opens the
/// insufficient-coins popup instead and takes nothing.
/// </summary>
public class BuyableShopListItemRenderer : ShopListItemRenderer
{
	public BuyableShopListItemRenderer() : base() { }

	public virtual void BuyItem()
	{
		// Not for sale (price 0 or less, or already bought) or locked: nothing to buy.
		if (!buyableItem.availableToBuy || buyableItem.locked)
			return;

		if (buyableItem.buyable)
		{
			buyableItem.Buy();
		}
		else
		{
			Singleton<PopupManager>.Instance.openPopup(UiEventNames.INSUFFICIENT_COINS, false);
		}
	}

	protected override void _HandleVarChange(EventData args)
	{
		_UpdateFlags();
		_OnUpdated();
	}

	private BuyableShopItem buyableItem
	{
		get { return _menuItem as BuyableShopItem; }
	}
}
