/*
 * Builds the figure catalogue in Awake as a list of groups indexed by type, each holding items in
 * slot order. Every item also gets an int state var under its name, registered for saving, with
 * the given starting state. GetItem indexes the lists directly, and lookups by name scan every
 * group.
 */
using System.Collections.Generic;
using g;

namespace Shop
{
	/// <summary>
	/// The figure catalogue by group and slot. FigureShopPanel shows group 0's slots 0-10 with 1-8
	/// and 10 locked, and group 2's slot 0; StoreKitManager and ItemDelivery the real-money figures
	/// FIGURE_ITEM_001-004. Their places, the other names and the prices are stand-in values.
	/// </summary>
	public class FigureItemMgr : Singleton<FigureItemMgr>
	{
		private const int GOLD = 0;
		private const int REAL_MONEY = 2;

		private List<List<FigureItemBase>> _items;

		private void Awake()
		{
			_items = new List<List<FigureItemBase>>();

			// Slot 0 starts worn (2), slots 1-8 and 10 start locked (-1), and slot 9 starts for
			// sale (0).
			_Add(0, 0, GOLD, 0, null, 2);
			for (int i = 1; i <= 8; i++)
			{
				_Add(0, i, GOLD, 2000, null, -1);
			}
			_Add(0, 9, REAL_MONEY, 6, Constants.FIGURE_ITEM_001, 0);
			_Add(0, 10, GOLD, 0, null, -1);

			string[] realMoneyFigures = { Constants.FIGURE_ITEM_002, Constants.FIGURE_ITEM_003, Constants.FIGURE_ITEM_004 };
			for (int type = 1; type <= 3; type++)
			{
				_Add(type, 0, GOLD, 0, null, 2);
				// Type 1 takes FIGURE_ITEM_002, type 2 takes 003 and type 3 takes 004.
				_Add(type, 1, REAL_MONEY, 6, realMoneyFigures[type - 1], 0);
			}
		}

		public FigureItemBase GetItem(int type, int index)
		{
			return _items[type][index];
		}

		public FigureItemBase GetItemByItemName(string itemName)
		{
			foreach (List<FigureItemBase> group in _items)
			{
				foreach (FigureItemBase item in group)
				{
					if (item.sItemName == itemName)
						return item;
				}
			}
			return null;
		}

		public int GetPriceByItemName(string itemName)
		{
			FigureItemBase item = GetItemByItemName(itemName);
			// Returns the for-sale price whatever the item's current state is, or -1 when no item
			// has that name.
			return item != null ? item.GetPrice(0) : -1;
		}

		private void _Add(int type, int index, int moneyType, int price, string itemName, int state)
		{
			// An item with no name is named after its group and slot, for example "Figure0_3".
			string originalName = "Figure" + type + "_" + index;
			if (itemName == null)
				itemName = originalName;

			// Adds at most one group per call, so types must arrive as 0, 1, 2 and so on, as Awake
			// adds them.
			if (_items.Count <= type)
				_items.Add(new List<FigureItemBase>());
			_items[type].Add(new FigureItemBase(type, index, moneyType, price, itemName, originalName));

			// The given state is only the default. SaveDataManager.Load replaces it with the saved
			// value when one exists.
			Singleton<VarManager>.Instance.RegisterVar<int>(new ValueBox<int>(itemName, state));
			Singleton<SaveDataManager>.Instance.RegisterVar(itemName);
			Singleton<SaveDataManager>.Instance.RegisterSaveEvent(itemName);
		}
	}
}
