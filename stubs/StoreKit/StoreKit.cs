// Stand-in for the iOS StoreKit plugin's static StoreKit class (plain: payments are possible but nobody pays; answers go by message name to the "StoreKitManager" object, as the plugin's UnitySendMessage would)
using System.Collections.Generic;
using UnityEngine;

public static class StoreKit
{
	const string Listener = "StoreKitManager";

	static HashSet<string> _paid = new HashSet<string>();

	public static void TestSetPaid(string productId)
	{
		_paid.Add(productId);
	}

	public static void TestReset()
	{
		_paid.Clear();
	}

	public static bool canMakePayments()
	{
		return true;
	}

	public static void requestProductData(string productIdentifiers)
	{
		StandIn.Print("storekit: request product data " + productIdentifiers);
	}

	public static void purchaseProduct(string productId, int quantity)
	{
		if (_paid.Contains(productId))
		{
			StandIn.Print("storekit: purchase " + productId + ": paid");
			Send("purchaseProductSucceededEventNotTruncated", productId);
		}
		else
		{
			StandIn.Print("storekit: purchase " + productId + ": not paid");
			Send("purchaseProductFailedEvent", "User canceled");
		}
	}

	public static void restoreCompletedTransactions()
	{
		StandIn.Print("storekit: restore completed transactions");
		Send("restoreCompletedTransactionsFinishedEvent", "");
	}

	static void Send(string method, string message)
	{
		GameObject listener = GameObject.Find(Listener);
		if (listener == null)
			Debug.Log("SendMessage: object " + Listener + " not found!");
		else
			listener.SendMessage(method, message, SendMessageOptions.DontRequireReceiver);
	}
}
