/*
 * Shop button that buys one consumable, chosen in the inspector by its var name. Start finds the
 * labels and overlay, collects the click delegates or adds one, searches every menu group for the
 * ConsumableShopItem with that var name, listens to the consumable's var and the main coins var,
 * and then syncs both. A click buys when the cached coin check passes and makes the owned count
 * pop. Otherwise it disables the backing button, sends a not-enough-coins event and flashes the
 * overlay until the button is enabled again. Reaching the item's limit replaces the count with a
 * max text and disables the button.
 */
using System.Collections;
using UnityEngine;
using App.Definitions;
using Conditions;

public class IndividualConsumableButton : MonoBehaviour
{
    //Fields
    public VarPicker consumableVarName = new VarPicker();

    /// <summary>
    /// The number of times the overlay is hidden again during one failure flash.
    /// </summary>
    private const int NUM_FLASHES = 2;
    /// <summary>
    /// Seconds between two toggles of the overlay.
    /// </summary>
    private const float flashSpeed = 0.12f;

    // These won't populate in the editor until play cause they are pooled res.
    private GameObject partsLocked;
    private UILabel consumableText;
    private UILabel priceText;
    private UILabel numberOwnedText;

    // Delegate to detect clicks
    private UIButtonDelegate[] _buttonDelegate;

    //cache these values
    private ConsumableShopItem shopItem;
    /// <summary>
    /// Set by _HandleCoinsValueChange and read on click, so clicks never query the coin balance
    /// themselves.
    /// </summary>
    private bool hasEnoughCoins;
    private Vector3 numberLocalScale;

    void Start()
    {
        // init UI stuff;
        partsLocked = ChildFinder.FindChildByName(gameObject, Constants.NAME_OVERLAY_PARENT);
        consumableText = ChildFinder.FindInChildrenByName<UILabel>(gameObject, Constants.NAME_NAME);
        priceText = ChildFinder.FindInChildrenByName<UILabel>(gameObject, Constants.NAME_COST);
        numberOwnedText = ChildFinder.FindInChildrenByName<UILabel>(gameObject, Constants.NAME_NUMBER_OWNED);

        // Store this so we can return it after the pop.
        numberLocalScale = numberOwnedText.gameObject.transform.localScale;

        // search for buttons.
        _buttonDelegate = gameObject.GetComponentsInChildren<UIButtonDelegate>();
        
        // With no delegate in the hierarchy, one is added to the root object so clicks are still
        // received.
        if (_buttonDelegate.Length == 0)
            _buttonDelegate = new UIButtonDelegate[] { gameObject.AddComponent<UIButtonDelegate>() };

        // Search all groups for the VO.
        foreach (MenuGroup groupVO in Singleton<MenuManager>.Instance.menuGroups)
        {
            foreach (MenuItem menuItem in groupVO.menuItems)
            {
                if (menuItem is ConsumableShopItem)
                {
                    ConsumableShopItem shopItemCheck = (ConsumableShopItem)menuItem;
                    // The first match wins; the inner break and the check below end both loops.
                    if (shopItemCheck.varName == consumableVarName.selected)
                    {
                        shopItem = shopItemCheck;
                        break;
                    }
                }
            }

            if (shopItem != null)
                break;
        }

        // Add delegate listeners.
        foreach (UIButtonDelegate ub in _buttonDelegate)
        {
            ub.OnClickEvent += _HandleButtonClick;
        }

        Singleton<EventManager>.Instance.AddEventListener(consumableVarName.selected, _HandleValueChange);
		Singleton<EventManager>.Instance.AddEventListener(ShopEvent.MAIN_COINS, _HandleCoinsValueChange);

        partsLocked.SetActive(false);
        // From here on shopItem is used without a null check, so a ConsumableShopItem with the
        // picked var name must exist in some menu group.
        consumableText.text = Singleton<LanguageManager>.Instance.GetById(shopItem.varName);

        priceText.text = shopItem.GetPrice().ToString();
        // Calling both handlers with null sets the coin flag and the owned count before any event
        // arrives.
        _HandleCoinsValueChange(null);
        _HandleValueChange(null);
    }

    void OnDestroy()
    {
		// Listeners are removed only while the EventManager singleton still exists.
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(ShopEvent.MAIN_COINS, _HandleCoinsValueChange);
			Singleton<EventManager>.Instance.RemoveEventListener(consumableVarName.selected, _HandleValueChange);
		}
		foreach (UIButtonDelegate ub in _buttonDelegate)
            ub.OnClickEvent -= _HandleButtonClick;
    }

    private void _ShowNotEnoughMessage()
    {
        UIImageButton backingButton = gameObject.GetComponent<UIImageButton>();
        // Disabled for the whole flash so repeated clicks cannot stack flashes; it is enabled
        // again when the flash ends.
        backingButton.isEnabled = false;

        Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.NOT_ENOUGH_COINS, null, 0f));

        StartCoroutine(_FlashBorders(NUM_FLASHES));
    }

    // Flash the overlay to show the buy failed.
    private IEnumerator _FlashBorders(int numLoops)
    {
        // Trace with 2 loops and the overlay starting hidden: show, hide (1 left), show, hide (0
        // left), then the button is enabled again. That is four toggles at 0.12 s each, about 0.48
        // s in all.
        yield return new WaitForSeconds(flashSpeed);

        if (partsLocked.activeInHierarchy)
        {
            partsLocked.SetActive(false);
            numLoops--;
        }
        else
        {
            partsLocked.SetActive(true);
        }

        if (numLoops > 0)
            StartCoroutine(_FlashBorders(numLoops));
        else
        {
            UIImageButton backingButton = gameObject.GetComponent<UIImageButton>();
            backingButton.isEnabled = true;
        }
    }

    // Make the number owned "pop" a little
    private void _ShowMarkChanged()
    {
        // Doubles x and y but keeps z, then tweens back to the stored scale over 0.4 s.
        numberOwnedText.gameObject.transform.localScale = new Vector3(numberLocalScale.x * 2, numberLocalScale.y * 2, numberLocalScale.z);

        iTween.ScaleTo(numberOwnedText.gameObject, numberLocalScale, 0.4f);
    }

    // Synch this UI with the owned amount of the consumable.
    private void _HandleValueChange(EventData args = null)
    {
        int currentConsumableValue = Singleton<VarManager>.Instance.GetVar<int>(consumableVarName.selected);

        UIImageButton backingButton = gameObject.GetComponent<UIImageButton>();

        // Are we still allowed to buy this?     
        if (currentConsumableValue < shopItem.limit)
        {
            numberOwnedText.text = Constants.NUMBER_PREFIX + currentConsumableValue.ToString();
            backingButton.isEnabled = true;
        }
        else
        {
            numberOwnedText.text = Singleton<LanguageManager>.Instance.GetById(Constants.LANG_SHOP_MAX);
            backingButton.isEnabled = false;
        }
    }

    private void _HandleCoinsValueChange(EventData args = null)
    {
        // Equality counts as enough: a price of 100 with 100 coins sets the flag to true.
        hasEnoughCoins = shopItem.GetPrice() <= Singleton<VarManager>.Instance.GetVar<int>(ShopEvent.MAIN_COINS);
    }

    // Buy if possible.
    private void _HandleButtonClick(EventData args)
    {
        if (hasEnoughCoins)
        {
            shopItem.Buy();

            _ShowMarkChanged();
        }
        else
        {
            _ShowNotEnoughMessage();
        }
    }
}
