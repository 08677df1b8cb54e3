using System;

namespace Shop
{
	/// <summary>
	/// Buys an item with real money through StoreKitManager (whose purchase checks stay in force).
	/// The callback gets the bought item's name, or an empty string when the store reports the
	/// purchase failed; a purchase the store only logs as failed gets no callback.
	/// </summary>
	public static class GameDataManager
	{
		private static Action<object> _callback;

		public static void buyGoods(string itemName, Action<object> callback, string tip)
		{
			_callback = callback;
			Singleton<StoreKitManager>.Instance.OnPurchaseCallback -= _HandlePurchase;
			Singleton<StoreKitManager>.Instance.OnPurchaseCallback += _HandlePurchase;
			Singleton<StoreKitManager>.Instance.purchaseProduct(itemName);
		}

		private static void _HandlePurchase(string productID)
		{
			Action<object> callback = _callback;
			_callback = null;
			if (callback != null)
				callback(productID);
		}
	}
}
