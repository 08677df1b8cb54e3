/*
 * Shop item that can be bought again and again for a fixed price, counting purchases in the int
 * variable named by varName up to an optional limit, where -1 means no limit.
 */
using UnityEngine;

[System.Serializable]
public class ConsumableShopItem : BuyableShopItem
{
	public int costs = 0;

    public ConsumableShopItem(string VarName, int cost, int consumableLimit = -1, string descriptionName = "ConsumableShopItem")
        : base(VarName, descriptionName)
    {
        costs = cost;
        limit = consumableLimit;
    }

    public int limit { get; private set; }

    public override int GetPrice()
    {
        return costs;
    }

    public override void Buy()
    {
        // With limit 3, buying is allowed while the count is 0, 1 or 2. The count is raised in
        // _PreBuy, so it is raised only after the base price check has passed.
        if (limit == -1 || limit > Singleton<VarManager>.Instance.GetVar<int>(varName))
        {
            base.Buy();
        }
    }

    protected override void _PreBuy()
    {
        base._PreBuy();
        Singleton<VarManager>.Instance.AddToVar<int>(varName, 1);
    }
}
