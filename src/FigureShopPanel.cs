/*
 * Runs a popup shop of figure items arranged in four categories, each a row of child items in the
 * scene. _Init finds the scene nodes and stores them in parallel lists indexed by category, then
 * by item. It reads each item's persisted state from VarManager, unlocks items whose conditions
 * are now met, then renders every item and wires the click handlers. BuyItem either charges money
 * or coins directly, or hands real-money items to GameDataManager.buyGoods and waits for
 * _OnPurchaseCallback. Both paths end in callbackProcess, which advances the item's state, updates
 * its widgets, persists it and refreshes which buttons are affordable.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using App.Definitions;
using Shop;
using Strings;

///公仔商店
public class FigureShopPanel : BasePopup
{
	/// <summary>
	/// Back button; OnClickBack removes its own click handler from it.
	/// </summary>
	private FigureShopBackBtn _backBtn;
	/// <summary>
	/// One item container per category. Its childCount is the item count used by every nested loop,
	/// so all the parallel per-item lists share its shape.
	/// </summary>
	private List<Transform> _itemTransform;
	private List<List<ItemBuyBtn>> _ItemBtnList;
	/// <summary>
	/// Per-item board that is shown while the item is equipped (state 2), when its buy button is
	/// hidden.
	/// </summary>
	private List<List<UISprite>> _lockedSpriteList;
	/// <summary>
	/// Each value is persisted under the item's sItemName and written back to VarManager whenever
	/// it changes.
	/// </summary>
	private List<List<int>> _itemStateList;//-1:locked 0:not purchased 1:purchased and not equipped 2:purchased and equipped
	//公仔穿戴图片
	private List<List<UISprite>> _selectedBoard;
	private List<ShopTabBtn> _shopMainCategoryTabBtnList;
	private List<ShopTabBtn> _shopCharacterGroupTabBtnList;
	//sprite animator容器
	private List<tk2dSpriteAnimator> _figureCharSpriteAnimList;
	/// <summary>
	/// Read once in _Init; it sets each button's click-sound volume to 1 or 0.
	/// </summary>
	private bool _isSoundEnable;

	/// <summary>
	/// Shifts the price label left when the coin overlay is shown beside it.
	/// </summary>
	private Vector3 offsetOfPriceLabel = new Vector3 (-14, 0, 0);

	/// <summary>
	/// Order matters. Containers must exist before states are read, states before the unlock
	/// checks, and all of these before _bindEvent renders the widgets.
	/// </summary>
	protected override void _Init ()
	{
		_backBtn = gameObject.transform.FindChild (StringTable.McsPathBackBtn ()).GetComponent<FigureShopBackBtn> ();
		_backBtn.OnBtnClick += OnClickBack;

		_isSoundEnable = Singleton<VarManager>.Instance.GetVar<bool> (StringTable.SysBuySound ());
		_backBtn.GetComponent<UIPlaySound>().volume = _isSoundEnable ? 1 : 0;

		_createItemContainers ();
		_linkInfo ();
		_initFigureItemState ();
		_bindEvent ();

	}

	private void OnClickBack ()
	{
		// The top popup is closed only when this is the last popup open.
		if (Singleton<PopupManager>.Instance.openPopupCount <= 1) {
			Singleton<PopupManager>.Instance._CloseTopPopup ();
		}
		_backBtn.OnBtnClick -= OnClickBack;

		// Unsubscribes BuyItem from every item button; the tab-button handlers stay attached.
		for (var i=0; i<_itemTransform.Count; i++) {
			for (var j=0; j<_itemTransform[i].childCount; j++) {
				_ItemBtnList [i] [j].OnBtnClick -= BuyItem;
			}
		}
		// The listener added here only removes itself when CURTAIN_CLOSED fires.
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.CURTAIN_CLOSED, _UnbindEvent);
	}

	//餅離開的時候移除事件
	void _UnbindEvent(EventData e)
	{
		// The exists check skips the removal once the event manager is gone.
		if(Singleton<EventManager>.exists)
			Singleton<EventManager>.Instance.RemoveEventListener (GameEvent.CURTAIN_CLOSED, _UnbindEvent);
	}

	#region Private method
	//創造容器來存放道具
	private void _createItemContainers ()
	{
		// Four categories. Each is found by formatting its index into a path, and its items sit
		// two child levels below that node.
		int segments = 4;

		_itemTransform = new List<Transform> (segments);
		_ItemBtnList = new List<List<ItemBuyBtn>> (segments);
		_lockedSpriteList = new List<List<UISprite>> (segments);
		_selectedBoard = new List<List<UISprite>> (segments);

		for (int i = 0; i < segments; i++) {
			_itemTransform.Add (gameObject.transform.FindChild (StringTable.McsPathScrollView ()).FindChild (string.Format (StringTable.McsPathAccAddFormatter (), i))
				.GetChild (0).GetChild (0));
			List<ItemBuyBtn> itembtnlist = new List<ItemBuyBtn> (_itemTransform [i].childCount);
			List<UISprite> itemlockedlist = new List<UISprite> (_itemTransform [i].childCount);
			List<UISprite> itemselectedlist = new List<UISprite> (_itemTransform [i].childCount);

			for (int j = 0; j < _itemTransform [i].childCount; j++) {
				itembtnlist.Add (_itemTransform [i].GetChild (j).FindChild (StringTable.McsPathItemBG ()).GetComponent<ItemBuyBtn> ());
				itembtnlist[j].GetComponent<UIPlaySound>().volume = _isSoundEnable ? 1 : 0;
				itemlockedlist.Add (_itemTransform [i].GetChild (j).FindChild (StringTable.McsPathLockBoard ()).GetComponent<UISprite> ());
				if (i == 2 && j == 0) {//only name card would not have CardFrame
					// A null entry keeps item indices aligned across the parallel lists.
					itemselectedlist.Add (null);
				} else {
					itemselectedlist.Add (_itemTransform [i].GetChild (j).FindChild (StringTable.McsPathCardFrame ()).FindChild (StringTable.McsPathSelectedBoard ()).GetComponent<UISprite> ());
				}
			}

			_ItemBtnList.Add (itembtnlist);
			_lockedSpriteList.Add (itemlockedlist);
			_selectedBoard.Add (itemselectedlist);
		}

		// The animators are the first four children of the items node, one per category in order.
		_figureCharSpriteAnimList = new List<tk2dSpriteAnimator>(4);
		var charArray = gameObject.transform.FindChild (StringTable.McsPathScrollView ()).FindChild (StringTable.McsPathItemBoard ()).FindChild (StringTable.McsPathItems ());
		for (var i=0; i<4; i++) {
			_figureCharSpriteAnimList.Add(charArray.GetChild(i).GetComponent<tk2dSpriteAnimator>());
		}

		_shopMainCategoryTabBtnList = new List<ShopTabBtn> ();
		// Only two main category tabs exist, and _bindEvent later hides both.
		_shopMainCategoryTabBtnList.Add (gameObject.transform.FindChild (StringTable.McsPathItemToggle0 ()).GetComponent<ShopTabBtn> ());
		_shopMainCategoryTabBtnList.Add (gameObject.transform.FindChild (StringTable.McsPathItemToggle1 ()).GetComponent<ShopTabBtn> ());

		_shopCharacterGroupTabBtnList = new List<ShopTabBtn> ();
		var charButton = gameObject.transform.FindChild (StringTable.McsPathScrollView ()).FindChild (StringTable.McsPathCharToggleBoard ());
		for (var i=0; i<4; i++) {
			_shopCharacterGroupTabBtnList.Add (charButton.GetChild (i).GetComponent<ShopTabBtn> ());
			_shopCharacterGroupTabBtnList [i].GetComponent<UIPlaySound>().volume = _isSoundEnable ? 1 : 0;
		}
	}

	//連結資料
	private void _linkInfo ()
	{
		// The state for item (i, j) is the int stored under that item's sItemName.
		_itemStateList = new List<List<int>>(_itemTransform.Count);

		for (var i=0; i<_itemTransform.Count; i++) {
			var states = new List<int> (_itemTransform [i].childCount);
			for (var j=0; j<_itemTransform [i].childCount; j++) {
				states.Add (Singleton<VarManager>.Instance.GetVar<int> (Singleton<FigureItemMgr>.Instance.GetItem (i, j).sItemName));
			}
			_itemStateList.Add (states);
		}
	}

	//初始化公仔資料
	private void _initFigureItemState ()
	{
		// Counts how many of the five unlock-check values are 0 or more; for example, two
		// non-negative values give count 2.
		int count = 0;
		if (Singleton<VarManager> .Instance.GetVar<int> (StringTable.UnlockCheckKey1 ()) >= 0) {
			count++;
		}
		if (Singleton<VarManager> .Instance.GetVar<int> (StringTable.UnlockCheckKey2 ()) >= 0) {
			count++;
		}
		if (Singleton<VarManager> .Instance.GetVar<int> (StringTable.UnlockCheckKey3 ()) >= 0) {
			count++;
		}
		if (Singleton<VarManager> .Instance.GetVar<int> (StringTable.UnlockCheckKey4 ()) >= 0) {
			count++;
		}
		if (Singleton<VarManager> .Instance.GetVar<int> (StringTable.UnlockCheckKey5 ()) >= 0) {
			count++;
		}
		// One counted value unlocks items 1 and 2 of category 0, and two also unlock item 3. Only
		// locked (-1) items change, to for sale (0), and each new state is persisted immediately.
		if (count >= 1) {
			if (_itemStateList [0] [1] == -1) {
				_itemStateList [0] [1] = 0;
				Singleton<VarManager> .Instance.SetVar<int> (Singleton<FigureItemMgr> .Instance.GetItem (0, 1).sItemName, 0);
			}
			if (_itemStateList [0] [2] == -1) {
				_itemStateList [0] [2] = 0;
				Singleton<VarManager> .Instance.SetVar<int> (Singleton<FigureItemMgr> .Instance.GetItem (0, 2).sItemName, 0);
			}
			if (count >= 2 && _itemStateList [0] [3] == -1) {
				_itemStateList [0] [3] = 0;
				Singleton<VarManager> .Instance.SetVar<int> (Singleton<FigureItemMgr> .Instance.GetItem (0, 3).sItemName, 0);
			}
		}
		// Items 4 to 8 unlock once their float value reaches 3 for the first three, or 2 for the
		// last two.
		if (_itemStateList [0] [4] == -1 && Singleton<VarManager> .Instance.GetVar<float> (StringTable.IdentifierOfSpecialty_Plaza ()) >= 3) {
			_itemStateList [0] [4] = 0;
			Singleton<VarManager> .Instance.SetVar<int> (Singleton<FigureItemMgr> .Instance.GetItem (0, 4).sItemName, 0);
		}
		if (_itemStateList [0] [5] == -1 && Singleton<VarManager> .Instance.GetVar<float> (StringTable.IdentifierOfSpecialty_Park ()) >= 3) {
			_itemStateList [0] [5] = 0;
			Singleton<VarManager> .Instance.SetVar<int> (Singleton<FigureItemMgr> .Instance.GetItem (0, 5).sItemName, 0);
		}
		if (_itemStateList [0] [6] == -1 && Singleton<VarManager> .Instance.GetVar<float> (StringTable.IdentifierOfSpecialty_Station ()) >= 3) {
			_itemStateList [0] [6] = 0;
			Singleton<VarManager> .Instance.SetVar<int> (Singleton<FigureItemMgr> .Instance.GetItem (0, 6).sItemName, 0);
		}
		if (_itemStateList [0] [7] == -1 && Singleton<VarManager> .Instance.GetVar<float> (StringTable.IdentifierOfSpecialty_Convenience ()) >= 2) {
			_itemStateList [0] [7] = 0;
			Singleton<VarManager> .Instance.SetVar<int> (Singleton<FigureItemMgr> .Instance.GetItem (0, 7).sItemName, 0);
		}
		if (_itemStateList [0] [8] == -1 && Singleton<VarManager> .Instance.GetVar<float> (StringTable.IdentifierOfSpecialty_Mansion ()) >= 2) {
			_itemStateList [0] [8] = 0;
			Singleton<VarManager> .Instance.SetVar<int> (Singleton<FigureItemMgr> .Instance.GetItem (0, 8).sItemName, 0);
		}

		// This item skips the sale state and is granted straight as owned (1). Category 0 needs at
		// least 11 items for these indices.
		if (_itemStateList [0] [10] == -1 && _unlockedGoldenStaff) {
			_itemStateList [0] [10] = 1;
			Singleton<VarManager>.Instance.SetVar<int>(Singleton<FigureItemMgr>.Instance.GetItem(0, 10).sItemName, 1);
		}
	}

	/// <summary>
	/// True only when every category-0 item except the last is owned or equipped; Count-1 leaves
	/// the last one out. An empty list also yields true.
	/// </summary>
	bool _unlockedGoldenStaff {
		get {
			for (var i=0; i<_itemStateList[0].Count-1; i++) {
				if (_itemStateList[0][i] != 1 && _itemStateList[0][i] != 2)
				return false;
			}
			return true;
		}
	}

	//render UI介面, 依照數據量身訂製
	private void _bindEvent ()
	{
		// For each item, this subscribes BuyItem, hides the equipped board and sets the
		// description, then styles the widgets by state.
		for (int i = 0; i < _itemTransform.Count; i++) {
			for (int j = 0; j < _itemTransform [i].childCount; j++) {
				_ItemBtnList [i] [j].OnBtnClick += BuyItem;

				FigureItemBase itembase = Singleton<FigureItemMgr>.Instance.GetItem (i, j);
				UILabel pricelabel = _ItemBtnList [i] [j].transform.FindChild (StringTable.McsPathPriceLabel ()).GetComponent<UILabel> ();
				UISprite pricecoinsoverlay = _ItemBtnList [i] [j].transform.FindChild (StringTable.McsPathPriceCoinsOverlay ()).GetComponent<UISprite> ();

				int itemState = _itemStateList [i] [j];
				UILabel descLabel = _itemTransform [i].GetChild (j).FindChild (StringTable.McsPathDescLabel ()).GetComponent<UILabel> ();

				_lockedSpriteList[i][j].gameObject.SetActive(false);

				descLabel.text = itembase.GetItemDesc();
				// Locked: the button is disabled with its disabled sprite, the price is hidden,
				// and the description becomes the unlock hint.
				if (itemState == -1) {
					pricelabel.gameObject.SetActive (false);
					pricelabel.transform.localPosition = Vector3.zero;
					_ItemBtnList [i] [j].GetComponent<UIButton> ().isEnabled = false;
					_ItemBtnList [i] [j].GetComponent<UIButton> ().disabledSprite = StringTable.McsSpriteBackgroundBoard03Img ();
					pricecoinsoverlay.gameObject.SetActive (false);
					descLabel.text = itembase.GetItemUnlockDesc ();
				} else if (itemState == 0) {
					// For sale: money type 0 shows the price shifted left beside the coin overlay.
					// Type 2 wraps the price in the currency prefix and suffix, centres it, and
					// hides the overlay.
					if (itembase.iMoneyType == 0) {//money
						pricelabel.text = itembase.GetPrice (itemState).ToString ();
						pricelabel.transform.localPosition = offsetOfPriceLabel;
						pricecoinsoverlay.gameObject.SetActive (true);
					} else if (itembase.iMoneyType == 2) {//money
						pricelabel.text = StringTable.McsStringRMBString () + itembase.GetPrice (itemState).ToString () + StringTable.McsStringYuanString ();
						pricelabel.transform.localPosition = Vector3.zero;
						pricecoinsoverlay.gameObject.SetActive (false);
					}
				} else if (itemState == 1) {
					// Owned: the button uses the owned background, hides the price and plays the
					// unlock sound when clicked.
					_ItemBtnList [i] [j].GetComponent<UISprite> ().spriteName = StringTable.McsSpriteBackgroundBoard02Img ();
					pricelabel.gameObject.SetActive (false);
					pricecoinsoverlay.gameObject.SetActive (false);
					_ItemBtnList [i] [j].GetComponent<UIPlaySound> ().audioClip = (AudioClip)Resources.Load (Singleton<ResourceManager>.Instance.GetResourceByName (StringTable.SfBtnUnlock ()));
				} else if (itemState == 2) {
					// Equipped: the board is shown, the button is hidden, and the category's
					// figure is switched. If several items in one category are equipped, the last
					// one processed wins.
					_lockedSpriteList [i] [j].gameObject.SetActive (true);
					_ItemBtnList [i] [j].gameObject.SetActive (false);
					_switchCharacter (i, j);

					_ItemBtnList [i] [j].GetComponent<UIPlaySound> ().audioClip = (AudioClip)Resources.Load (Singleton<ResourceManager>.Instance.GetResourceByName (StringTable.SfBtnUnlock ()));
				}
			}
		}

		// Main tabs get their handler but are both hidden; only the character tabs stay visible.
		for (int i = 0; i < 2; i++) {
			_shopMainCategoryTabBtnList [i].OnBtnClick += OnMainToggleClick;
			_shopMainCategoryTabBtnList[i].gameObject.SetActive(false);
		}

		for (int i = 0; i < 4; i++) {
			_shopCharacterGroupTabBtnList [i].OnBtnClick += OnCharacterToggleClick;
		}

		// Selects main tab 0 and restores the character tab from the persisted CharacterKey.
		// OnCharacterToggleClick then re-applies it, writing the same value back and resetting the
		// scroll bar.
		OnMainToggleClick (0);
		var _curChar = Singleton<VarManager>.Instance.GetVar<int>(StringTable.CharacterKey ());
		for (var i=0; i<4; i++) {
			_shopCharacterGroupTabBtnList[i].GetComponent<UIToggle>().startsActive = (_curChar == i);
		}
		OnCharacterToggleClick(_curChar);
		// Runs after all items are rendered, because it only adjusts buttons that are still for
		// sale.
		_UpdateButtonState ();
	}

	private void _UpdateButtonState ()
	{
		// Only for-sale (state 0) items change. Money type 0 is compared against MoneyOwned and
		// type 1 against CoinsOwned, so a price of 300 with 250 owned disables the button. Type-2
		// buttons are left to DisablePaymentBtn and EnablePaymentBtn.
		var money = Singleton<VarManager>.Instance.GetVar<int> (StringTable.MoneyOwned ());
		var coin = Singleton<VarManager>.Instance.GetVar<int> (StringTable.CoinsOwned ());
		for (var i = 0; i < _itemTransform.Count; i++) {
			for (var j = 0; j < _itemTransform [i].childCount; j++) {
				FigureItemBase fib = Singleton<FigureItemMgr>.Instance.GetItem (i, j);
				if (fib.iMoneyType == 0 && _itemStateList[i][j] == 0) {
					_ItemBtnList [i] [j].GetComponent<UIButton> ().isEnabled = money >= fib.GetPrice (0);
					continue;
				}
				if (fib.iMoneyType == 1 && _itemStateList[i][j] == 0) {
					_ItemBtnList [i] [j].GetComponent<UIButton> ().isEnabled = coin >= fib.GetPrice (0);

					continue;
				}
			}
		}
	}
	#endregion
	
	#region public method to handle purchase
	//process the purchase logic
	private void BuyItem (int type, int idx)
	{
		// The price is looked up for the item's current state, so clicking an owned item charges
		// whatever GetPrice returns for state 1. An insufficient balance returns without any
		// change.
		FigureItemBase item = Singleton<FigureItemMgr>.Instance.GetItem (type, idx);
		var money = Singleton<VarManager>.Instance.GetVar<int> (StringTable.MoneyOwned ());
		var coin = Singleton<VarManager>.Instance.GetVar<int> (StringTable.CoinsOwned ());
		int moneychanged = 0;
		int coinchanged = 0;
		int itemstate = _itemStateList [type][idx];
		if (item.iMoneyType == 0) {
			if (money < item.GetPrice (itemstate))
				return;


			moneychanged = -item.GetPrice (itemstate);
		} else if (item.iMoneyType == 1) {
			if (coin < item.GetPrice (itemstate))
				return;


			coinchanged = -item.GetPrice (itemstate);
		} else if (item.iMoneyType == 2 && itemstate == 0) {//process the payment
			// The item name is passed as callback data so _OnPurchaseCallback can find the item
			// again; its state changes only when that callback arrives.
			GameDataManager.buyGoods (item.sItemName, _OnPurchaseCallback, item.sItemName);
			return;
		}
		// Both balances are updated, one of them by zero. A type-2 item not in state 0 reaches
		// this point uncharged and goes straight to callbackProcess.
		Singleton<VarManager>.Instance.AddToVar<int>(StringTable.MoneyOwned (), moneychanged);
		Singleton<VarManager>.Instance.AddToVar<int>(StringTable.CoinsOwned (), coinchanged);

		// Only money spending is logged and posted.
		if (moneychanged < 0) {
			Singleton<LogUtil> .Instance.SaveGoldChangeInfo (StringTable.McsStringBuyCharacterMsg (), moneychanged, 
				Singleton<VarManager> .Instance.GetVar<int> (StringTable.MoneyOwned ()));
			Singleton<HttpBusiness> .Instance.PostGoldChangeInfo ();
		}

		callbackProcess (item);
	}

	/// <summary>
	/// Disables every type-2 item that is still for sale; EnablePaymentBtn reverses this and runs
	/// at the start of each purchase callback.
	/// </summary>
	public void DisablePaymentBtn ()
	{
		for (int i = 0; i < _itemTransform.Count; i++) {
			for (int j = 0; j < _itemTransform [i].childCount; j++) {
				FigureItemBase item = Singleton<FigureItemMgr>.Instance.GetItem (i, j);
				var itemState = _itemStateList [i] [j];
				if (item.iMoneyType == 2 && itemState == 0) {
					_ItemBtnList [i] [j].GetComponent<UIButton> ().isEnabled = false;
				}
			}
		}
	}

	public void EnablePaymentBtn()
	{
		for (int i = 0; i < _itemTransform.Count; i++) {
			for (int j = 0; j < _itemTransform [i].childCount; j++) {
				FigureItemBase item = Singleton<FigureItemMgr>.Instance.GetItem (i, j);
				var itemState = _itemStateList [i] [j];
				if (item.iMoneyType == 2 && itemState == 0) {
					_ItemBtnList [i] [j].GetComponent<UIButton> ().isEnabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Payment buttons are re-enabled first, so they recover even when no item name comes back; a
	/// null or empty name leaves every state unchanged.
	/// </summary>
	public void _OnPurchaseCallback(object data)
	{
		EnablePaymentBtn ();

		var itemid = data as string;

		if (string.IsNullOrEmpty (itemid))
			return;

		FigureItemBase item = Singleton<FigureItemMgr>.Instance.GetItemByItemName(itemid);

		callbackProcess (item);
	}
	#endregion
	#region private method to handle state control
	/// <summary>
	/// Takes object so either caller can pass the item; input that is not a FigureItemBase is
	/// ignored.
	/// </summary>
	private void callbackProcess(object data)
	{
		var item = data as FigureItemBase;
		
		if (item == null) {
			return;
		}
			
		int itemType = item.iItemType;
		int itemIndex = item.iItemIndex;
		int state = _itemStateList [itemType][itemIndex];
		// For sale (0) goes straight to equipped (2), owned (1) becomes equipped, and locked (-1)
		// becomes for sale (0).
		if (state == 0) {
			state = 2;
		} else {
			state += 1;
		}

		//change button sprite
		UILabel pricelabel = _ItemBtnList[itemType] [itemIndex].GetComponent<Transform>().FindChild (StringTable.McsPathPriceLabel ()).GetComponent<UILabel> ();
		UISprite pricecoinsoverlay = _ItemBtnList [itemType] [itemIndex].GetComponent<Transform> ().FindChild (StringTable.McsPathPriceCoinsOverlay ()).GetComponent<UISprite> ();
		// Reached from a locked item: the price is shown the way _bindEvent shows it, and the
		// button is enabled.
		if (state == 0) {
			if (item.iMoneyType == 0) {
				pricelabel.text = item.GetPrice (state).ToString ();
				pricelabel.transform.localPosition = offsetOfPriceLabel;
				pricecoinsoverlay.gameObject.SetActive (true);
			}
			if (item.iMoneyType == 2) {//money
				pricelabel.text = StringTable.McsStringRMBString () + item.GetPrice(state).ToString() + StringTable.McsStringYuanString ();
				pricelabel.transform.localPosition = Vector3.zero;
				pricecoinsoverlay.gameObject.SetActive (false);
			}
			_ItemBtnList [itemType] [itemIndex].GetComponent<UIButton> ().isEnabled = true;
		}
		if (state == 1) {
			//更換按鈕成未選取
			_ItemBtnList [itemType] [itemIndex].GetComponent<UISprite> ().spriteName = StringTable.McsSpriteBackgroundBoard02Img ();
			_ItemBtnList [itemType] [itemIndex].GetComponent<UIButton> ().normalSprite = StringTable.McsSpriteBackgroundBoard02Img ();
			pricelabel.gameObject.SetActive (false);
			pricecoinsoverlay.gameObject.SetActive (false);
			_ItemBtnList [itemType] [itemIndex].GetComponent<UIPlaySound> ().audioClip = (AudioClip)Resources.Load (Singleton<ResourceManager>.Instance.GetResourceByName (StringTable.SfBtnUnlock ()));
		}

		// The rest of the category is demoted in the loop below before this item's new state is
		// stored, so the clicked item is never reset itself.
		if (state == 2) {

			_lockedSpriteList [itemType] [itemIndex].gameObject.SetActive (true);
			//更換按鈕成未解鎖
			_ItemBtnList [itemType] [itemIndex].gameObject.SetActive (false);
			pricelabel.gameObject.SetActive (false);
			pricecoinsoverlay.gameObject.SetActive (false);

			_switchCharacter (itemType, itemIndex);

			//更換sfx
			_ItemBtnList [itemType] [itemIndex].GetComponent<UIPlaySound> ().audioClip = (AudioClip)Resources.Load (Singleton<ResourceManager>.Instance.GetResourceByName (StringTable.SfBtnUnlock ()));

			//首次使用完, 將同一類其他道具重置
			for (var i=0; i<_itemTransform[itemType].childCount; i++) {
				// Any other equipped item in the category becomes owned (1). Its board is hidden,
				// its button reappears with the owned sprite and no price, and the new state is
				// persisted under that item's name.
				if (_itemStateList[itemType][i] == 2) {
					_itemStateList[itemType][i] = 1;
					_lockedSpriteList [itemType] [i].gameObject.SetActive (false);
					_ItemBtnList [itemType] [i].gameObject.SetActive (true);
					_ItemBtnList[itemType][i].GetComponent<UISprite>().spriteName = StringTable.McsSpriteBackgroundBoard02Img ();
					_ItemBtnList[itemType] [i].GetComponent<UIButton> ().normalSprite = StringTable.McsSpriteBackgroundBoard02Img ();
					_ItemBtnList[itemType][i].GetComponent<Transform>().FindChild (StringTable.McsPathPriceLabel ()).GetComponent<UILabel> ().gameObject.SetActive(false);
					_ItemBtnList [itemType] [i].GetComponent<Transform> ().FindChild (StringTable.McsPathPriceCoinsOverlay ()).GetComponent<UISprite> ().gameObject.SetActive (false);

					//紀錄使用過的道具
					FigureItemBase otherItem = Singleton<FigureItemMgr>.Instance.GetItem (itemType, i);
					Singleton<VarManager> .Instance.SetVar<int> (otherItem.sItemName, _itemStateList [itemType] [i]);
				}
			}
		}

		//紀錄作用過的道具
		_itemStateList [itemType][itemIndex] = state;
		// After persisting, affordability is refreshed because a purchase may have changed the
		// balances.
		Singleton<VarManager> .Instance.SetVar<int> (item.sItemName, state);
		_UpdateButtonState ();
	}

	/// <summary>
	/// Shows the figure for an equipped item. Category 2 item 0 hides that category's animator. Any
	/// other item loads an animation library from a path built from sItemOriginalName plus a
	/// suffix, and plays the figure clip from frame 0 if the library has it.
	/// </summary>
	private void _switchCharacter (int itemType, int itemIndex)
	{
		FigureItemBase item = Singleton<FigureItemMgr>.Instance.GetItem (itemType, itemIndex);

		if (itemType == 2 && itemIndex == 0) {//no name card
			_figureCharSpriteAnimList [itemType].gameObject.SetActive (false);
		} else {
			_figureCharSpriteAnimList [itemType].gameObject.SetActive (true);

			string path = Singleton<ResourceManager>.Instance.GetResourceByName (item.sItemOriginalName + StringTable.McsStringSpriteAnimationSuffix ());
			_figureCharSpriteAnimList [itemType].Library = Resources.Load (path, typeof(tk2dSpriteAnimation)) as tk2dSpriteAnimation;
			if (_figureCharSpriteAnimList [itemType].GetClipByName(StringTable.ClipNameOfFigure ()) != null) {
				_figureCharSpriteAnimList [itemType].PlayFromFrame (StringTable.ClipNameOfFigure (), 0);
			}
		}

		//將選定的角色屬性紀錄下來
		if (itemType == 0) {
			// Stores the chosen figure's original name under its category's key; item types other
			// than 0 to 3 are not recorded.
			Singleton<VarManager> .Instance.SetVar<string> (StringTable.FigureCharForPlaza (), item.sItemOriginalName);
		} else if (itemType == 1) {
			Singleton<VarManager> .Instance.SetVar<string> (StringTable.FigureCharForPark (), item.sItemOriginalName);
		} else if (itemType == 2) {
			Singleton<VarManager> .Instance.SetVar<string> (StringTable.FigureCharForStation (), item.sItemOriginalName);
		} else if (itemType == 3) {
			Singleton<VarManager> .Instance.SetVar<string> (StringTable.FigureCharForConven (), item.sItemOriginalName);
		}
	}

	/// <summary>
	/// The selected tab's button is disabled so it cannot be clicked again, and it is stretched 5%
	/// taller; the other tab is re-enabled at normal scale.
	/// </summary>
	private void OnMainToggleClick(int id)
	{
		for (var i = 0; i < 2; i ++)
		{
			if (i == id)
			{
				_shopMainCategoryTabBtnList[i].GetComponent<UIButton>().isEnabled = false;
				_shopMainCategoryTabBtnList[i].transform.localScale = new Vector3(1, 1.05F, 1);
			}
			else
			{
				_shopMainCategoryTabBtnList[i].GetComponent<UIButton>().isEnabled = true;
				_shopMainCategoryTabBtnList[i].transform.localScale = new Vector3(1, 1, 1);
			}
		}
	}

	/// <summary>
	/// Persists the chosen character index, disables only that tab, and scrolls the list back to
	/// its start.
	/// </summary>
	private void OnCharacterToggleClick(int id)
	{
		Singleton<VarManager> .Instance.SetVar <int>(StringTable.CharacterKey (), id);
		for (var i = 0; i < 4; i ++)
		{
			if (i == id)
			{
				_shopCharacterGroupTabBtnList[i].GetComponent<UIButton>().isEnabled = false;
			}
			else
			{
				_shopCharacterGroupTabBtnList[i].GetComponent<UIButton>().isEnabled = true;
			}
		}
		gameObject.transform.FindChild (StringTable.McsPathScrollView ()).FindChild (StringTable.McsPathScrollbar ()).GetComponent<UIScrollBar>().value = 0;
	}

	#endregion
}
