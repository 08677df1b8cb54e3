/*
 * Base store product. It holds the product id, group, display text and price fields, and lets
 * callers raise a purchase request through the Purchase event. When a purchase is granted,
 * EffectPurchase marks ads as removed and dispatches a shop purchase event carrying the currency,
 * price and product id. Availability and enabled state are read live from the InAppPurchaseManager
 * singleton.
 */
using System;
using UnityEngine;
using App.Definitions;

namespace g
{
	public class InAppPurchaseItem : ShopItem
	{
		#region Public variables

		public string productId { get; private set; }
		public string groupName { get; private set; }

		public bool isAvailable { get { return _GetIsAvailable(); } }

		public bool isEnabled { get { return _GetIsEnabled(); } }

		public event Action<string> Purchase;

		public string title;
		public string description;
		public string price;
		public string currencySymbol;
		public string currencyCode;
		public string formattedPrice;

		#endregion

		public InAppPurchaseItem(string productId, string title, string description, string groupName = null) : base(title, description)
		{
			this.productId = productId;
			this.groupName = groupName;
			// Each item registers its own bool var, starting at false, named from its product id
			// plus the purchased prefix.
			Singleton<VarManager>.Instance.RegisterVar<bool>(new ValueBox<bool>(productId + Constant.PURCHASED_VAR_PREFIX, false));
		}

		#region Public methods

		public void MakePurchase()
		{
			// With no subscriber the request is dropped.
			if (Purchase != null)
			{
				Purchase(productId);
			}
		}

		public virtual void EffectPurchase()
		{

			if (!Singleton<VarManager>.Instance.GetVar<bool>(Constant.ADS_REMOVED_VAR_NAME))
			{
				Singleton<VarManager>.Instance.SetVar<bool>(Constant.ADS_REMOVED_VAR_NAME, true);
			}

			Singleton<EventManager>.Instance.DispatchEvent(new ShopEvent(ShopEvent.PURCHASE, currencyCode, price, productId));
		}

		public virtual void UndoPurchase()
		{
		}

		#endregion

		#region Protected methods

		protected virtual bool _GetIsAvailable()
		{
			return Singleton<InAppPurchaseManager>.exists && Singleton<InAppPurchaseManager>.Instance.isAvailable;
		}

		protected virtual bool _GetIsEnabled()
		{
			return Singleton<InAppPurchaseManager>.exists && Singleton<InAppPurchaseManager>.Instance.isEnabled;
		}

		#endregion
	}
}
