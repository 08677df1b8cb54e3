#if GOOGLE_SERVICE

using UnityEngine;
using System;
using System.Collections.Generic;
using Authentication;
using Commands;

public class InAppBillingIAPManager : MonoBehaviour, IPurchaseService
{
	public string publicKey;

	#region Public Events

	public event Action DataLoaded;
	public event Action DataLoadFailed;

	#endregion


	#region Public Properties

	public bool isAvailable { get { return _isAvailable; } }
	public bool isEnabled { get { return _isAvailable && _isEnabled; } }

	public InAppPurchaseItem[] inAppPurchases
	{
		get { return _inAppPurchases != null ? _inAppPurchases.ToArray() : new InAppPurchaseItem[0]; }
	}

	public bool isLoadingData { get { return _isLoadingData; } }

	#endregion


	#region Private Variables

	private List<InAppPurchaseItem> _inAppPurchases;

	private bool _onCreateFromAwake;
	private bool _isEnabled;
	private bool _isLoadingData;

	private bool _isAvailable;

	#endregion


	#region Public Methods

	public void Initialize()
	{
		if (_isAvailable)
			return;

		DontDestroyOnLoad(this);
		_inAppPurchases = new List<InAppPurchaseItem>();

		GoogleIABManager.billingSupportedEvent += _HandleBillingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += _HandleBillingUnsupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += _HandleQueryInventorySuccess;
		GoogleIABManager.queryInventoryFailedEvent += _HandleQueryInventoryFail;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += _HandlePurchaseCompleteAwaitingVerification;
		GoogleIABManager.purchaseSucceededEvent += _HandlePurchaseSuccess;
		GoogleIABManager.purchaseFailedEvent += _HandlePurchaseFail;
		GoogleIABManager.consumePurchaseSucceededEvent += _HandleConsumePurchaseSuccess;
		GoogleIABManager.consumePurchaseFailedEvent += _HandleConsumePurchaseFail;

		if (String.IsNullOrEmpty(publicKey))
		{
			NELogger.LogError("Please enter your 64-bit login Public Key (found on your publisher page.");
			return;
		}

		GoogleIAB.init(publicKey);
		_isAvailable = true;
	}

	private void OnDestroy()
	{
		GoogleIABManager.billingSupportedEvent -= _HandleBillingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= _HandleBillingUnsupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= _HandleQueryInventorySuccess;
		GoogleIABManager.queryInventoryFailedEvent -= _HandleQueryInventoryFail;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= _HandlePurchaseCompleteAwaitingVerification;
		GoogleIABManager.purchaseSucceededEvent -= _HandlePurchaseSuccess;
		GoogleIABManager.purchaseFailedEvent -= _HandlePurchaseFail;
		GoogleIABManager.consumePurchaseSucceededEvent -= _HandleConsumePurchaseSuccess;
		GoogleIABManager.consumePurchaseFailedEvent -= _HandleConsumePurchaseFail;

		if (_inAppPurchases != null)
		{
			foreach (InAppPurchaseItem thisIAP in _inAppPurchases)
			{
				thisIAP.Purchase -= _ProcessPurchase;
			}
		}
	}

	public void RegisterInAppPurchase(InAppPurchaseItem iap)
	{
		iap.Purchase += _ProcessPurchase;
		_inAppPurchases.Add(iap);
	}

	public void LoadData()
	{
		if (_isLoadingData)
			return;
		if (!_isEnabled)
		{
			_onCreateFromAwake = true;
			return;
		}

		NELogger.Log("Loading Android in app purchase data...");
		_isLoadingData = true;
		List<string> iapProductIds = new List<string>();
		foreach (InAppPurchaseItem thisIAP in _inAppPurchases)
		{
			iapProductIds.Add(thisIAP.productId);
		}

		GoogleIAB.queryInventory(iapProductIds.ToArray());
	}

	public void Purchase(string productId, int count, Action<bool> callback)
	{
		if (!_isEnabled)
			return;

		Singleton<EventManager>.Instance.DispatchEvent(new StoreEvent(StoreEvent.PURCHASE_STARTED));
		(new PurchaseCommand(productId, count, callback)).Execute();
	}

	public void RestorePurchases()
	{
		if (!_isEnabled)
			return;

		Singleton<EventManager>.Instance.DispatchEvent(new StoreEvent(StoreEvent.RESTORE_PURCHASES_STARTED));
		LoadData();
	}

	#endregion


	#region Private Methods

	private InAppPurchaseItem _FindPurchase(string productName)
	{
		foreach (InAppPurchaseItem thisIAP in _inAppPurchases)
		{
			if (thisIAP.productId == productName)
				return thisIAP;
		}

		return null;
	}

	private void _ProcessPurchase(string id)
	{
		this.Purchase(id, 1, null);
	}

	private void _HandleBillingSupportedEvent()
	{
		_isEnabled = true;

		if (_onCreateFromAwake)
		{
			_onCreateFromAwake = false;
			LoadData();
		}
	}

	private void _HandleBillingUnsupportedEvent(string error)
	{
		_isEnabled = false;
		NELogger.Log("Cannot connect to Android Play Store, in app purchases disabled.");
	}

	private void _HandleQueryInventorySuccess(List<GooglePurchase> purchases, List<GoogleSkuInfo> skuInfo)
	{
		foreach (GoogleSkuInfo thisSku in skuInfo)
		{
			NELogger.Log("Found inventory item: " + thisSku.productId + ", " + thisSku.title + ", " + thisSku.price);
			InAppPurchaseItem thisPurchase = _FindPurchase(thisSku.productId);
			if (thisPurchase != null)
			{
				thisPurchase.title = thisSku.title;
				thisPurchase.description = thisSku.description;
				thisPurchase.formattedPrice = thisSku.price;
				thisPurchase.price = thisSku.priceAmountMicros.ToString();
				thisPurchase.currencyCode = thisSku.priceCurrencyCode;
			}
		}

		foreach (InAppPurchaseItem thisIAP in _inAppPurchases)
		{
			bool productIsOwned = false;

			foreach (GooglePurchase thisGooglePurchase in purchases)
			{
				if (thisGooglePurchase.productId == thisIAP.productId)
				{
					_HandlePurchaseSuccess(thisGooglePurchase);

					productIsOwned = true;
					break;
				}
			}

			if (!productIsOwned)
				thisIAP.UndoPurchase();
		}

		Singleton<EventManager>.Instance.DispatchEvent(new StoreEvent(StoreEvent.RESTORE_PURCHASES_SUCCESS));

		_isLoadingData = false;

		if (DataLoaded != null)
			DataLoaded();
	}

	private void _HandleQueryInventoryFail(string error)
	{
		NELogger.Log("Android in app purchase load data failed: " + error);
		_isLoadingData = false;

		if (DataLoadFailed != null)
			DataLoadFailed();
	}

	private void _HandlePurchaseCompleteAwaitingVerification(string signedData, string signature)
	{
	}

	private void _HandlePurchaseSuccess(GooglePurchase thePurchase)
	{
		Singleton<EventManager>.Instance.DispatchEvent(new StoreEvent(StoreEvent.PURCHASE_SUCCESS));

		NELogger.Log("Android in app purchase successful: " + thePurchase.productId);
		InAppPurchaseItem thisIAP = _FindPurchase(thePurchase.productId);
		if (thisIAP != null)
		{
			thisIAP.EffectPurchase();
		}
	}

	private void _HandlePurchaseFail(string error)
	{
		NELogger.Log("Android in app purchase fail: " + error);
		Singleton<EventManager>.Instance.DispatchEvent(new StoreEvent(StoreEvent.PURCHASE_FAILED, error));
	}

	private void _HandleConsumePurchaseSuccess(GooglePurchase purchase)
	{
	}

	private void _HandleConsumePurchaseFail(string error)
	{
		NELogger.Log("Android consume in app purchase fail: " + error);
	}

	#endregion


	#region IPurchaseService

	GameObject IPurchaseService.gameObject { get { return base.gameObject; } }

	Transform IPurchaseService.transform { get { return base.transform; } }

	#endregion
}

#endif
