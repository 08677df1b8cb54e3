using UnityEngine;
using App.Definitions;

// Buyable product from the in-game shop.
public class ShopListItemRenderer : MenuItemRenderer
{
    /// <summary>
    /// Largest pixel distance between press and release that still counts as a tap; being in raw
    /// pixels, the same finger motion spans more pixels on denser screens.
    /// </summary>
    private const int _maxClickDelta = 35;

    private bool _selected = false;

    // Things for the prefab.
    protected GameObject _button;
    protected GameObject _selectGraphic;    
    protected GameObject _content;
    protected GameObject _iconContainer;

    // Delegate to detect clicks
    private UIDelegateButton _buttonDelegate;

    // Delegate to notify when clicked.
    public System.Action<ShopListItemRenderer> Clicked;
    public System.Action<ShopListItemRenderer> Updated;

    private Vector2 _downLocation; // Tapped down location.
    /// <summary>
    /// Offset applied to the content while selected, 5 units left and up.
    /// </summary>
    private Vector3 _localOffset = new Vector3(-5f, 5f, 0);
    public ShopListItemRenderer() : base() { }

    // Select or not.
    public bool selected
    {
        get
        {
            return _selected;
        }
        set
        {
            _selected = value;

            _UpdateSelected();
        }
    }

    public ShopItem shopItem
    {
        get { return _menuItem as ShopItem; }
    }

    protected override void _Init()
    {
        // Search for objects.
        _button = ChildFinder.FindChildByName(gameObject, Constants.NAME_BUTTON );
        _content = ChildFinder.FindChildByName(gameObject, Constants.NAME_CONTENT);
        _iconContainer = ChildFinder.FindChildByName(_content, Constants.NAME_ICON);
        _selectGraphic = ChildFinder.FindChildByName(gameObject, Constants.NAME_SELECT_GRAPHIC);

        // Show the selection.
        _UpdateGraphics();

        // Add delegate.
        _buttonDelegate = gameObject.GetComponent<UIDelegateButton>();
        // The delegate must already be on the root object; it is not added here, so a missing one
        // fails on this line.
        _buttonDelegate.Press += _HandlePress;
        _buttonDelegate.Release += _HandleUp;
    }

    protected override void _Cleanup()
    {
        if (_buttonDelegate != null)
        {
            _buttonDelegate.Press -= _HandlePress;
            _buttonDelegate.Release -= _HandleUp;
        }

        if (Singleton<EventManager>.exists)
        {
            Singleton<EventManager>.Instance.RemoveEventListener(shopItem.varName, _HandleVarChange);
        }
    }

    public override void SetData(MenuItem menuItemVO)
    {
        base.SetData(menuItemVO);

        _AddIcon();

        // Add listener, if not added.
        if (!Singleton<EventManager>.Instance.HasEventListener(shopItem.varName, _HandleVarChange))
        {
            Singleton<EventManager>.Instance.AddEventListener(shopItem.varName, _HandleVarChange);
        }

        // Fake VoChange for sync.
        _HandleVarChange(null);
    }

    // Get the collider container alerts.
    public override GameObject[] GetColliderContainers()
    {
        UIDelegateButton[] buttons = gameObject.GetComponentsInChildren<UIDelegateButton>();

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

    protected void _DispatchClickEvent(EventData data)
    {
        _OnClicked();
    }

    protected virtual void _UpdateSelected()
    {
        // Reset the button state or you can have problems (for example when this this pressed and then called again you will
        // get a duplicate entry for the flic).
        if (_selected)
        {
            // Sent only when becoming selected, to reset press state held elsewhere.
            Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.BUTTON_DOWN, null));
        }

        _UpdateGraphics();
        _UpdateFlags();
    }

    protected virtual void _UpdateFlags()
    {
    }

    protected virtual void _AddIcon()
    {
        string iconResource = Singleton<ResourceManager>.Instance.GetResourceByName(shopItem.varName + Constants.RESACE_THUMB_SUFFIX);

        // Locked items show the shared locked icon instead of their own thumbnail.
        if (shopItem.locked)
        {
            iconResource = Singleton<ResourceManager>.Instance.GetResourceByName(Constants.RESOURCE_LOCKED);
        }

        if (iconResource != null)
        {
            // Each call adds a new icon child without removing earlier ones.
            GameObject icon = NGUITools.AddChild(_iconContainer, (GameObject)Resources.Load(iconResource, typeof(GameObject)));
            var iapIconContainer = ChildFinder.FindChildByName(icon, Constants.NAME_IAP_ICON_CONTAINER);

            if (iapIconContainer != null)
            {
                var iapIconSprite = iapIconContainer.GetComponent<UISprite>();

                if (iapIconSprite != null)
                {
                    // So IAP Icon is on top of all other icons.
                    iapIconSprite.depth = 3;
                }
            }

            var lockedIconContainer = ChildFinder.FindChildByName(icon, Constants.NAME_LOCKED);

            if (lockedIconContainer != null)
            {
                var lockedIconSprite = lockedIconContainer.GetComponent<UISprite>();

                if (lockedIconSprite != null)
                {
                    // So locked icon is on top of all other icons.
                    lockedIconSprite.depth = 4;
                }
            }

            _RemoveUIPanels(icon);

            ChildFinder.SetLayerRecursively(icon, gameObject.layer);
        }

        _UpdateFlags();
    }

    // Notify of click.
    protected void _OnClicked()
    {
        if (Clicked != null)
            Clicked(this);
    }

    protected void _OnUpdated()
    {
        if (Updated != null)
            Updated(this);
    }

    // Show the selection.
    private void _UpdateGraphics()
    {
        _content.transform.localPosition = _selected ? _localOffset : Vector3.zero;
       
        // The button is hidden while selected, so a selected entry cannot be tapped again.
        _button.SetActive (!_selected);
    }

    // Notes where the click down happened, so that dragging vs selecting can be determined.
    private void _HandlePress(UIDelegateButton button, System.Object data)
    {
        // Vector of where the user tapped down.
        _downLocation = UICamera.currentTouch.pos;
    }

    // Things that happen on a tap.
    private void _HandleUp(UIDelegateButton button, System.Object data)
    {
        // Vector of where the user released.
        // Note: the delta is NOT the speed while the finger is down, 
        // but the raw difference in pixels.
        // As such, this number is relative to the screen pixel density
        var upLocation = UICamera.currentTouch.pos;
        float delta = (_downLocation - upLocation).magnitude;

        // A tap selects only when not already selected and the finger moved under 35 pixels;
        // longer moves are taken as drags.
        if (!selected && Mathf.Abs(delta) < _maxClickDelta)
        {
            _DispatchSelect();
        }
    }

    // Notify who cares we were clicked.
    protected void _DispatchSelect()
    {
        _DispatchClickEvent(new ItemClickEvent(ItemClickEvent.CLICK, this));
    }

    protected virtual void _HandleVarChange(EventData args)
    {
    }
}
