/*
 * Shows an in-app purchase product in the shop and lets the player buy it. _Init finds the
 * purchase container's button and price label, hooks its click, and sends both the data-loaded and
 * data-load-failed events of the purchase manager to one handler that re-runs SetData. SetData
 * puts the store's title and description over the base labels when they are present, then fills
 * the price and button state through _AddPrice. A click listens to ShopEvent.PURCHASE only while a
 * purchase is open: the listener removes itself once a result with this product id arrives, and
 * _Cleanup removes it as well.
 */
using UnityEngine;
using App.Definitions;

// Buyable product from the in-game shop.
public class InAppPurchaseShopItemRenderer : ShopItemRenderer {
    protected UILabel _itemPrice = null;
    protected UIButton _buyButton = null;
    protected UIButtonDelegate _buyButtonDelegate = null;

    protected bool _buyEnabled = false;

	public InAppPurchaseShopItemRenderer() : base() {}

	/// <summary>
	/// This is null when the item is not an InAppPurchaseItem, and the members that use it read it
	/// without checking.
	/// </summary>
	protected InAppPurchaseItem _inAppPurchase
	{
		get { return _menuItem as InAppPurchaseItem; }
	}

    protected override void _Init()
    {
        base._Init();

        // The purchase container must exist; the button, the price label and the click delegate
        // are all taken from it.
        GameObject purchaseContainer = ChildFinder.FindChildByName(gameObject, Constants.NAME_PURCHASE);
        _buyButton = purchaseContainer.GetComponent<UIButton>() as UIButton;
        _itemPrice = ChildFinder.FindInChildrenByName<UILabel>(purchaseContainer, Constants.NAME_PURCHASE_PRICE) as UILabel;
        
        // Add event delegates.
        _buyButtonDelegate = purchaseContainer.AddComponent<UIButtonDelegate>();
        _buyButtonDelegate.OnClickEvent += _HandleBuyClick;

		// Add event listeners.
		Singleton<EventManager>.Instance.AddEventListener(InAppPurchaseManager.DATA_LOADED, _HandleDataLoaded);
		// Success and failure go to the same handler, so the price area is rebuilt either way and
		// shows the error text when the data did not load.
		Singleton<EventManager>.Instance.AddEventListener(InAppPurchaseManager.DATA_LOAD_FAILED, _HandleDataLoaded);

    }

	protected override void _Cleanup()
	{
		base._Cleanup();

        if (_buyButtonDelegate != null)
            _buyButtonDelegate.OnClickEvent -= _HandleBuyClick;

		if (Singleton<EventManager>.exists)
		{
			// Manually remove the purchase result event listener.
			Singleton<EventManager>.Instance.RemoveEventListener(ShopEvent.PURCHASE, _HandlePurchaseResult);

			// Remove data listeners.
			Singleton<EventManager>.Instance.RemoveEventListener(InAppPurchaseManager.DATA_LOADED, _HandleDataLoaded);
			Singleton<EventManager>.Instance.RemoveEventListener(InAppPurchaseManager.DATA_LOAD_FAILED, _HandleDataLoaded);
		}
	}

	public override void SetData(MenuItem menuItemVO)
	{
		base.SetData(menuItemVO);

		// base.SetData has already set localized labels, so an empty store title or description
		// leaves the localized text in place.
		if (itemName != null && !string.IsNullOrEmpty(_inAppPurchase.title))
			itemName.text = _inAppPurchase.title;

		if (itemDescription != null && !string.IsNullOrEmpty(_inAppPurchase.description))
			itemDescription.text = _inAppPurchase.description;

        _AddPrice();
	}

	protected virtual void _PurchaseItem()
	{
		// When the product is not available, a click neither adds the listener nor starts a
		// purchase.
		if (_inAppPurchase.isAvailable)
		{
			// Add purchase event listener.
			Singleton<EventManager>.Instance.AddEventListener(ShopEvent.PURCHASE, _HandlePurchaseResult);

			// Request purchase.
			_inAppPurchase.MakePurchase();
		}
	}

	protected override void _AddIcon() {}

    private void _AddPrice()
    {
        // If purchasing is available and purchase data loaded.
        if (Singleton<InAppPurchaseManager>.Instance.isAvailable && Singleton<InAppPurchaseManager>.Instance.dataLoaded && !string.IsNullOrEmpty(_inAppPurchase.formattedPrice))
        {
            _itemPrice.text = _inAppPurchase.formattedPrice;
        }
        else
        {
            _itemPrice.text = LanguageManager.Gets(Constants.LANG_PRICE_ERROR);
        }

        // The button state depends only on the item's availability and enabled flags, not on
        // whether a price could be shown.
        _buyButton.isEnabled = _inAppPurchase.isAvailable && _inAppPurchase.isEnabled;

        // Position of the price when button is pressble.
        Vector3 postionWithValidButton = new Vector3(0, -4.79f, 0);

        // Position of the price when button is disabled.
        Vector3 postionWithInvalidButton = new Vector3(-3, -1.79f, 0);

        // Moves the label to one of two local positions: (0, -4.79) while the button can be
        // pressed and (-3, -1.79) while it is disabled.
        _itemPrice.transform.localPosition = _buyButton.isEnabled ? postionWithValidButton : postionWithInvalidButton;
    }

    protected override void _HandleVarChange(EventData args)
    {
        _AddPrice();
    }

    // Event handlers.
    private void _HandleBuyClick(EventData args)
    {
        _PurchaseItem();
    }

	// Handle pucrhase result.
	private void _HandlePurchaseResult(EventData data)
	{
		// A payload that is not a string becomes null, and results for other product ids are
		// ignored.
		string purchaseProductId = data.data as string;

		// Is this the product being purchased?
		if (purchaseProductId == _inAppPurchase.productId)
		{
			// Remove purchase event listener.
			Singleton<EventManager>.Instance.RemoveEventListener(ShopEvent.PURCHASE, _HandlePurchaseResult);

			// Update view.
            _AddPrice();
		}
	}

	private void _HandleDataLoaded(EventData data)
	{
		// Re-runs the whole SetData chain, so the base labels, icon and price all reflect the
		// newly loaded store data.
		SetData(_menuItem);
	}
}
