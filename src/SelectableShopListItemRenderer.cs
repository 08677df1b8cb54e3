/*
 * Shop list item that can be bought and then equipped within a group. The group's var holds the
 * var name of the equipped item. Buying also equips the item when the bought flag ends up true,
 * and equipping writes the group var and sends an equipped event. The equipped graphic and the
 * upgrade-level indicator are refreshed from the item's state whenever the item var or the group
 * var changes.
 */
using UnityEngine;
using App.Definitions;

// Player shop items
public class SelectableShopListItemRenderer : BuyableShopListItemRenderer
{
    private GameObject _equippedGraphic;
    private UpgradeLevel _upgradeLevel;

    public SelectableShopListItemRenderer() : base() { }

    protected override void _Init()
    {
        base._Init();

        // _content is set by the base _Init, so the base call must come first.
        _equippedGraphic = ChildFinder.FindChildByName(_content, Constants.NAME_EQUIPPED);
        _equippedGraphic.SetActive(false);

        _upgradeLevel = GetComponentInChildren<UpgradeLevel>();

        // Starts off until _UpdateFlags sets it from the item's bought state.
        _upgradeLevel.IsOn = false;
    }

    protected override void _Cleanup()
    {
        base._Cleanup();

        if (Singleton<EventManager>.exists)
        {
            Singleton<EventManager>.Instance.RemoveEventListener(selectableItem.groupVarName, _HandleGroupVarChange);
        }
    }

    public override void BuyItem()
    {
        base.BuyItem();

        // The bought flag is read after the base purchase, so the item is equipped only if that
        // purchase set it.
        bool itemBought = Singleton<VarManager>.Instance.GetVar<bool>(selectableItem.varName);

        // If we just bought this, select it too.
        if (itemBought)
        {
            EquipItem();
        }
    }

    public void EquipItem()
    {
        // Other items in the same group listen on this var, so their flags refresh when it is
        // written.
        Singleton<VarManager>.Instance.SetVar<string>(selectableItem.groupVarName, selectableItem.varName);
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.SELECTABLE_SHOP_ITEM_EQUIPPED, _menuItem));
    }

    protected override void _UpdateFlags()
    {
        base._UpdateFlags();

        // Update equip flag.
        if (_equippedGraphic != null)
            _equippedGraphic.SetActive(selectableItem.equipped);

        // Update upgrade level.
        if (_upgradeLevel != null)
            _upgradeLevel.IsOn = selectableItem.bought;
    }

    public override void SetData(MenuItem menuItemVO)
    {
        base.SetData(menuItemVO);

        // Added here and removed in _Cleanup, on the same group var name.
        Singleton<EventManager>.Instance.AddEventListener(selectableItem.groupVarName, _HandleGroupVarChange);

        // Calling with null syncs the flags at once without waiting for an event.
        _HandleGroupVarChange(null);
    }

    protected virtual void _HandleGroupVarChange(EventData args)
    {
        _UpdateFlags();
    }

    protected override void _HandleVarChange(EventData args)
    {
        _UpdateFlags();
    }

    private SelectableShopItem selectableItem
    {
        get { return _menuItem as SelectableShopItem; }
    }
}
