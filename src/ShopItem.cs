/*
 * Two buyable shop item kinds: one with a single fixed price, and one whose price and state follow
 * an upgrade level stored in VarManager under varName. For the upgradable kind, each purchase
 * raises that level by one and dispatches upgrade events, and reaching the last level counts as
 * bought.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using App.Definitions;
using Authentication;

[Serializable]
public class SingleBuyShopItem : BuyableShopItem
{
    public SingleBuyShopItem(string varName, int costs, string id = "SingleBuyShopItem") : base(varName, id)
    {
        this.costs = costs;
    }

    public override int GetPrice()
    {
        return costs;
    }

    public int costs;
}

[Serializable]
public class UpgradableShopItem : BuyableShopItem
{
    public UpgradableShopItem(string varName, int[] costs,
        List<ProgressTarget> lockedTarget = null, string id = "UpgradableShopItem") : base(varName, id)
    {
        this.costs = costs;
        // Lock targets are optional; without them achievementGroup stays null and only a negative
        // level locks the item.
        if (lockedTarget != null) {
            achievementGroup = new LevelResult(varName, true);
            foreach (var target in lockedTarget) {
                achievementGroup.AddTarget(target);
            }
        }
    }

    public override int GetPrice()
    {
        int level = Singleton<VarManager>.Instance.GetVar<int>(varName);
        // A negative level is priced as level 0; a level at or past the end of costs returns -1,
        // e.g. three costs at level 3 gives -1.
        if (level < 0) level = 0;
        if (level >= 0 && level < costs.Length) return costs[level];
        else return -1;
    }

    protected override void _PreBuy()
    {
        base._PreBuy();

        // The level is raised before the events fire, so listeners read the new value.
        Singleton<VarManager>.Instance.AddToVar<int>(varName, 1);

        // 升级事件
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.POWERUP_UPGRADED, varName));
        // The max event fires once the new level reaches costs.Length, e.g. on the third purchase
        // with three costs.
        if (Singleton<VarManager>.Instance.GetVar<int>(varName) >= costs.Length)
        {
            Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.POWERUP_UPGRADED_TO_MAX, varName));
        }

        // 显示升级飞行男孩
        Singleton<VarManager>.Instance.SetVar<string>(Definitions.LAST_POWERUP, varName);
    }

    public int[] costs;
    // 成就group
    private LevelResult achievementGroup = null;

    // properties ======

    // 最大级别
    public bool maxedOut
    {
        get
        {
            return Singleton<VarManager>.Instance.GetVar<int>(varName) == costs.Length;
        }
    }

    // 是否被锁
    public override bool locked
    {
        get
        {
            return Singleton<VarManager>.Instance.GetVar<int>(varName) < 0 || (achievementGroup != null && !achievementGroup.isCompleted);
        }
    }

    public override bool bought
    {
        get
        {
            return maxedOut;
        }
    }
    
    public override string itemDescription
    {
        get
        {
            if (locked)
            {
                return Singleton<LanguageManager>.Instance.GetById(varName + "DescriptionInvalid");
            }
            else
            {
                // The key appends the level as text, e.g. level 2 looks up varName +
                // "Description2".
                return Singleton<LanguageManager>.Instance.GetById(varName + "Description" + Singleton<VarManager>.Instance.GetVarString(varName));
            }
        }
    }
}
