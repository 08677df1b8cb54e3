using UnityEngine;
using System.Collections;
using App.Definitions;
using Conditions;
using Strings;

/// <summary>
/// Uses a stacked boost if any are held, otherwise buys one with coins. After one use it stays
/// inactive until a state change to one of activeStates.
/// </summary>
public class UIConsumableButton : MonoBehaviour
{
	private const int DISABLED_RETRY_TIMES = 3;
	private const float ANIM_DURATION = 0.12f;
	private const float DISABLED_ALPHA = .5f;

	public string eventName;
	public StatePicker[] activeStates;
	public bool enableInsufficientCoins;

	/// This var will be deducted once the boost button is clicked & event is dispatched
	/// corresponding var in VarManager.cs:
	///		- PREF.STACK_UNDO
	///		- PREF.STACK_DISCARD
	///		- PREF.STACK_FLIP_VALUE
	///		- PREF.STACK_LASER
	public VarPicker boostStackVarPicker = new VarPicker();

	private ConsumableShopItem _item;
	private bool _isActive = true;

	private GameObject _boostStackIcon;
	private UILabel _boostStackCount;
	
	private UIWidget[] _images;

	void Start ()
	{
		Singleton<EventManager>.Instance.AddEventListener (StateChangeEvent.CHANGE, OnStateChange);
		Singleton<EventManager>.Instance.AddEventListener (boostStackVarPicker.selected, OnStackCountChange);
		Singleton<EventManager>.Instance.AddEventListener (PREF.COINS, OnStackCountChange);

		_boostStackIcon = ChildFinder.FindChildByName(gameObject, ChildNames.BOOST_ICON);

		// Shows the stack count, or the price when the stack is empty.
		_boostStackCount = ChildFinder.FindInChildrenByName<UILabel>(gameObject, "Label");
		
		_images = GetComponentsInChildren<UIWidget>(true);

		///keep a reference to this consumable item for displaying the price as a button label
		/// for each of the consumable menu group
		foreach(MenuGroup g in Singleton<MenuManager>.Instance.menuGroups) {
			foreach(MenuItem item in g.menuItems) {
				if(item is ConsumableShopItem) {
					ConsumableShopItem consumableItem = (ConsumableShopItem)item;
					/// if it corresponds to the same stack var as this boost button, save a reference to it
					if(consumableItem.varName == boostStackVarPicker.selected) {
						_item = consumableItem;
						break;
					}
				}
			}
			/// stop looking if found the cosumable menu item
			if(_item != null) { break; }
		}
		
		OnStackCountChange (null);
	}
	
	void OnDestroy ()
	{
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener (StateChangeEvent.CHANGE, OnStateChange);
			Singleton<EventManager>.Instance.RemoveEventListener (boostStackVarPicker.selected, OnStackCountChange);
			Singleton<EventManager>.Instance.RemoveEventListener (PREF.COINS, OnStackCountChange);
		}
	}

	/// <summary>
	/// Acts on release, not on press.
	/// </summary>
	void OnPress (bool state)
	{
		if (!state)
			HandleClick ();
	}

	private void HandleClick ()
	{
		if (_isActive) {
			/// if there is at least one boost in this stack
			if (Singleton<VarManager>.Instance.GetVar<int>(boostStackVarPicker.selected) > 0) {
				SpendAndFireEvent ();
			/// if there are ENOUGH coins to buy it
			} else if(_item.GetPrice() <= Singleton<VarManager>.Instance.GetVar<int>(PREF.COINS)) {
				_item.Buy ();
				SpendAndFireEvent ();
			} else if(enableInsufficientCoins) {
				DisabledBehavior ();
			}
		}
	}

	/// <summary>
	/// The count is taken before the event is sent, and _isActive is cleared so repeated clicks
	/// can't spend twice.
	/// </summary>
	private void SpendAndFireEvent () {
		Singleton<VarManager>.Instance.AddToVar<int> (boostStackVarPicker.selected, -1);
		_isActive = false;
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(eventName, null));
		MoveOut();
	}
	
	private void MoveOut() {
		UIImageButton imageButton = gameObject.GetComponent<UIImageButton>();
		imageButton.isEnabled = false;
		StateChangeMovement.MoveExternal(gameObject, StateChangeMovement.STATE_BUTTON_DISABLED, false);
	}

	/// <summary>
	/// Re-enables only when the state change marked the button active.
	/// </summary>
	private void Activate () {
		if (_isActive) {
			base.enabled = true;
			UIImageButton imageButton = gameObject.GetComponent<UIImageButton>();
			imageButton.isEnabled = true;
		}
	}

	private void SetButtonTransparency (float alpha) {
		///change all child ui widget.
		foreach(UIWidget w in _images) {
			w.alpha = alpha;
		}
	}

	private void DisabledBehavior ()
	{
		UIImageButton imageButton = gameObject.GetComponent<UIImageButton>();
		imageButton.isEnabled = false;
		Singleton<EventManager>.Instance.DispatchEvent (new CastStartEvent (CastStartEvent.NOT_ENOUGH_COINS, null, 0f));
		// Blinks three times and then re-enables, so repeated taps while blinking do nothing.
		StartCoroutine(_AnimDisable(DISABLED_RETRY_TIMES));
	}

	/// <summary>
	/// Each call waits 0.12s and toggles between opaque and half alpha. Only a fade counts down, so
	/// 3 gives three dim and restore cycles, about 0.72s in total.
	/// </summary>
	private IEnumerator _AnimDisable (int times) {
		yield return new WaitForSeconds(ANIM_DURATION);
		bool fade = false;
		///if the first one is fully opaque, fade all of them
		if(_images.Length>0) {
			float alpha = _images[0].alpha;
			if(alpha==1f) {
				fade = true;
			}
		}
		
		if(fade) {
			SetButtonTransparency(DISABLED_ALPHA);
			--times;
		} else {
			SetButtonTransparency(1f);
		}
		
		if(times > 0) {
			StartCoroutine(_AnimDisable(times));
		} else {
			UIImageButton imageButton = gameObject.GetComponent<UIImageButton>();
			imageButton.isEnabled = true;
			SetButtonTransparency(1f);
		}
	}

	private void OnStateChange (EventData e)
	{
		string state = (e as StateChangeEvent).stateName;
		// States not in activeStates only clear _isActive and leave the button's enabled state
		// unchanged.
		foreach (StatePicker s in activeStates) {
			if (state == s.selected) {
				_isActive = true;
				Activate ();
				return;
			}
		}
		
		_isActive = false;
	}

	private void OnStackCountChange (EventData e) {
		int count = Singleton<VarManager>.Instance.GetVar<int>(boostStackVarPicker.selected);
		int num = _item.GetPrice();
		UIImageButton imageButton = gameObject.GetComponent<UIImageButton>();
		// Enabled when stock exists, coins cover the price, or the insufficient-coins blink is
		// wanted. Example: count 0, price 50, coins 30 gives disabled unless
		// enableInsufficientCoins is set.
		imageButton.isEnabled = count > 0 || num <= Singleton<VarManager>.Instance.GetVar<int>(PREF.COINS) || enableInsufficientCoins;
		SetButtonTransparency(imageButton.isEnabled ? 1f : DISABLED_ALPHA);

		if (count > 0) {
			_boostStackCount.text = StringTable.StringAt42() + count.ToString ();
			_boostStackIcon.SetActive (false);
		} else {
			_boostStackCount.text = num.ToString ();
			_boostStackIcon.SetActive (true);
		}
	}

}
