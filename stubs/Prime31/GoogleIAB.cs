// Stand-in for Prime31's Google Play billing plugin: GoogleIAB, GoogleIABManager, GooglePurchase, GoogleSkuInfo (plain: billing is there but nobody pays; every purchase fails unless a test marked the product paid; answers come on the next frame as the plugin's would)
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId { get; private set; }

	internal GooglePurchase(string sku)
	{
		productId = sku;
	}
}

public class GoogleSkuInfo
{
	public string productId { get; private set; }
	public string title { get; private set; }
	public string description { get; private set; }
	public string price { get; private set; }
	public string priceCurrencyCode { get; private set; }
	public long priceAmountMicros { get; private set; }
}

public class GoogleIABManager : MonoBehaviour
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	static GoogleIABManager _instance;
	static List<Action> _pending = new List<Action>();

	internal static void Later(Action raise)
	{
		if (_instance == null)
		{
			_pending.Clear();
			GameObject go = new GameObject("GoogleIABManager");
			DontDestroyOnLoad(go);
			_instance = go.AddComponent<GoogleIABManager>();
		}
		_pending.Add(raise);
	}

	internal static void RaiseBillingSupported()
	{
		foreach (Action handler in Live(billingSupportedEvent))
			handler();
	}

	internal static void RaiseQueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		foreach (Action<List<GooglePurchase>, List<GoogleSkuInfo>> handler in Live(queryInventorySucceededEvent))
			handler(purchases, skus);
	}

	internal static void RaisePurchaseSucceeded(GooglePurchase purchase)
	{
		foreach (Action<GooglePurchase> handler in Live(purchaseSucceededEvent))
			handler(purchase);
	}

	internal static void RaisePurchaseFailed(string error)
	{
		foreach (Action<string> handler in Live(purchaseFailedEvent))
			handler(error);
	}

	// A handler whose object went with an earlier scene (StandIn.Reset: a new run of the player) hears nothing.
	static IEnumerable<Delegate> Live(Delegate handlers)
	{
		if (handlers == null)
			yield break;
		foreach (Delegate handler in handlers.GetInvocationList())
			if (!(handler.Target is UnityEngine.Object owner) || owner != null)
				yield return handler;
	}

	void Update()
	{
		Action[] due = _pending.ToArray();
		_pending.Clear();
		foreach (Action raise in due)
			raise();
	}
}

public static class GoogleIAB
{
	static HashSet<string> _paid = new HashSet<string>();
	static List<GooglePurchase> _owned = new List<GooglePurchase>();

	public static void TestSetPaid(string sku)
	{
		_paid.Add(sku);
	}

	// The store forgets every payment and owned product (between tests).
	public static void TestReset()
	{
		_paid.Clear();
		_owned.Clear();
	}

	public static void init(string publicKey)
	{
		StandIn.Print("billing: init");
		// Billing is always reported as supported here, one frame later; with the plugin, the
		// device answers, and it can raise billingNotSupportedEvent instead.
		GoogleIABManager.Later(GoogleIABManager.RaiseBillingSupported);
	}

	public static void queryInventory(string[] skus)
	{
		StandIn.Print("billing: query inventory (" + skus.Length + " products)");
		List<GooglePurchase> owned = new List<GooglePurchase>(_owned);
		// The product details always come back as an empty list in this stub; the plugin's
		// queryInventorySucceededEvent carries details for the products asked for.
		GoogleIABManager.Later(() => GoogleIABManager.RaiseQueryInventorySucceeded(owned, new List<GoogleSkuInfo>()));
	}

	public static void purchaseProduct(string sku)
	{
		if (_paid.Contains(sku))
		{
			StandIn.Print("billing: purchase " + sku + ": paid");
			GooglePurchase purchase = new GooglePurchase(sku);
			_owned.Add(purchase);
			GoogleIABManager.Later(() => GoogleIABManager.RaisePurchaseSucceeded(purchase));
		}
		else
		{
			StandIn.Print("billing: purchase " + sku + ": not paid");
			// A product not marked by TestSetPaid fails at once with a cancel message here; the
			// real store shows its purchase dialog and waits for the player.
			GoogleIABManager.Later(() => GoogleIABManager.RaisePurchaseFailed("User canceled. (response: -1005:User cancelled)"));
		}
	}
}
