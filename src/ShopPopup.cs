/*
 * Runs the shop popup: it builds three shop menus side by side, optionally headed by a no-ads
 * purchase row, and shows a detail panel for the item selected in any of them. Selection, buy and
 * use events flow into ShowItemDetail, which rebuilds the panel's buttons, level bars and
 * highlight target from the item's type and state. Opening shows a banner ad when the no-ads
 * variable exists and is false; closing hides it only if it was shown. Back restores the
 * remembered menu state or goes to missions, and _RemoveListenerForClose undoes the subscriptions
 * made in _Init.
 */
using System.Collections.Generic;
using UnityEngine;
using App.Definitions;

public class ShopPopup : BasePopup
{
    /// <summary>
    /// Parent for the no-ads header and the three menu renderers.
    /// </summary>
    public GameObject menuContent;

    // layer
    private string oldMenu;
    
    // item
    private List<ShopListRenderer> shopMenus;
    // selected
    private ShopListItemRenderer selectedShopItem;

    // ====== detail ========
    private UILabel itemName;
    private UILabel itemDescription;
    // 购买按钮
    private GameObject buyButton;
    /// <summary>
    /// Shown instead of buyButton when the item is not buyable, with the same price text.
    /// </summary>
    private GameObject buyButtonWithMoney;
    // 使用/在使用中按钮
    private GameObject useButton;
    private GameObject usingButton;
    // 以购买
    private GameObject bought;
    // 解锁
    private GameObject locked;
    // 按钮监听
    private UIDelegateButton buyDelegate;
    private UIBuyButton buyButtonComp;
    private UIBuyButton buyButtonWithMoneyComp;
    private UIDelegateButton useDelegate;
    // 升级描述面板
    private GameObject levels;
    private GameObject levels6;
    // 描述
    private GameObject descriptionInvalid;
    // 飞天男孩
    private GameObject hero;
    private CharacterAnimationController heroAnimation;
    /// <summary>
    /// Keeps the talking animation from restarting while it is already playing.
    /// </summary>
    private bool isHeroPlaying;
    // 文字打字机，因为物体层级太复杂，用GetComponentInChildren代替FindInChildren
    private UITypingLabel typingLabel;

    // ========广告
    private GameObject adObject;
    /// <summary>
    /// The no-ads purchase row, created only while the no-ads variable exists and is false.
    /// </summary>
    private GameObject header;
    /// <summary>
    /// Set by ShowAd so that HideAd hides the banner only if this popup showed it.
    /// </summary>
    private bool shownAd;

    protected override void _Init()
    {  
        // 捕获oldMenu，onEvent界面是popup，但是要从原来的界面mode中出来。
        oldMenu = Singleton<StateManager>.Instance.state;
        // The previous state is saved so OnBack can restore it.
        Singleton<StateManager>.Instance.state = Definitions.MENU_SHOP;

        Singleton<EventManager>.Instance.AddEventListener(GameEvent.BACK, OnBack);

        // 获取数据
        var datas = new System.Collections.ArrayList { Definitions.MENU_INVENTORY, Definitions.MENU_PET, Definitions.MENU_BUY_COIN };

        shopMenus = new List<ShopListRenderer>();
        int idx = 0;
        // Menus are laid out 184 units apart along x: 0, 184, 368.
        int space = 184;
        int pushHelperY = 0;
        // The header appears only when the variable exists and is false; a missing variable means
        // no header and no offset.
        if (Singleton<VarManager>.Instance.HasVar(Definitions.HAS_NO_AD) && !Singleton<VarManager>.Instance.GetVar<bool>(Definitions.HAS_NO_AD))
        {
            header = NGUITools.AddChild(menuContent, Singleton<ResourceManager>.Instance.GetByName("NoAdItemShopRenderer"));
            var renderer = header.GetComponent<InAppPurchaseShopItemRenderer>();
            renderer.Init(Singleton<InAppPurchaseManager>.Instance.GetInAppPurchaseByProductId(Definitions.HAS_NO_AD));
            // 资源加进来之后需要初始化一下layer
            ChildFinder.SetLayerRecursively(header, menuContent.layer);

            // This lets the header go and the menus move up if no-ads is bought while the popup is
            // open.
            Singleton<EventManager>.Instance.AddEventListener(Definitions.HAS_NO_AD, OnNoAdWornHeader);

            // Menus are pushed down 93 units to make room for the header; OnNoAdWornHeader later
            // sets them back to 0.
            pushHelperY = -93;
        }
        
        foreach (string menuName in datas)
        {
            var menuData = Singleton<MenuManager>.Instance.GetMenuByName(menuName);
            var shopRenderer = NGUITools.AddChild(menuContent, Singleton<ResourceManager>.Instance.GetByName("ShopMenu"));
            shopRenderer.transform.localPosition = new Vector3(idx, pushHelperY, 0);
            idx += space;
            var shopScrollView = shopRenderer.GetComponent<ShopListRenderer>();
            shopScrollView.SetData(menuData);
            shopScrollView.OnItemSelect += OnShopItemSelect;
            shopScrollView.OnItemUpdated += OnShopItemUpdated;
            shopMenus.Add(shopScrollView);
        }

        // Inventory counts as opened first, so its badge is cleared right away.
        Singleton<EventManager>.Instance.DispatchEvent(new MenuEvent(MenuEvent.MENU_OPENED, Definitions.MENU_INVENTORY));
        OnMenuUpdated(Definitions.MENU_INVENTORY);
        
        GameObject detailParent = ChildFinder.FindChildByName(this.gameObject, "Detail");
        itemName = ChildFinder.FindInChildrenByName<UILabel>(detailParent, "Name");
        itemDescription = ChildFinder.FindInChildrenByName<UILabel>(detailParent, "Description");
        buyButton = ChildFinder.FindChildByName(detailParent, "Button1");
        buyButtonComp = buyButton.GetComponent<UIBuyButton>();
        buyButtonWithMoney = ChildFinder.FindChildByName(detailParent, "Button2");
        buyButtonWithMoneyComp = buyButtonWithMoney.GetComponent<UIBuyButton>();
        useButton = ChildFinder.FindChildByName(detailParent, "Use");
        usingButton = ChildFinder.FindChildByName(detailParent, "Using");
        bought = ChildFinder.FindChildByName(detailParent, "Bought");
        locked = ChildFinder.FindChildByName(detailParent, "Locked");
        // Click delegates are attached here only to buyButton and useButton.
        buyDelegate = buyButton.AddComponent<UIDelegateButton>();
        buyDelegate.Release += OnBuy;
        useDelegate = useButton.AddComponent<UIDelegateButton>();
        useDelegate.Release += OnUse;
        levels = ChildFinder.FindChildByName(detailParent, "Levels");
        levels6 = ChildFinder.FindChildByName(detailParent, "Levels6");
        descriptionInvalid = ChildFinder.FindChildByName(detailParent, "DescriptionInvalid");
        hero = ChildFinder.FindChildByName(detailParent, "FlyingBoy");
        heroAnimation = hero.GetComponent<CharacterAnimationController>();
        heroAnimation.AnimationCompleted += OnHeroAnimationCompleted;
        typingLabel = detailParent.GetComponentInChildren<UITypingLabel>();
        typingLabel.StartTyping += OnTypingStart;
        typingLabel.StopTyping += OnTypingStop;

        // Runs after all detail lookups, which it needs; with no selection the panel shows the
        // unknown-item text and no buttons.
        ShowItemDetail(null);
        ChildFinder.AddFontChanger(gameObject);
    }

    public override void HandlePopupOpened()
    {
        base.HandlePopupOpened();

        ShowAd();
    }

    /// <summary>
    /// The banner is hidden before the base close runs.
    /// </summary>
    public override void HandlePopupClose()
    {
        HideAd();

        base.HandlePopupClose();
    }

    protected override void _Cleanup()
    {
        base._Cleanup();

        _RemoveListenerForClose();
    }

    /// <summary>
    /// Called from both OnBack and _Cleanup; removing a C# event handler that is no longer attached
    /// has no effect.
    /// </summary>
    private void _RemoveListenerForClose()
    {
        // EventManager is touched only while it still exists.
        if (Singleton<EventManager>.exists)
        {
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BACK, OnBack);
            Singleton<EventManager>.Instance.RemoveEventListener(Definitions.HAS_NO_AD, OnNoAdWornHeader);
        }

        foreach (var menu in shopMenus)
        {
            menu.OnItemSelect -= OnShopItemSelect;
            menu.OnItemUpdated -= OnShopItemUpdated;
        }
        buyDelegate.Release -= OnBuy;
        useDelegate.Release -= OnUse;
        heroAnimation.AnimationCompleted -= OnHeroAnimationCompleted;
        typingLabel.StartTyping -= OnTypingStart;
        typingLabel.StopTyping -= OnTypingStop;
    }

    private void OnMenuUpdated(string menuName)
    {
        // Clears the menu's badge variable, named menuName plus MENU_BADGE, if it is set.
        string varName = menuName + Definitions.MENU_BADGE;
        if (Singleton<VarManager>.Instance.GetVar<bool>(varName))
        {
            Singleton<VarManager>.Instance.SetVar<bool>(varName, false);
        }
    }

    private void ShowAd()
    {
        bool hasAd = false;
        // 如果有配置开关,并且没有关
        hasAd = Singleton<VarManager>.Instance.HasVar(Definitions.HAS_NO_AD) && !Singleton<VarManager>.Instance.GetVar<bool>(Definitions.HAS_NO_AD);
        if (hasAd)
        {
            Singleton<AdManager>.Instance.ShowBannerAd();
            shownAd = true;
        }
    }

    private void HideAd()
    {
        if (shownAd)
        {
            Singleton<AdManager>.Instance.HideBannerAd();
            shownAd = false;
        }
    }

    /// <summary>
    /// The three type checks run in order, and later ones override earlier ones when several apply.
    /// A bought, unlocked selectable item hides buy buttons the buyable branch showed, and an
    /// upgradable item replaces adObject with its current level object.
    /// </summary>
    private void ShowItemDetail(ShopListItemRenderer renderer)
    {
        // adObject is reset so that ShowAdObject highlights only an object chosen for the current
        // item.
        adObject = null;

        descriptionInvalid.SetActive(false);
        if (renderer != null)
        {
            itemName.text = renderer.shopItem.itemName;
            itemDescription.text = renderer.shopItem.itemDescription;
            if (renderer.shopItem is BuyableShopItem)
            {
                var shopItem = renderer.shopItem as BuyableShopItem;
                int price = shopItem.GetPrice();
                if (shopItem.locked)
                {
                    locked.SetActive(true);
                    buyButton.SetActive(false);
                    buyButtonWithMoney.SetActive(false);
                }
                else if (price > 0)
                {
                    // Reached for an unlocked item with a positive price; buyable decides which of
                    // the two buttons carries the price.
                    locked.SetActive(false);
                    if (shopItem.buyable)
                    {
                        buyButton.SetActive(true);
                        buyButtonWithMoney.SetActive(false);
                        buyButtonComp.SetLabelText(price.ToString());
                    }
                    else
                    {
                        buyButton.SetActive(false);
                        buyButtonWithMoney.SetActive(true);
                        buyButtonWithMoneyComp.SetLabelText(price.ToString());
                    }
                }
                else
                {
                    // A price of 0 or -1, e.g. an upgradable item at max level, shows neither buy
                    // button.
                    buyButton.SetActive(false);
                    buyButtonWithMoney.SetActive(false);
                    locked.SetActive(false);
                }

                adObject = descriptionInvalid;
            }

            if (renderer.shopItem is SelectableShopItem)
            {
                bool itemBought;
                bool equiped;
                var shopItem = renderer.shopItem as SelectableShopItem;
                itemBought = shopItem.bought;
                equiped = shopItem.equipped;
                // Use or Using appears only for bought, unlocked items, and then both buy buttons
                // are hidden.
                if (itemBought && !shopItem.locked)
                {
                    // 买了之后就显示,根据是否正在使用是否显示使用按钮
                    usingButton.SetActive(equiped);
                    useButton.SetActive(!equiped);
                    buyButton.SetActive(false);
                    buyButtonWithMoney.SetActive(false);
                }
                else
                {
                    // 被锁，不能使用
                    usingButton.SetActive(false);
                    useButton.SetActive(false);
                }

                adObject = descriptionInvalid;
            }
            else
            {
                useButton.SetActive(false);
                usingButton.SetActive(false);
            }

            if (renderer.shopItem is UpgradableShopItem)
            {
                var shopItem = renderer.shopItem as UpgradableShopItem;
                UpgradeLevels levelsComponent = null;
                // Exactly three costs use the Levels panel; any other count uses Levels6.
                if (shopItem.costs.Length == 3)
                {
                    levels.SetActive(true);
                    levels6.SetActive(false);
                    levelsComponent = levels.GetComponent<UpgradeLevels>();
                }
                else
                {
                    levels6.SetActive(true);
                    levels.SetActive(false);
                    levelsComponent = levels6.GetComponent<UpgradeLevels>();

                }
                // Setting varName makes UpgradeLevels track this item's level and light its bars.
                levelsComponent.varName = shopItem.varName;
                // Can be null when the level is 0 or exceeds the bar count.
                adObject = levelsComponent.currentLevelObject;
                
                // The bought badge shows only at max level.
                bought.SetActive(shopItem.maxedOut);
            }
            else
            {
                levels6.SetActive(false);
                levels.SetActive(false);
                bought.SetActive(false);
            }
        }
        else
        {
            // With no selection every control is hidden and placeholder text is shown.
            itemName.text = Singleton<LanguageManager>.Instance.GetById("unknownItem");
            itemDescription.text = Singleton<LanguageManager>.Instance.GetById("unknownItemDescription");
            levels6.SetActive(false);
            levels.SetActive(false);
            buyButton.SetActive(false);
            buyButtonWithMoney.SetActive(false);
            useButton.SetActive(false);
            usingButton.SetActive(false);
            bought.SetActive(false);
            locked.SetActive(false);
            descriptionInvalid.SetActive(false);
        }
    }
    
    /// <summary>
    /// adObject must carry a BoughtHighlight component; a null adObject is skipped.
    /// </summary>
    private void ShowAdObject()
    {
        if (adObject != null)
        {
            adObject.SetActive(true);
            adObject.GetComponent<BoughtHighlight>().ShowBoughtHighlight();
        }
    }

    private void OnBack(EventData evt)
    {
        // Acts only when at most one popup is open; otherwise this handler does nothing.
        if (Singleton<PopupManager>.Instance.openPopupCount <= 1)
        {
            // Listeners are removed before closing so later back events no longer reach this
            // popup.
            _RemoveListenerForClose();

            // Pending missions take priority over returning to the saved menu.
            if (Singleton<MissionManager>.Instance.hasMissionsToFinish)
            {
                Singleton<StateManager>.Instance.state = Definitions.MENU_MISSION;
            }
            else
            {
                Singleton<StateManager>.Instance.state = oldMenu;
            }
            Singleton<PopupManager>.Instance._CloseTopPopup();
        }
    }

    private void OnNoAdWornHeader(EventData evt)
    {
        // 购买无广告后
        if (Singleton<VarManager>.Instance.HasVar(Definitions.HAS_NO_AD) && Singleton<VarManager>.Instance.GetVar<bool>(Definitions.HAS_NO_AD))
        {
            if (header != null)
            {
                Destroy(header);
            }

            // Moves the menus from the -93 offset back to y = 0 now that the header is gone.
            foreach (var menu in shopMenus)
            {
                var pos = menu.transform.localPosition;
                pos.y = 0;
                menu.transform.localPosition = pos;
            }

            // The banner is hidden too, through the shownAd guard.
            HideAd();
        }
    }

#region data process
    /// <summary>
    /// Clicking the selected item again deselects it. E.g. with A selected, clicking A clears the
    /// selection and shows the placeholder panel, while clicking B unselects A and selects B.
    /// </summary>
    private void OnShopItemSelect(ShopListItemRenderer renderer)
    {
        if (selectedShopItem != null)
        {
            selectedShopItem.selected = false;
        }
        if (renderer == selectedShopItem)
        {
            selectedShopItem = null;
        }
        else
        {
            selectedShopItem = renderer;
        }
        if (selectedShopItem != null)
        {
            selectedShopItem.selected = true;
        }
        ShowItemDetail(selectedShopItem);
    }

    /// <summary>
    /// Only changes to the selected item redraw the panel.
    /// </summary>
    private void OnShopItemUpdated(ShopListItemRenderer renderer)
    {
        if (renderer == selectedShopItem)
        {
            ShowItemDetail(renderer);
        }
    }

    /// <summary>
    /// The panel is redrawn after buying so ShowItemDetail picks adObject from the new state, e.g.
    /// the newly lit level bar, before ShowAdObject highlights it.
    /// </summary>
    private void OnBuy(UIDelegateButton button, object context)
    {
        if (selectedShopItem is BuyableShopListItemRenderer)
        {
            ((BuyableShopListItemRenderer)selectedShopItem).BuyItem();
            ShowItemDetail(selectedShopItem);
            ShowAdObject();
        }
    }

    /// <summary>
    /// Equips the selected item and redraws the panel so Use switches to Using.
    /// </summary>
    private void OnUse(UIDelegateButton button, object context)
    {
        if (selectedShopItem is SelectableShopListItemRenderer)
        {
            ((SelectableShopListItemRenderer)selectedShopItem).EquipItem();
            ShowItemDetail(selectedShopItem);
        }
    }
#endregion

#region animation
    /// <summary>
    /// The flag keeps repeated typing starts from restarting the talking animation.
    /// </summary>
    private void OnTypingStart()
    {
        if (!isHeroPlaying)
        {
            isHeroPlaying = true;
            heroAnimation.Play("Feng_talking");
        }
    }

    private void OnTypingStop()
    {
    }

    /// <summary>
    /// Clears the flag so the next typing start can play talking again.
    /// </summary>
    private void OnHeroAnimationCompleted()
    {
        isHeroPlaying = false;
        heroAnimation.Play("Feng_idle");
    }
#endregion
}
