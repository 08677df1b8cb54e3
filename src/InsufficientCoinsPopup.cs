/*
 * Popup shown when the player lacks coins. Start builds a coin-shop submenu from a MenuManager
 * definition, finds and hides the popup container, and points a UIAnchor at the UI camera. It also
 * listens for the back event and asks the in-app purchase manager to load its data if that is
 * available and not yet loaded. Opening the popup shows the container outside the two level-select
 * states and slides it from y 33 to -28, and closing slides it back. The back event closes the
 * popup through PopupManager, and OnDestroy stops the slide and removes the listener.
 */
using UnityEngine;
using System.Collections;
using App.Definitions;
using Conditions;
using Strings;

public class InsufficientCoinsPopup : BasePopup
{
	private const float POPUP_Y_START = 33.0f;
	/// <summary>
	/// Evaluates to 33 - 61 = -28, the y the container reaches while the popup is open.
	/// </summary>
	private const float POPUP_Y_END = POPUP_Y_START - 61.0f;
	private GameObject _popup;
	
	private void Start()
	{
		MenuGroup menuDefinition = Singleton<MenuManager>.Instance.GetMenuByName(StringTable.strResourceMenuTemplate());
        CreateSubmenu(menuDefinition);
		
		// The animations and OnDestroy all use _popup, so the container has to exist under this
		// object and Start has to run before the popup opens.
		_popup = g.ChildFinder.FindChildByName(this.gameObject, StringTable.picPopupContainer());
		_popup.SetActive(false);
		
		UIAnchor anchor = g.ChildFinder.FindInChildrenByName<UIAnchor>(this.gameObject, StringTable.picCoinsLinet());
		anchor.uiCamera = GameObject.Find(StringTable.strUICamera()).GetComponent<Camera>();
		
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BACK, HandleBack);
		
		// does not have to be called. only when required
		if (Singleton<InAppPurchaseManager>.Instance.isAvailable && !Singleton<InAppPurchaseManager>.Instance.dataLoaded)
		{
			Singleton<InAppPurchaseManager>.Instance.LoadData();
		}
	}

	private void OnDestroy()
	{
		iTween.Stop(_popup);

        RemoveEventHandlers();
	}

    public override void HandlePopupOpened()
    {
        base.HandlePopupOpened();
		
		// In the level select and its intermission state the container stays hidden, though the
		// slide below still runs.
		_popup.SetActive(Singleton<StateManager>.Instance.state != StringTable.state_LEVEL_SELECT() &&
			Singleton<StateManager>.Instance.state != StringTable.state_LEVEL_SELECT_INTERMISSION());
        ShowOutAnimation();
    }

    public override void HandlePopupClose()
    {
        base.HandlePopupClose();
        ShowInAnimation();
    }

    private void ShowOutAnimation()
    {
        Animate(POPUP_Y_START, POPUP_Y_END);
    }

    private void ShowInAnimation()
    {
        Animate(POPUP_Y_END, POPUP_Y_START);
    }

    private void Animate(float from, float to)
    {
        // Stops any slide still running, for example when the popup is closed while it is still
        // opening, so the new slide starts from the position set next.
        iTween.Stop(_popup);

        Vector3 popupPosition = _popup.transform.localPosition;
        popupPosition.y = from;
        _popup.transform.localPosition = popupPosition;

        // The options give a 0.3 second duration, local movement, an ease-out-expo curve and the
        // end value to under a StringTable key.
        Hashtable param = new Hashtable();

        param.Add(StringTable.wwwTime(), 0.3);
        param.Add(StringTable.wwwIgnoreTimeScale(), true);
        param.Add(StringTable.wwwIsLocal(), true);
        param.Add(StringTable.StringAt43(), to);
        param.Add(StringTable.wwwEaseType(), iTween.EaseType.easeOutExpo);

        iTween.MoveTo(_popup, param);
    }
	
	private void RemoveEventHandlers()
    {
		// Removal is skipped when the EventManager singleton no longer exists.
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.BACK, HandleBack);
		}
    }

    private void CreateSubmenu(MenuGroup menuData)
    {
        GameObject submenuContainerPrefab = Singleton<ResourceManager>.Instance.GetByName(StringTable.strContainerShopCoin());
        GameObject submenuContainer = NGUITools.AddChild(gameObject, submenuContainerPrefab);

        // A positive backgroundHeight replaces the 3x3 background's y scale with that value. Zero
        // or negative leaves the prefab scale, and a missing background is skipped.
        if (menuData.backgroundHeight > 0)
        {
            GameObject submenuBackground3x3 = g.ChildFinder.FindChildByName(submenuContainer, StringTable.picSubmenuBackground3x3());

            if (submenuBackground3x3 != null)
            {
                Vector3 backgroundSize = submenuBackground3x3.transform.localScale;

                backgroundSize.y = menuData.backgroundHeight;

                submenuBackground3x3.transform.localScale = backgroundSize;
            }
        }

        // Expects a UIRelativeTable child in the prefab. The SubMenu added there receives the
        // scroll view, when one exists, before CreateSubMenu fills it from menuData.
        GameObject menuContainer = submenuContainer.GetComponentInChildren<UIRelativeTable>().gameObject;

        SubMenu subMenu = menuContainer.AddComponent<SubMenu>();
		
        UIScrollView scrollview = submenuContainer.GetComponentInChildren<UIScrollView>();
		
		if (scrollview != null)
		{
            subMenu.draggablePanel = scrollview;	
		}

        subMenu.CreateSubMenu(menuData);
    }
	
	private void HandleBack(G.EventData gameEvent)
    {
		Singleton<PopupManager>.Instance.ClosePopup(gameObject);
    }
}
