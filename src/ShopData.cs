/*
 * ShopItem resolves its display name and description from LanguageManager using varName and
 * varName plus "Description", and is unlocked unless a subclass overrides locked.
 */
using System;
using UnityEngine;
using Conditions;

[Serializable]
public class ShopItem : ActivatableItem
{
    public ShopItem(string varName, string id) : base(id)
    {
        this.varName = varName;
    }

    public virtual bool locked { get { return false; } }
    public string varName;

    public virtual string itemName
    {
        get { return Singleton<LanguageManager>.Instance.GetById(varName); }
    }
    public virtual string itemDescription
    {
        get { return Singleton<LanguageManager>.Instance.GetById(varName + "Description"); }
    }
}

[Serializable]
public class ShopItemUpgrade
{
    public ShopItemUpgrade(string varName, int[] costsPerLevel)
    {
        this.upgradeVarName = varName;
        this.costsPerLevel = costsPerLevel;
    }
    public string upgradeVarName;
    public int[] costsPerLevel;

    public int costs
    {
        get
        {
            // The level read from VarManager indexes costsPerLevel; at or past its end the cost is
            // -1, e.g. three costs at level 3 gives -1.
            int level = Singleton<VarManager>.Instance.GetVar<int>(upgradeVarName);
            if (level < costsPerLevel.Length) return costsPerLevel[level];
            else return -1;
        }
    }
}
