/*
 * Front for the platform purchase service. Each call is checked for initialisation and then
 * forwarded to the IPurchaseService held in implementation, or logged when none is set. Initialize
 * must come first and succeeds only if implementation was assigned beforehand; otherwise the
 * manager stays uninitialised and later calls only log errors. Load results come back through the
 * implementation's events and are rebroadcast through EventManager as DATA_LOADED or
 * DATA_LOAD_FAILED. Named events can also be registered to trigger RestorePurchases.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Authentication;
using Commands;

public class InAppPurchaseManager : Singleton<InAppPurchaseManager>, IPurchaseService
{
	#region Public Variables

	/// <summary>
	/// This must be assigned before Initialize; nothing here creates it.
	/// </summary>
	public IPurchaseService implementation = null;

	#endregion


	#region Events

	public static string DATA_LOADED = "InAppPurchaseManager.loadDataSuccess";
	public static string DATA_LOAD_FAILED = "InAppPurchaseManager.loadDataFail";

	#endregion


	#region Public Events

	public event Action DataLoaded;
	public event Action DataLoadFailed;

	#endregion


	#region Public Properties

	/// <summary>
	/// All three states are false until Initialize has succeeded and an implementation is set.
	/// </summary>
	public bool isAvailable { get { return _initialized && implementation != null && implementation.isAvailable; } }
	public bool isEnabled { get { return _initialized && implementation != null && implementation.isEnabled; } }
	public bool isLoadingData { get { return _initialized && implementation != null && implementation.isLoadingData; } }

	public bool dataLoaded { get { return _dataLoaded; } }

	public InAppPurchaseItem[] inAppPurchases
	{
		get
		{
			if (implementation != null)
				return implementation.inAppPurchases;

			return new InAppPurchaseItem[0];
		}
	}

	#endregion


	#region Private Variables

	private bool _initialized;
	/// <summary>
	/// Names of the events registered through RegisterRestorePurchasesEvent, kept so that OnDestroy
	/// can remove the same listeners.
	/// </summary>
	private List<string> _restorePurchasesEvents;
	private bool _dataLoaded;

	#endregion


	#region Public Methods

	public void Initialize()
	{
		if (_initialized)
			return;

		if (implementation != null)
		{
			implementation.Initialize();
		}
		else
		{
			NELogger.LogError("InAppPurchaseManager platform not configured");
			return;
		}

		// This is reached only when an implementation exists, so a failed Initialize can be
		// retried after assigning one.
		DontDestroyOnLoad(this);
		_restorePurchasesEvents = new List<string>();
		_initialized = true;
	}

	private void OnDestroy()
	{
		if (Singleton<EventManager>.exists && _restorePurchasesEvents != null)
		{
			foreach (string thisEventName in _restorePurchasesEvents)
			{
				Singleton<EventManager>.Instance.RemoveEventListener(thisEventName, _HandleRestorePurchasesEvent);
			}
		}
	}

	public void RegisterInAppPurchase(InAppPurchaseItem iap)
	{
		if (!_initialized)
		{
			NELogger.LogError("Please call initialize first");
			return;
		}

		if (implementation != null)
		{
			implementation.RegisterInAppPurchase(iap);
		}
		else
		{
			NELogger.LogWarning("No InAppPurchase implementation found on this platform, unable to register in app purchase, product id: " + iap.productId);
		}
	}

	public void LoadData()
	{
		if (!_initialized)
		{
			NELogger.LogError("Please call initialize first");
			return;
		}

		if (implementation != null)
		{
			// Subscribing only when no load is running keeps the handlers from being attached
			// twice. Both handlers unsubscribe themselves when the load finishes, whether it
			// succeeds or fails.
			if (!implementation.isLoadingData)
			{
				implementation.DataLoaded += _HandleIAPDataLoaded;
				implementation.DataLoadFailed += _HandleIAPDataLoadFailed;
				implementation.LoadData();
			}
		}
		else
		{
			NELogger.LogWarning("No InAppPurchase implementation found on this platform, unable to load data");
		}
	}

	public void Purchase(string productId, int count, Action<bool> callback)
	{
		if (!_initialized)
		{
			NELogger.LogError("Please call initialize first");
			return;
		}

		if (implementation != null)
		{
			implementation.Purchase(productId, count, callback);
		}
		else
		{
			NELogger.LogWarning("No InAppPurchase implementation found on this platform, unable purchase item: " + count + " of " + productId);
		}
	}

	public void RestorePurchases()
	{
		if (!_initialized)
		{
			NELogger.LogError("Please call initialize first");
			return;
		}

		if (implementation != null)
		{
			implementation.RestorePurchases();
		}
		else
		{
			NELogger.LogWarning("No InAppPurchase implementation found on this platform, unable to restore purchases");
		}
	}

	public void RegisterRestorePurchasesEvent(string eventName)
	{
		if (!_initialized)
		{
			NELogger.LogError("Please call initialize first");
			return;
		}

		Singleton<EventManager>.Instance.AddEventListener(eventName, _HandleRestorePurchasesEvent);
		// Any later dispatch of the named event runs RestorePurchases; the name is stored so
		// OnDestroy can remove the listener.
		_restorePurchasesEvents.Add(eventName);
	}

	/// <summary>
	/// Returns the first item whose product id matches, or null. Unlike most methods here, it does
	/// not require Initialize.
	/// </summary>
	public InAppPurchaseItem GetInAppPurchaseByProductId(string productId)
	{
		if (implementation != null)
		{
			foreach (InAppPurchaseItem thisIAP in implementation.inAppPurchases)
			{
				if (thisIAP.productId == productId)
					return thisIAP;
			}
		}

		return null;
	}

	public List<InAppPurchaseItem> GetInAppPurchasesByGroupName(string groupName)
	{
		List<InAppPurchaseItem> IAPGroup = new List<InAppPurchaseItem>();
		if (implementation != null)
		{
			foreach (InAppPurchaseItem thisIAP in implementation.inAppPurchases)
			{
				// This is plain string equality, so a null groupName returns the items registered
				// without a group.
				if (thisIAP.groupName == groupName)
					IAPGroup.Add(thisIAP);
			}
		}

		return IAPGroup;
	}

	#endregion


	#region Private Methods

	private void _HandleRestorePurchasesEvent(EventData e)
	{
		RestorePurchases();
	}

	private void _HandleIAPDataLoaded()
	{
		implementation.DataLoaded -= _HandleIAPDataLoaded;
		implementation.DataLoadFailed -= _HandleIAPDataLoadFailed;

		// dataLoaded records only the latest outcome: a later failed load sets it back to false.
		_dataLoaded = true;

		Singleton<EventManager>.Instance.DispatchEvent(new EventData(DATA_LOADED));
	}

	private void _HandleIAPDataLoadFailed()
	{
		implementation.DataLoaded -= _HandleIAPDataLoaded;
		implementation.DataLoadFailed -= _HandleIAPDataLoadFailed;

		_dataLoaded = false;

		Singleton<EventManager>.Instance.DispatchEvent(new EventData(DATA_LOAD_FAILED));
	}

	#endregion


	#region IPurchaseService

	/// <summary>
	/// The explicit interface members expose this component's own GameObject and Transform.
	/// </summary>
	GameObject IPurchaseService.gameObject { get { return base.gameObject; } }

	Transform IPurchaseService.transform { get { return base.transform; } }

	#endregion
}
