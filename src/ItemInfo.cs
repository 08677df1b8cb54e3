/// <summary>
/// An item of ItemMgr's table: its money type, name and prices. Prices are kept scrambled by
/// ItemMgr.XorValue and unscrambled when read.
/// </summary>
public class ItemInfo
{
	public enum Define
	{
		eID_Hint,
		eID_Once,
		eID_Upgrade,
		eID_Wheel
	}

	public int iMoneyType;
	public string sItemName;

	private int[] _prices;

	public ItemInfo(int type, int state, int moneyType, int price, string name)
	{
		iMoneyType = moneyType;
		sItemName = name;
		_prices = new int[] { price };
	}

	public ItemInfo(int type, int state, int moneyType, int[] prices, string name, string[] levelTexts, string desc)
	{
		iMoneyType = moneyType;
		sItemName = name;
		_prices = prices;
	}

	public ItemInfo(int type, int state, int moneyType, int[] prices, string name, string text, string[] levelTexts, string desc)
		: this(type, state, moneyType, prices, name, levelTexts, desc)
	{
	}

	/// <summary>
	/// The first price, unscrambled.
	/// </summary>
	public int GetPrice()
	{
		return ItemMgr.XorValue(_prices[0]);
	}
}
