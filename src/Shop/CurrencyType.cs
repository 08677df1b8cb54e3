/*
 * Currency kinds the shop can name; FREE is the only member.
 */
namespace Shop
{
	public enum CurrencyType
	{
		FREE
	}
}
