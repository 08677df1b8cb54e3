namespace Shop
{
	/// <summary>
	/// A figure of the figure shop. iMoneyType: 0 gold, 1 coins, 2 real money. Its state var, named
	/// sItemName, is -1 locked, 0 for sale, 1 owned, 2 worn; only a figure for sale has a price.
	/// </summary>
	public class FigureItemBase
	{
		private const string DESCRIPTION = "Description";
		private const string UNLOCK_DESCRIPTION = "UnlockDescription";

		public int iItemType;
		public int iItemIndex;
		public int iMoneyType;
		public string sItemName;
		public string sItemOriginalName;

		private int _price;

		public FigureItemBase(int type, int index, int moneyType, int price, string itemName, string originalName)
		{
			iItemType = type;
			iItemIndex = index;
			iMoneyType = moneyType;
			_price = price;
			sItemName = itemName;
			sItemOriginalName = originalName;
		}

		public int GetPrice(int state)
		{
			return state == 0 ? _price : 0;
		}

		public string GetItemDesc()
		{
			return Singleton<LanguageManager>.Instance.GetById(sItemName + DESCRIPTION);
		}

		public string GetItemUnlockDesc()
		{
			return Singleton<LanguageManager>.Instance.GetById(sItemName + UNLOCK_DESCRIPTION);
		}
	}
}
