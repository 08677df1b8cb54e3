/*
 * Contract for a purchase service: status flags, registered products, load events, and Purchase,
 * whose callback gets a bool; gameObject and transform expose its scene object.
 */
using System;
using UnityEngine;
using g;

namespace Authentication
{
	public interface IPurchaseService
	{
		bool isAvailable { get; }
		bool isEnabled { get; }
		bool isLoadingData { get; }
		InAppPurchaseItem[] inAppPurchases { get; }

		GameObject gameObject { get; }
		Transform transform { get; }

		event Action DataLoaded;
		event Action DataLoadFailed;

		void Initialize();
		void RegisterInAppPurchase(InAppPurchaseItem iap);
		void LoadData();
		void Purchase(string productId, int count, Action<bool> callback);
		void RestorePurchases();
	}
}
