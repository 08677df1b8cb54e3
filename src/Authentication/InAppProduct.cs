using Authentication;

namespace g
{
	/// <summary>
	/// The product InAppPurchaseInitCommand registers: a non-consumable, whose var (named by its
	/// product id) ShopPopup reads and listens to for the no-ad product.
	/// </summary>
	public class InAppProduct : NonConsumableItem
	{
		public InAppProduct(string productId, string title, string description) : base(productId, description, null)
		{
			this.title = title;
			this.description = description;
		}
	}
}
