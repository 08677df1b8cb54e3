/*
 * Base shop entry that charges the coin balance held in VarManager and keeps a persisted per-item
 * flag that Select sets. Buy compares the balance with GetPrice, then runs _PreBuy, moves the
 * price from coins to spent pick-ups, and runs _PostBuy. Subclasses supply the price, the bought
 * state and the two hooks. The base price is 0, so availableToBuy stays false until a subclass
 * overrides GetPrice.
 */
using UnityEngine;
using App.Definitions;
using Strings;

[System.Serializable]
public class BuyableShopItem : ShopItem
{
    public BuyableShopItem(string customVarName, string descriptionName) : base(customVarName, descriptionName)
    {
        // The flag is named varName plus SEEN, starts false, and is registered with
        // SaveDataManager both for storage and for a save event.
        Singleton<VarManager>.Instance.RegisterVar<bool>(new g.ValueBox<bool>(varName + SEEN, false));
        Singleton<SaveDataManager>.Instance.RegisterVar(varName + SEEN);
        Singleton<SaveDataManager>.Instance.RegisterSaveEvent(varName + SEEN);
    }

    /// <summary>
    /// Suffix shared by every item; each item's flag name is its varName followed by this value.
    /// </summary>
    public static string SEEN = StringTable.strShopITemFile();

    public void Select()
    {
        // Only an available item is marked, so an item the player can neither afford nor owns
        // stays unmarked.
        if (available)
        {
            Singleton<VarManager>.Instance.SetVar<bool>(varName + SEEN, true);
        }
    }

    public virtual void Buy()
    {
		int price = GetPrice();
		
		// A price equal to the balance is accepted: 100 coins buy an item priced 100 and leave 0.
		if (Singleton<VarManager>.Instance.GetVar<int>(StringTable.varCoins()) >= price)
		{
	        // _PreBuy dispatches the purchase event and runs subclass changes before the balance
	        // is reduced.
	        _PreBuy();
			
	        Singleton<VarManager>.Instance.AddToVar<int>(StringTable.varCoins(), -price);
	        Singleton<VarManager>.Instance.AddToVar<int>(StringTable.varSpentPickUps(), price);
			
	        _PostBuy();
		}
    }

    protected virtual void _PreBuy()
    {
        Singleton<EventManager>.Instance.DispatchEvent(
                        new ShopEvent(ShopEvent.PURCHASE, StringTable.varCoins(), GetPrice().ToString(), varName));
    }
	
    protected virtual void _PostBuy()
    {
		
    }

    public virtual int GetPrice()
    {
		return 0;
    }

    public bool available
    {
       get
        {
			// && binds tighter than ||, so this is (availableToBuy && buyable) || bought: an owned
			// item stays available even when coins run short.
			return availableToBuy && buyable || bought;
		}
    }
	
	public virtual bool availableToBuy
	{
	   // Zero or negative prices, such as the -1 returned for owned selectable items, mean the
	   // item is not for sale.
	   get { return GetPrice() > 0; }
	}
	
    public bool buyable
    {
       get
        { 
			// A locked item is never buyable, whatever the balance.
			return GetPrice() <= Singleton<VarManager>.Instance.GetVar<int>(StringTable.varCoins()) && !locked; 
		}
    }

    public virtual bool bought
    {
        get { return false; }
    }

    public bool seen
    {
        get { return Singleton<VarManager>.Instance.GetVar<bool>(varName + SEEN); }
    }
}
