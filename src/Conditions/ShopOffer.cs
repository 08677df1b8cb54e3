namespace Conditions
{
	/// <summary>
	/// Marks an option row as a shop offer.
	/// </summary>
	public class ShopOffer
	{
	}
}
