using G;
using Strings;

/// <summary>
/// Shop events. PURCHASE carries the currency (a var name for coin prices, a currency code for
/// real money), the price and the bought item.
/// </summary>
public class ShopEvent : EventData
{
	public const string PURCHASE = "PURCHASE";

	// The coins variable: IndividualConsumableButton weighs a price against it and listens to it,
	// where BuyableShopItem pays the same prices from StringTable.varCoins().
	public static readonly string MAIN_COINS = StringTable.varCoins();

	public string currency;
	public string price;
	public string productId;

	public ShopEvent(string type, string currency, string price, string productId) : base(type, productId)
	{
		this.currency = currency;
		this.price = price;
		this.productId = productId;
	}
}
