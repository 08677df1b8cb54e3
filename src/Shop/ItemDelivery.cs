/*
 * Applies the effects of a completed store purchase and records it, or records a cancelled one.
 * DoDeliver looks the item name up for a price, first in ItemMgr and then in FigureItemMgr, where
 * -1 means not found. It hands a match to _deliverItemData or _diliveryFigureItemData. Each path
 * maps the name to a numeric product ID, writes rewards into VarManager, saves a prepaid record
 * through LogUtil and then posts it with HttpBusiness. DoNotDelivery does the same lookup and ID
 * mapping, but changes no vars and saves a zero-gem record whose note marks the item as cancelled.
 */
using System;
using UnityEngine;

namespace Shop
{
	public class ItemDelivery
	{

		public static void DoDeliver(string itemName)
		{

			int itemPrice = Singleton<ItemMgr>.Instance.GetPriceByItemName(itemName);
			NELogger.Log(Constants.DEBUG_DELIVERY_ITEM);
			// An item priced in ItemMgr never reaches the figure lookup, so a name known to both
			// managers is delivered as a normal item.
			if (itemPrice != -1)
            {
				_deliverItemData(itemName, itemPrice);
            }
			else
			{
				itemPrice = Singleton<FigureItemMgr>.Instance.GetPriceByItemName(itemName);
				// If neither manager knows the name, nothing is granted or recorded.
				if(itemPrice != -1)
				{
					_diliveryFigureItemData(itemName, itemPrice);
				}
            }

		}

		private static void _deliverItemData(string itemName, int itemPrice){
			// All three stay 0 for a name not matched below, so an unknown name still adds 0 coins
			// and 0 gems and saves a prepaid record with product ID 0.
			int goldPlused = 0;
			int gemPlused = 0;
			int productIDInt = 0;
			
			if (itemName == Constants.BUNDLE_ONE_001)
			{
                goldPlused = 3000;
                // These gems go straight into GEM_COUNT on the next line and also count in
                // gemPlused, which is later added to PURCHASED_AMOUNT_GEM_COUNT.
                gemPlused += 5;
                VarManager.Instance.AddToVar(Constants.GEM_COUNT, 5);
				// The product IDs chosen in this chain must match the switch in DoNotDelivery, so
				// that delivered and cancelled records for one item share an ID.
				productIDInt = 201;
                VarManager.Instance.SetVar(itemName, 1);

			}
            else if (itemName == Constants.ITEM_PACK_001)
			{
				VarManager.Instance.SetVar(Constants.ITEM_PACK_001, 1);
				productIDInt = 101;
				VarManager.Instance.SetVar(itemName, 1);
			}
			else if (itemName.Equals(Constants.ITEM_DOUBLE_COIN_001))
            {
				// Six of each counter, including GEM_COUNT, are added directly; gemPlused stays 0,
				// so nothing goes to PURCHASED_AMOUNT_GEM_COUNT for this item.
				VarManager.Instance.AddToVar(Constants.ITEM_SKIP_COUNT, 6);
				VarManager.Instance.AddToVar(Constants.ITEM_DOUBLE_COIN_COUNT, 6);
				VarManager.Instance.AddToVar(Constants.ITEM_UNDO_COUNT, 6);
				VarManager.Instance.AddToVar(Constants.GEM_COUNT, 6);
				productIDInt = 202;
            }
			else if (itemName == Constants.BUNDLE_TWO_001)
			{
				goldPlused = 20000;
				gemPlused = 30;
                productIDInt = 203;
				VarManager.Instance.SetVar(itemName, 1);
            }
			else if (itemName == Constants.SKIN_ITEM_JEWELRY_STAND001)
			{
				goldPlused = 27000;
				productIDInt = 404;
            }
			else if (itemName == Constants.SKIN_ITEM_LAMP001)
			{
				goldPlused = 35000;
				productIDInt = 403;
            }
			else if (itemName == Constants.SKIN_ITEM_STATUES001)
			{
				goldPlused = 20000;
				productIDInt = 402;
			}
			else if (itemName == Constants.SKIN_ITEM_TORCH001)
			{
				goldPlused = 6500;
				productIDInt = 401;
			}

			else if (itemName.Equals(Constants.SKIN_ITEM_TOWER001))
			{
				goldPlused = 2100;
				productIDInt = 405;
			}
			else if (itemName == Constants.ITEM_DOUBLE_COIN_DISCOUNT_001)
			{
				// Discount items grant no coins; only gemPlused is set, and it is added to
				// PURCHASED_AMOUNT_GEM_COUNT at the end.
				gemPlused = 27;
				productIDInt = 504;
			}
			else if (itemName == Constants.ITEM_PACK_DISCOUNT_001)
			{
				gemPlused = 35;
				productIDInt = 503;
			}
			else if (itemName == Constants.ITEM_SKIP_DISCOUNT_001)
			{
				gemPlused = 20;
				productIDInt = 502;
			}
			else if (itemName == Constants.ITEM_UNDO_DISCOUNT_001)
			{
				gemPlused = 6;
				productIDInt = 501;
			}
			else if (itemName.Equals(Constants.ITEM_DOUBLE_COIN_PACK_DISCOUNT_001))
			{
				gemPlused = 1;
				productIDInt = 505;
			}
			
			// This runs for every path, and a value of 0 leaves the totals unchanged.
			VarManager.Instance.AddToVar(Constants.COIN_COUNT, goldPlused);
            VarManager.Instance.AddToVar(Constants.PURCHASED_AMOUNT_GEM_COUNT,gemPlused);
			
			// The balance passed to the log is read after the add above, so it is the new total.
			// For example, 1000 coins plus 3000 from the first bundle logs 4000.
			if (goldPlused > 0) {
				Singleton<LogUtil>.Instance.SaveGoldChangeInfo(Constants.SOURCE_PURCHASED,goldPlused,Singleton<VarManager>.Instance.GetVar<int>(Constants.COIN_COUNT));
				Singleton<HttpBusiness>.Instance.PostGoldChangeInfo();
			} else if (goldPlused < 0) {
				Singleton<LogUtil>.Instance.SaveGoldChangeInfo(Constants.SOURCE_SPENT,goldPlused,Singleton<VarManager>.Instance.GetVar<int>(Constants.COIN_COUNT));
				Singleton<HttpBusiness>.Instance.PostGoldChangeInfo();
			}
			
			//save to File
			Singleton<LogUtil>.Instance.SavePrepaidInfo(Constants.PAYMENT_TYPE_5, gemPlused, itemPrice, Constants.PAYMENT_TYPE_5, productIDInt, string.Empty, string.Empty);
			// The saved gem amount is gemPlused, not any GEM_COUNT that was added directly.
			Singleton<HttpBusiness>.Instance.PostPrepaidInfo();
		}

		private static void _diliveryFigureItemData(string itemName, int itemPrice)
        {

			// The item-change record is saved and posted before the product ID is worked out and
			// before the prepaid record.
			Singleton<LogUtil>.Instance.SaveItemChangeInfo(Constants.SOURCE_SPENT, itemName, true);

			Singleton<HttpBusiness>.Instance.PostItemChangeInfo();

			int productIDInt = 0;
			if(Constants.FIGURE_ITEM_001.Equals(itemName))
			{
				productIDInt = 301;
			}
			else if(Constants.FIGURE_ITEM_002.Equals(itemName))
			{
				productIDInt = 302;
			}
			else if(Constants.FIGURE_ITEM_003.Equals(itemName))
			{
				productIDInt = 303;
			}
			else if(Constants.FIGURE_ITEM_004.Equals(itemName))
			{
				productIDInt = 304;
			}

			// Figure purchases record 0 gems, and an unmatched name gets product ID 0.
			Singleton<LogUtil>.Instance.SavePrepaidInfo(Constants.PAYMENT_TYPE_5, 0, itemPrice, Constants.PAYMENT_TYPE_5, productIDInt, string.Empty, string.Empty);

			Singleton<HttpBusiness>.Instance.PostPrepaidInfo();

			int varValue = 1;
			// The item's own var is set to 1 last, after both records are posted.
			VarManager.Instance.SetVar(itemName, varValue);
		}

		public static void DoNotDelivery(string itemName)
		{
			NELogger.Log(Constants.DEBUG_NOT_DELIVERY_ITEM);
			//get price
			int itemPrice = Singleton<ItemMgr>.Instance.GetPriceByItemName(itemName);
			// Falls back to FigureItemMgr in the same order as DoDeliver.
			if(itemPrice == -1)
			{
				itemPrice = Singleton<FigureItemMgr>.Instance.GetPriceByItemName(itemName);
			}

			if(itemPrice == -1)
			{
				return;
			}

			int productIDInt = 0;
			// A switch works here because the Constants names are compile-time constants; a name
			// with no case keeps product ID 0.
			switch (itemName) 
			{
			case Constants.BUNDLE_ONE_001:
				productIDInt = 201;
				break;
			case Constants.ITEM_PACK_001:
				productIDInt = 101;
				break;
			case Constants.ITEM_DOUBLE_COIN_001:
				productIDInt = 202;
				break;
			case Constants.BUNDLE_TWO_001:
				productIDInt = 203;
				break;
			case Constants.SKIN_ITEM_JEWELRY_STAND001:
				productIDInt = 404;
				break;
			case Constants.SKIN_ITEM_LAMP001:
				productIDInt = 403;
				break;
			case Constants.SKIN_ITEM_STATUES001:
				productIDInt = 402;
				break;
			case Constants.SKIN_ITEM_TORCH001:
				productIDInt = 401;
				break;
			case Constants.SKIN_ITEM_TOWER001:
				productIDInt = 405;
				break;
			case Constants.ITEM_DOUBLE_COIN_DISCOUNT_001:
				productIDInt = 504;
				break;
			case Constants.ITEM_PACK_DISCOUNT_001:
				productIDInt = 503;
				break;
			case Constants.ITEM_SKIP_DISCOUNT_001:
				productIDInt = 502;
				break;
			case Constants.ITEM_UNDO_DISCOUNT_001:
				productIDInt = 501;
				break;
			case Constants.ITEM_DOUBLE_COIN_PACK_DISCOUNT_001:
				productIDInt = 505;
				break;
			case Constants.FIGURE_ITEM_001:
				productIDInt = 301;
				break;
			case Constants.FIGURE_ITEM_002:
				productIDInt = 302;
				break;
			case Constants.FIGURE_ITEM_003:
				productIDInt = 303;
				break;
			case Constants.FIGURE_ITEM_004:
				productIDInt = 304;
				break;
		}

			//save to File
			Singleton<LogUtil>.Instance.SavePrepaidInfo(Constants.PAYMENT_TYPE_5, 0, itemPrice, Constants.PAYMENT_TYPE_5, productIDInt, itemName + Constants.STR_ADD_ON_ACCOUNT_CANCELLED, string.Empty);
			// Only a record is saved and posted; no coin, gem or item var is changed for a
			// cancelled purchase.
			Singleton<HttpBusiness>.Instance.PostPrepaidInfo();
		}

		/// <summary>
		/// Builds a random string of MaxSize characters drawn from 0-9 and A-Z; a MaxSize of 0 or
		/// less gives an empty string.
		/// </summary>
		private static string genOrderId(int MaxSize)
		{
			int keyInt;
			String keyStr = string.Empty;
			System.Random r = new System.Random();
			for (int index = 0; index < MaxSize; index++)
			{
				// char types store positive integers from 0 to 65,535
				// so the return value of the next method is assigned to the 
				// int type
				keyInt = r.Next(); 
				// Each value from 0 to 35 becomes one symbol. Below 10 it is offset from '0' to
				// give a digit. Otherwise it is offset from '7', code 55, so 10 gives 'A' (65) and
				// 35 gives 'Z'.
				keyInt %= 36; 
				if (keyInt < 10) 
				{ 
					keyInt += (int) '0'; 
				} 
				else 
				{ 
					keyInt += (int) '7'; 
				} 
				keyStr = keyStr + ((char) keyInt);
			} 
			return keyStr;
		}
	}
}
