/*
 * Event data type for store activity, with type names for the start, success, failure,
 * cancellation and undo of purchases and restores.
 */
using Commands;

namespace Authentication
{
	public class StoreEvent : EventData
	{
		public static string PURCHASE_STARTED = "InAppPurchaseEvent.purchaseStarted";
		public static string PURCHASE_SUCCESS = "InAppPurchaseEvent.purchaseSucceed";
		public static string PURCHASE_FAILED = "InAppPurchaseEvent.purchaseFailed";
		public static string PURCHASE_CANCELLED = "InAppPurchaseEvent.purchaseCancelled";
		public static string RESTORE_PURCHASES_STARTED = "InAppPurchaseEvent.restorePurchasesStarted";
		public static string RESTORE_PURCHASES_SUCCESS = "InAppPurchaseEvent.restorePurchasesSucceed";
		public static string RESTORE_PURCHASES_FAILED = "InAppPurchaseEvent.restorePurchasesFailed";
		public static string UNDO_PURCHASE = "InAppPurchaseEvent.undoPurchase";

		/// <summary>
		/// The type is one of the names above; data is optional, for example the error message of a
		/// failed purchase.
		/// </summary>
		public StoreEvent(string type, object data = null) : base(type, data)
		{
		}
	}
}
