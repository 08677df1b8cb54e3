/*
 * Shop item that is bought once and then owned, with a group variable that holds the varName of
 * the equipped item. Ownership is a persisted bool under varName. It starts true for items costing
 * 0 that are not in-app purchases, so those are owned from the start. Once bought, GetPrice
 * returns -1, which makes availableToBuy false while bought keeps the item available.
 */
using UnityEngine;

[System.Serializable]
public class SelectableShopItem : BuyableShopItem
{
	public SelectableShopItem(string customVarName, int costs, string groupVarName, string descriptionName, bool isInAppPurchase = false) : base(customVarName, descriptionName)
	{
        this.costs = costs;

		m_GroupVarName = groupVarName;
		m_IsInAppPurchaseItem = isInAppPurchase;
        
        // Costs 0 and not an in-app purchase gives true. Costs 0 as an in-app purchase gives
        // false, and any positive cost gives false.
        bool defaultValue = this.costs == 0 && !isInAppPurchase;

        Singleton<VarManager>.Instance.RegisterVar<bool>(new g.ValueBox<bool>(customVarName, defaultValue));
        Singleton<SaveDataManager>.Instance.RegisterVar(customVarName);
	}

	public string groupVarName
	{
		get { return m_GroupVarName; }
	}
	
	public bool isInAppPurchaseItem
	{
		get {return m_IsInAppPurchaseItem;}
	}
	
	public bool equipped
	{
		// True when the group variable's string equals this item's varName.
		get {return Singleton<VarManager>.Instance.GetVar<string>(groupVarName) == varName;}
	}

    public override bool bought
    {
		get {return Singleton<VarManager>.Instance.GetVar<bool>(varName);}
    }

    protected override void _PreBuy()
    {
        base._PreBuy();
        // Ownership is set in _PreBuy, before Buy reduces the coin balance.
        Singleton<VarManager>.Instance.SetVar<bool>(varName, true);
    }
	
    public override int GetPrice()
    {
		if (bought)
		{
			// -1 makes availableToBuy false, and bought still keeps the item available.
			return -1;
		}
		
		// costs will only be set when releasing the items
		// we don't have to include isInAppPurchaseItem, because items _without_ costs are automatically unlocked
        return costs;
    }

    private int costs = 0;
	private string m_GroupVarName;
	private bool m_IsInAppPurchaseItem;
}
