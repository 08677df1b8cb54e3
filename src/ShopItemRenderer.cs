/*
 * Base renderer for shop items. _Init finds the optional labels, icon container and locked and
 * select graphics, hooks every click delegate (adding one to the root if there are none), adds a
 * font changer and listens for language changes. SetData refreshes the localized labels, adds the
 * icon, listens once on the item's var and syncs, and then sets the category text and locked
 * graphic. A click becomes an ItemClickEvent passed to OnClickEvent subscribers. shopItem is
 * _menuItem cast to ShopItem.
 */
using UnityEngine;

// Shopping item renderer.
public class ShopItemRenderer : MenuItemRenderer
{
    // Games GUIs.
    protected UILabel itemName = null;
    protected UILabel itemDescription = null;
    /// <summary>
    /// The locked and select graphics are optional; every use checks them for null.
    /// </summary>
    private GameObject _lockedGraphic = null;
    private GameObject _selectGraphic = null;
    protected GameObject iconContainer = null;
    private UILabel _itemCategory = null;

    // Dynamic position of item.
    private UIRelativeTable _relativeTable = null;

    // Delegates to detect clicks
    private UIButtonDelegate[] _buttonDelegate;

    protected bool _selected = false;

    //Delegates.
    public delegate void ItemClickHandler(EventData data);
    public event ItemClickHandler OnClickEvent;

    public ShopItemRenderer() : base() { }

    protected override void _Init()
    {
        // Get GUIs.
        itemName = ChildFinder.FindInChildrenByName<UILabel>(gameObject, Constants.NAME_NAME);
        itemDescription = ChildFinder.FindInChildrenByName<UILabel>(gameObject, Constants.NAME_DESCRIPTION);
        iconContainer = ChildFinder.FindChildByName(gameObject, Constants.NAME_ICON);

        // Get lock graphic.
        _lockedGraphic = ChildFinder.FindChildByName(gameObject, Constants.NAME_LOCKED);

        // Get select graphic.
        _selectGraphic = ChildFinder.FindChildByName(gameObject, Constants.NAME_SELECT_GRAPHIC);

        if (_lockedGraphic != null)
        {
            // The category label is looked up only under the locked graphic, so it stays null when
            // that graphic is missing.
            _itemCategory = ChildFinder.FindInChildrenByName<UILabel>(_lockedGraphic, Constants.NAME_PURCHASE_CHOICE);
        }

        if (_selectGraphic != null)
            _selectGraphic.SetActive(_selected);

        // Search for buttons.
        _buttonDelegate = gameObject.GetComponentsInChildren<UIButtonDelegate>();

        // With no delegate in the hierarchy, one is added to the root so the item can still be
        // clicked.
        if (_buttonDelegate.Length == 0)
            _buttonDelegate = new UIButtonDelegate[] { gameObject.AddComponent<UIButtonDelegate>() };

        // Add delegate
        foreach (UIButtonDelegate ub in _buttonDelegate)
            ub.OnClickEvent += _HandleClick;

        // Add font changer to this SIR.
        ChildFinder.AddFontChanger(gameObject);

        Singleton<EventManager>.Instance.AddEventListener(Constants.MAIN_LANGUAGE, _HandleLanguageChanged);
    }

    protected override void _Cleanup()
    {
        foreach (UIButtonDelegate ub in _buttonDelegate)
            ub.OnClickEvent -= _HandleClick;

        if (Singleton<EventManager>.exists)
        {
            // Matches the var listener added in SetData.
            Singleton<EventManager>.Instance.RemoveEventListener(shopItem.varName, _HandleVarChange);
            Singleton<EventManager>.Instance.RemoveEventListener(Constants.MAIN_LANGUAGE, _HandleLanguageChanged);
        }
    }

    protected void _DispatchClickEvent(EventData data)
    {
        if (OnClickEvent != null)
            OnClickEvent(data);
    }

    // Handler click events.
    private void _HandleClick(EventData data)
    {
        _DispatchSelect();
    }

    // Notify who cares we were clicked.
    protected void _DispatchSelect()
    {
        _DispatchClickEvent(new ItemClickEvent(ItemClickEvent.CLICK, this));
    }

    public bool selected
    {
        get { return _selected; }

        // Show and Hide both set the graphic to _selected, so either one shows the current state;
        // subclasses can override them.
        set
        {
            _selected = value;

            // Hide and show.
            if (_selected)
            {
                Show();
            }
            else
            {
                Hide();
            }
        }
    }

    public virtual void Show()
    {
        if (_selectGraphic != null)
            _selectGraphic.SetActive(_selected);
    }

    public virtual void Hide()
    {
        if (_selectGraphic != null)
            _selectGraphic.SetActive(_selected);
    }

    private void _HandleTweenUpdate()
    {
        // The table is looked up once and cached; when no parent has one, a message is logged and
        // nothing is repositioned.
        if (_relativeTable == null)
        {
            // Element table may not be on this level, check parents.
            _relativeTable = NGUITools.FindInParents<UIRelativeTable>(gameObject);

            if (_relativeTable == null)
            {
                NELogger.Log("No relative table for "+name);
                return;
            }
        }

        // Asks the table to lay out its children again.
        _relativeTable.repositionNow = true;
    }

    public override void SetData(MenuItem menuItemVO)
    {
        base.SetData(menuItemVO);

        _HandleLanguageChanged();

        _AddIcon();

        // Add listener, if not added.
        if (!Singleton<EventManager>.Instance.HasEventListener(shopItem.varName, _HandleVarChange))
        {
            Singleton<EventManager>.Instance.AddEventListener(shopItem.varName, _HandleVarChange);
        }

        // Fake VoChange for sync.
        _HandleVarChange(null);

        if (_itemCategory != null)
            _itemCategory.text = Singleton<LanguageManager>.Instance.GetById(shopItem.varName + Constants.PROPERTY_CATEGORY_SUFFIX);

        if (_lockedGraphic != null)
            _lockedGraphic.SetActive(shopItem.locked);

    }

    protected virtual void _HandleLanguageChanged(EventData data = null)
    {
        _UpdateLabels();
    }

    protected void _UpdateLabels()
    {
        if (itemName != null)
        {
            itemName.text = Singleton<LanguageManager>.Instance.GetById(shopItem.varName);
        }

        if (itemDescription != null)
        {
            itemDescription.text = Singleton<LanguageManager>.Instance.GetById(shopItem.varName + Constants.PROPERTY_DESCRIPTION_SUFFIX);
        }

        // For the player id item, the description shows the game-play UID inserted into a
        // localized format, and an empty UID is replaced by a placeholder.
        if (shopItem.varName == Constants.ITEM_PLAYER_ID)
        {
            string gamePlayUID = Singleton<SettingsManager>.Instance.GamePlayUID;
            if (gamePlayUID == string.Empty)
            {
                gamePlayUID = Constants.MISSING_ID;
            }
            
            string toShowString = string.Format(Singleton<LanguageManager>.Instance.GetById(Constants.LANG_SHOP_PLAYER_ID), gamePlayUID);
            itemDescription.text = toShowString;
        }
    }

    protected virtual void _AddIcon()
    {
        // The lookup can return null; in that case no icon is added.
        string iconResource = Singleton<ResourceManager>.Instance.GetResourceByName(shopItem.varName + Constants.RESACE_THUMB_SUFFIX);

        if (iconResource != null)
        {
            // Instantiates the loaded prefab as a child of the icon container.
            GameObject icon = NGUITools.AddChild(iconContainer, (GameObject)Resources.Load(iconResource, typeof(GameObject)));
            _RemoveUIPanels(icon);

            // Puts the icon on the item's layer so it is rendered together with the item.
            ChildFinder.SetLayerRecursively(icon, gameObject.layer);
        }
    }

    protected virtual void _HandleVarChange(EventData args)
    {
    }

    public override GameObject[] GetColliderContainers()
    {
        UIButtonDelegate[] buttons = gameObject.GetComponentsInChildren<UIButtonDelegate>();

        // The result is never empty: no delegates give the item itself, and three delegates give
        // their three objects.
        var returnVal = new GameObject[buttons.Length == 0 ? 1 : buttons.Length];

        if (buttons.Length == 0)
        {
            returnVal[0] = gameObject;
        }
        else
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                returnVal[i] = buttons[i].gameObject;
            }
        }

        return returnVal;
    }

    public ShopItem shopItem
    {
        get { return _menuItem as ShopItem; }
    }
}
