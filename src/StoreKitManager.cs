using UnityEngine;
using System.Collections.Generic;
using Shop;

public class StoreKitManager : Singleton<StoreKitManager> {
	#region Product ID's
	const string PRODUCTID_ItemDoubleCoin = "ItemDoubleCoin";
	#endregion
	

	#region Event Handlers

	/*
	Raised as response to a product data request with a String containing the product ID and the locale-specific price for a valid product identifier in the input request.	
	Parameter list
		productId - The product identifier for this product.
		price - The locale-specific price for this product.
	 */
	void requestProductDataPriceReceivedEvent(string result)
	{

		NELogger.Log (Constants.PRODUCT_ID_PRICE_RECEIVED + result);

	}

	/*
	Raised as response to a product data request with a String containing the valid product ID, the locale-specific price, and the description and title for each product identifier in the input requested.
	Parameter list
		priceData -  A string containing the valid product ID, the locale-specific price, and the description and title for each product identifier in the input request.
	 */
	void requestProductDataPriceReceivedEventTruncated(string result)
	{
		NELogger.Log (Constants.AND_TITLE_PRICE + result);
	}
	
	/*
	Raised when restoring transactions successfully finished.
	Parameter list
		stringParameter - A text string sent with the event.
	 */
	void restoreCompletedTransactionsFinishedEvent(string result)
	{
		NELogger.Log (Constants.NO_I_APP_RESTORE_TRANSACTION + result);
	}

	/*
	Raised when the purchase of an item gets canceled by the player.
	Parameter list
		stringParameter - A text string sent with the event.
	 */
	void productPurchaseGetCanceledEvent(string result)
	{
		NELogger.Log(Constants.NO_I_APP_PURCHADE_CANCEL + result);
	}

	/*
	Raised when the purchase of an item fails for some reason, such as the payment transaction is invalid, or the download of the corresponding file failed due to network or service errors.
	Parameter list
		stringParameter – A text string representing there purchasing error.
	d*/
	void purchaseProductFailedEvent(string result)
	{
		NELogger.Log(Constants.NO_I_APP_PURCHADE_FILED + result );
	}

	/*
	Raised when purchasing a product has been completed. This notifies success or failure after verifying the validity of the purchased product. For those items, which are failed the validity of the purchase depends on the implementation of server/product, the user C# code send the notification via server so that the plugin receive the signal from the server and raising this event.
	Parameter list
		stringParameter- verification result
	 */
	void verificationOfPurchaseResultReceivedEvent(string result)
	{
		NELogger.Log (Constants.IN_APP_VERIFYCATION_OF_PURCHASE + result );
	}
	#endregion
    public delegate void PurchaseHandler(string productID);
    public event PurchaseHandler OnPurchaseCallback;

    #region private members
    /// <summary>
    /// Maps game item names to store product ids. Purchase results are matched back through the
    /// values.
    /// </summary>
    private Dictionary<string, string> iAPMap;

    /// <summary>
    /// Keyed by store product id. Only these products trigger the rating prompt, with the value
    /// passed along.
    /// </summary>
    private Dictionary<string, int> iAPGemPlusMap;

    private string orderingItem;
    #endregion
    #region unity methods

    void Awake()
    {
        iAPMap = new Dictionary<string, string>() {
			{ Constants.ITEM_PACK_001,Constants.StoreItemID.ITEM_PACK_001 },
			{ Constants.BUNDLE_ONE_001,Constants.StoreItemID.BUNDLE_ONE_001 },
			
			{ Constants.ITEM_UNDO_DISCOUNT_001,Constants.StoreItemID.ITEM_UNDO_DISCOUNT_001 },
			{ Constants.ITEM_DOUBLE_COIN_DISCOUNT_001,Constants.StoreItemID.ITEM_DOUBLE_COIN_DISCOUNT_001 },
			{ Constants.ITEM_PACK_DISCOUNT_001,Constants.StoreItemID.ITEM_PACK_DISCOUNT_001 },
			{ Constants.ITEM_SKIP_DISCOUNT_001,Constants.StoreItemID.ITEM_SKIP_DISCOUNT_001 },
			{ Constants.ITEM_DOUBLE_COIN_PACK_DISCOUNT_001,Constants.StoreItemID.ITEM_DOUBLE_COIN_PACK_DISCOUNT_001 },
			
			{ Constants.ITEM_DOUBLE_COIN_001,Constants.StoreItemID.ITEM_DOUBLE_COIN_001 },
			{ Constants.BUNDLE_TWO_001, Constants.StoreItemID.BUNDLE_TWO_001 },
			
			{ Constants.SKIN_ITEM_LAMP001,Constants.StoreItemID.SKIN_ITEM_LAMP001 },
			{ Constants.SKIN_ITEM_STATUES001,Constants.StoreItemID.SKIN_ITEM_STATUES001 },
			{ Constants.SKIN_ITEM_TORCH001,Constants.StoreItemID.SKIN_ITEM_TORCH001 },
			{ Constants.SKIN_ITEM_JEWELRY_STAND001,Constants.StoreItemID.SKIN_ITEM_JEWELRY_STAND001 }, 
			{ Constants.SKIN_ITEM_TOWER001, Constants.StoreItemID.SKIN_ITEM_TOWER001 }, 
			
			//Figure
			{ Constants.FIGURE_ITEM_001,Constants.StoreItemID.FIGURE_ITEM_001 },
			{ Constants.FIGURE_ITEM_002,Constants.StoreItemID.FIGURE_ITEM_002 },
			{ Constants.FIGURE_ITEM_003,Constants.StoreItemID.FIGURE_ITEM_003 },
			{ Constants.FIGURE_ITEM_004,Constants.StoreItemID.FIGURE_ITEM_004 },  	
		};
        iAPGemPlusMap = new Dictionary<string, int>() {  			
			{  Constants.StoreItemID.ITEM_PACK_001,50},
			{  Constants.StoreItemID.BUNDLE_ONE_001,50 },

			//Figure
			{  Constants.StoreItemID.FIGURE_ITEM_001,10 },	
			{  Constants.StoreItemID.FIGURE_ITEM_002,10 },	
			{  Constants.StoreItemID.FIGURE_ITEM_003,10 },	
			{  Constants.StoreItemID.FIGURE_ITEM_004,10 },	 			
		};
    }

    

    void Start()
	{
		StoreKit.requestProductData(Constants.ITEM_PACK_001);
    }
    #endregion

    #region public methods
    public void purchaseProduct(string productID)
    {
		// A blocked purchase returns without any callback or record.
		if(CheatingManager.Instance.forbiddenPurchase){
			return;
		}
		
		// Set before validation so the failure handlers can record which item was requested.
		orderingItem = productID;
        if (StoreKit.canMakePayments() && iAPMap.ContainsKey(productID))
        {
			StoreKit.purchaseProduct(iAPMap[productID], 1);
		}
        else
        {
			if(!StoreKit.canMakePayments()){
				productPurchaseRequestFailedEvent(Constants.IN_APP_ERROR_CHECK_CONN);
			} else if( !iAPMap.ContainsKey(productID) ){
				productPurchaseRequestFailedEvent(Constants.IN_APP_ID_NOT_FOUND);
			}
        }
    }

    public void purchaseResume()
	{
		if(CheatingManager.Instance.forbiddenPurchase){
			return;
		}
		
		if (StoreKit.canMakePayments()) {
			StoreKit.restoreCompletedTransactions ();
		} else {
			productPurchaseRequestFailedEvent(Constants.IN_APP_ERROR_CHECK_CONN);
		}
    }
    #endregion

	#region private method

	private void logItemDeliveredEvent()
	{
		NELogger.Log (Constants.NO_I_APP_PURCHADE_SUCCEEDED);
		purchaseProductSucceededEventNotTruncated(Constants.StoreItemID.ITEM_UNDO_DISCOUNT_001);
	}

	private void purchaseProductSucceededEventNotTruncated(string result)
	{
		// The result is '|'-separated with the store product id first.
		string[] productID = result.Split ('|','|','|');

		// Linear reverse lookup. Only the first matching entry is delivered, and listeners get the
		// game item name.
		foreach (var iapEntry in iAPMap) 
		{
			if(iapEntry.Value.Equals(productID[0]))
			{
				ItemDelivery.DoDeliver (iapEntry.Key);

                if (OnPurchaseCallback != null)
                {
                    OnPurchaseCallback(iapEntry.Key);
                }

                break;
			}
		}
		
		// Runs even when no item matched above.
		if (iAPGemPlusMap.ContainsKey(productID[0]))
		{
			string title = Singleton<LanguageManager>.Instance.GetById(Constants.TEXT_YOU_VE_JUST_PURCHASED);
			string bodyText = Singleton<LanguageManager>.Instance.GetById(Constants.FEEDBACK_BODY_TEXT);
			if(productID[0].Equals(Constants.StoreItemID.ITEM_PACK_001))
			{
				bodyText = Singleton<LanguageManager>.Instance.GetById(Constants.FEEDBACK_BODY_TEXT_EN_LIFE);
			} 
			else if(productID[0].Equals(Constants.StoreItemID.BUNDLE_ONE_001))
			{
				bodyText = Singleton<LanguageManager>.Instance.GetById(Constants.FEEDBACK_BODY_TEXT_EN_LEARN);
			}
			
			Singleton<RatingsManager>.instance.CheckForRating(title, bodyText, iAPGemPlusMap[productID[0]]);
		}
	}
	
	private void logDeliveryFailedEvent(string result)
	{
		NELogger.Log (Constants.NO_I_APP_DELIVERY_FAILED + result);
		NELogger.Log (Constants.ORDERING_ITEM + OnPurchaseCallback);
		ItemDelivery.DoNotDelivery (orderingItem);

        if (OnPurchaseCallback != null)
        {
            // An empty string tells listeners the purchase failed.
            OnPurchaseCallback(string.Empty);
        }
	}

	private void productPurchaseRequestFailedEvent(string result)
	{
		NELogger.Log(Constants.NO_I_APP_PURCHADE_ERROR+result);
		NELogger.Log (Constants.ORDERING_ITEM + OnPurchaseCallback);
		ItemDelivery.DoNotDelivery (orderingItem);

        if (OnPurchaseCallback != null)
        {
            OnPurchaseCallback(string.Empty);
        }
    }

	/// <summary>
	/// Gets the product identifier.
	/// </summary>
	/// <returns>The product identifier.</returns>
	/// <param name="item">Item.</param>
	public string getProductId(string item){
		// Null before Awake has built the map, or for an unknown item.
		if(iAPMap != null && iAPMap.ContainsKey(item)){
			return iAPMap[item];
		}
		return null;
	}
	#endregion
}
