/*
 * Runs a PvP lobby dialog. The player picks a mode tab (random, friend or nearby), pays to start
 * random matching, or types a four-digit code to join a friend room, and the dialog then shows
 * party slots and countdowns. Open hands this dialog's methods to PvpManager as callbacks, so the
 * manager drives view changes such as ShowGameHall and ShowFriendRoom, and Open and Close
 * subscribe and unsubscribe the same set of button handlers. Shared state is the current hall
 * page, the typed code digits, and two timers, each ticked by its own coroutine. A daily
 * free-match count stored in VarManager (Vjiesuocishu, with its timestamp in Vpvptime) is refilled
 * in SetToGameHall and spent in Deduction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameData;

public class PvpGameHallDialog : Dialog {

	public UIDialogButton 						messageBtn;
	public UILabel 								titleLabel;
	public GameObject 							randomPanel;
	public GameObject 							friendPanel;
	public GameObject 							nearbyPanel;
	public UIDialogButton 						closeDialogBtn;
	public UIDialogButton 						messageCloseDialogBtn;
	public UIDialogButton 						randomBtn;
	public UIDialogButton 						friendBtn;
	public UIDialogButton 						nearbyBtn;
	public UIDialogButton 						matchBtn;
	public UIDialogButton 						matchingBtn;
	public UIDialogButton 						rightBtn;
	public UIDialogButton 						leftBtn;
	/// <summary>
	/// Elements 0 to 9 append that digit to the room code, and element 10 deletes the last digit.
	/// </summary>
	public UIDialogButton[]						numsBtn;
	public UIDialogButton 						joinBtn;
	public UIDialogButton 						eixtBtn;
	public UIDialogButton 						startBtn;
	public UIDialogButton 						_2000mBtn;
	public UIDialogButton 						_1200mBtn;
	public GameObject[]							description;
	public GameObject[]							gameHall;
	public GameObject 							own;
	/// <summary>
	/// Teammate slots. PartyShow always fills exactly three of them, so this array needs at least
	/// three entries.
	/// </summary>
	public GameObject[] 						other;
	public UILabel 								matchType;
	public UISprite[] 							pages;
	/// <summary>
	/// Pans the hall's paged view. Each page is 560 units wide along x.
	/// </summary>
	public SpringPanel 							spring;
	public UILabel 								logLabel;
	/// <summary>
	/// Display slots for the typed code digits. Slot i shows inputCodes[i], so at most the first
	/// four are used.
	/// </summary>
	public GameObject[]							nums;
	public GameObject[] 						friendRoomDescription;
	public GameObject[] 						friendRoom;
	public GameObject 							homeowners;
	public GameObject 							tenant;

	/// <summary>
	/// One-based hall page from 1 to 3. Only OnScrollValueChange updates it, after the scroll
	/// settles on a page.
	/// </summary>
	private int 								curIndex = 1;
	/// <summary>
	/// Seconds left on the matching countdown. It is seeded from room.Starttime and decremented by
	/// CoroutineRefuseTime.
	/// </summary>
	private float 								m_time;
	private bool 								timeOutInDeduction;
	/// <summary>
	/// Seconds shown on the free-match countdown badge. It is seeded in SetToGameHall and
	/// decremented by CoroutineRefuseTime2.
	/// </summary>
	private float 								m_time2;
	/// <summary>
	/// Digits of the friend room code, in the order they were typed. It never holds more than four.
	/// </summary>
	private List<int> 							inputCodes = new List<int> ();
	private Coroutine 							m_coroutine;
	private Coroutine 							m_coroutine2;

	private void Start () {
	}


	private void Update () {

	}

	/// <summary>
	/// The manager keeps these eleven callbacks and calls them as room state changes.
	/// SetToGameHall(false) then refreshes the free-match badge and shows the description view
	/// before IsOpenPvp is raised.
	/// </summary>
	public override void Open() {
		Singleton<PvpManager>.Instance.InitPvpDialog( ShowGameHall, UpdateGameHallParty, UpdateGameHallChooseParty, ShowFriendRoom, UpdateFriendRoomParty, UpdateFriendRoomHeight, UpdateFriendRoomChooseParty, Deduction, OpenMessage, CloseMessage, Log);
		closeDialogBtn.OnClickEvent += CloseDialog;
		randomBtn.OnClickEvent += ClickRandomPanel;
		friendBtn.OnClickEvent += ClickFriendPanel;
		nearbyBtn.OnClickEvent += ClickNearbyPanel;
		matchBtn.OnClickEvent += OnClickMatchBtn;
		rightBtn.OnClickEvent += ClickRightBtn;
		leftBtn.OnClickEvent += ClickLeftBtn;
		numsBtn[0].OnClickEvent += ClickNum0Btn;
		numsBtn[1].OnClickEvent += ClickNum1Btn;
		numsBtn[2].OnClickEvent += ClickNum2Btn;
		numsBtn[3].OnClickEvent += ClickNum3Btn;
		numsBtn[4].OnClickEvent += ClickNum4Btn;
		numsBtn[5].OnClickEvent += ClickNum5Btn;
		numsBtn[6].OnClickEvent += ClickNum6Btn;
		numsBtn[7].OnClickEvent += ClickNum7Btn;
		numsBtn[8].OnClickEvent += ClickNum8Btn;
		numsBtn[9].OnClickEvent += ClickNum9Btn;
		numsBtn[10].OnClickEvent += ClickNum10Btn;
		joinBtn.OnClickEvent += ClickJoinBtn;
		eixtBtn.OnClickEvent += ClickEixtBtn;
		startBtn.OnClickEvent += ClickStartBtn;
		_2000mBtn.OnClickEvent += Click2000mBtn;
		_1200mBtn.OnClickEvent += Click1200mBtn;
		SetToGameHall (false);
		Singleton<PvpManager>.Instance.IsOpenPvp = true;
	}

	/// <summary>
	/// Removes exactly the handlers Open added; leaving one out would make it fire twice after the
	/// dialog reopens. The coroutine handles are cleared so the next ShowGameHall or SetToGameHall
	/// starts a fresh timer instead of stopping an old handle.
	/// </summary>
	public override void Close() {
		closeDialogBtn.OnClickEvent -= CloseDialog;
		randomBtn.OnClickEvent -= ClickRandomPanel;
		friendBtn.OnClickEvent -= ClickFriendPanel;
		nearbyBtn.OnClickEvent -= ClickNearbyPanel;
		matchBtn.OnClickEvent -= OnClickMatchBtn;
		rightBtn.OnClickEvent -= ClickRightBtn;
		leftBtn.OnClickEvent -= ClickLeftBtn;
		numsBtn[0].OnClickEvent -= ClickNum0Btn;
		numsBtn[1].OnClickEvent -= ClickNum1Btn;
		numsBtn[2].OnClickEvent -= ClickNum2Btn;
		numsBtn[3].OnClickEvent -= ClickNum3Btn;
		numsBtn[4].OnClickEvent -= ClickNum4Btn;
		numsBtn[5].OnClickEvent -= ClickNum5Btn;
		numsBtn[6].OnClickEvent -= ClickNum6Btn;
		numsBtn[7].OnClickEvent -= ClickNum7Btn;
		numsBtn[8].OnClickEvent -= ClickNum8Btn;
		numsBtn[9].OnClickEvent -= ClickNum9Btn;
		numsBtn[10].OnClickEvent -= ClickNum10Btn;
		joinBtn.OnClickEvent -= ClickJoinBtn;
		eixtBtn.OnClickEvent -= ClickEixtBtn;
		startBtn.OnClickEvent -= ClickStartBtn;
		_2000mBtn.OnClickEvent -= Click2000mBtn;
		_1200mBtn.OnClickEvent -= Click1200mBtn;

		m_coroutine = null;
		m_coroutine2 = null;
		Singleton<PvpManager>.Instance.IsOpenPvp = false;
	}

	#region Choose and Open GameHall 

	/// <summary>
	/// Leaving during random matching first asks for confirmation. The hint calls
	/// SureCloseDialogWithDeduction by its name string, so renaming that method silently breaks the
	/// confirm path.
	/// </summary>
	private void CloseDialog () {
		if(Singleton<PvpManager>.Instance.State == PvpMatchState.Matching && Singleton<PvpManager>.Instance.Type == MatchMode.Random) {
			HintManager.Instance.StartHint (LanguageText.SureQuitRoom, new EventDelegate(this, "SureCloseDialogWithDeduction"));
		}else  {
			SureCloseDialog();
		}
	}
	/// <summary>
	/// Charges the random-match cost through Deduction before exiting.
	/// </summary>
	private void SureCloseDialogWithDeduction () {
		Debug.Log (LanguageText.DeductionForSure);
		Deduction ();
		SureCloseDialog ();
	}

	private void SureCloseDialog () {
		Debug.Log (LanguageText.SureQuitRoom);
		Singleton<PvpManager>.Instance.Exit ();
	}

	/// <summary>
	/// Tab clicks are ignored while matching, so the mode Type cannot change in the middle of a
	/// match. The colours are divided by 255 to turn 0–255 components into Unity's 0–1 range.
	/// </summary>
	private void ClickRandomPanel () {
		if(Singleton<PvpManager>.Instance.State == PvpMatchState.Matching) {
			return;
		}
		Singleton<PvpManager>.Instance.Type = MatchMode.Random;
		titleLabel.text = LanguageManager.Gets(LanguageText.PVP);
		randomBtn.transform.FindChild ("background").GetComponent<UISprite> ().spriteName = "TX_PVP_anniu1";
		randomBtn.transform.FindChild ("name").GetComponent<UILabel> ().color = new Color (255f, 237f, 212f, 255f) / 255f;
		friendBtn.transform.FindChild ("background").GetComponent<UISprite> ().spriteName = "TX_PVP_anniu";
		friendBtn.transform.FindChild ("name").GetComponent<UILabel> ().color = new Color (144f, 85f, 55f, 255f) / 255f;
		randomPanel.SetActive (true);
		friendPanel.SetActive (false);
		nearbyPanel.SetActive (false);
	}

	private void ClickFriendPanel () {
		if(Singleton<PvpManager>.Instance.State == PvpMatchState.Matching) {
			return;
		}
		Singleton<PvpManager>.Instance.Type = MatchMode.Friend;
		titleLabel.text = LanguageManager.Gets(LanguageText.FriendPVP);
		randomBtn.transform.FindChild ("background").GetComponent<UISprite> ().spriteName = "TX_PVP_anniu";
		randomBtn.transform.FindChild ("name").GetComponent<UILabel> ().color = new Color (144f, 85f, 55f, 255f) / 255f;
		friendBtn.transform.FindChild ("background").GetComponent<UISprite> ().spriteName = "TX_PVP_anniu1";
		friendBtn.transform.FindChild ("name").GetComponent<UILabel> ().color = new Color (255f, 237f, 212f, 255f) / 255f;
		randomPanel.SetActive (false);
		friendPanel.SetActive (true);
		nearbyPanel.SetActive (false);
	}
	private void ClickNearbyPanel () {
		if(Singleton<PvpManager>.Instance.State == PvpMatchState.Matching) {
			return;
		}
		Singleton<PvpManager>.Instance.Type = MatchMode.Nearby;
		titleLabel.text = LanguageManager.Gets(LanguageText.NearByPVP);
		randomBtn.transform.FindChild ("background").GetComponent<UISprite> ().spriteName = "TX_PVP_anniu";
		randomBtn.transform.FindChild ("name").GetComponent<UILabel> ().color = new Color (144f, 85f, 55f, 255f) / 255f;
		friendBtn.transform.FindChild ("background").GetComponent<UISprite> ().spriteName = "TX_PVP_anniu1";
		friendBtn.transform.FindChild ("name").GetComponent<UILabel> ().color = new Color (144f, 85f, 55f, 255f) / 255f;
		nearbyBtn.transform.FindChild ("background").GetComponent<UISprite> ().spriteName = "TX_PVP_anniu1";
		nearbyBtn.transform.FindChild ("name").GetComponent<UILabel> ().color = new Color (255f, 237f, 212f, 255f) / 255f;
		randomPanel.SetActive (false);
		friendPanel.SetActive (false);
		nearbyPanel.SetActive (true);
	}
		
	/// <summary>
	/// The money check mirrors the prices used in Deduction. During hour 12 or 21 with free uses
	/// left, the player needs 500; otherwise they need 2000. For example, 800 money at 21:30 with 2
	/// free uses passes, but the same 800 at 14:00 fails. No money is taken here. The matching
	/// message is opened as not closable, so it stays until CloseMessage runs.
	/// </summary>
	private void OnClickMatchBtn () {
		if ((DateTime.Now.Hour == 12 || DateTime.Now.Hour == 21) && Singleton<VarManager>.Instance.GetVar<int> (VarConfig.Vjiesuocishu)>0) {
			if (Singleton<VarManager>.Instance.GetVar<int> (VarConfig.Money)<500) {
				OpenMessage (LanguageText.OverView, true, 5);
				return;
			}
		}
		else {
			if (Singleton<VarManager>.Instance.GetVar<int> (VarConfig.Money)<2000) {
				OpenMessage (LanguageText.OverView, true, 5);
				return;
			}
		}

		OpenMessage (LanguageManager.Gets(LanguageText.MatchingMsg), false, 5);
		Singleton<PvpManager>.Instance.MatchParty ();
	}

	#endregion


	#region Game Hall

	/// <summary>
	/// Targets the previous page: x = -(curIndex-2)*560, so from page 2 the target is x = 0.
	/// curIndex itself changes later, in OnScrollValueChange.
	/// </summary>
	private void ClickLeftBtn () {
		if (curIndex == 1) {
			return;
		}
		spring.target = new Vector3 (- (curIndex-1-1) * 560,-342f,0f);
		spring.enabled = true;
	}

	/// <summary>
	/// Targets the next page: x = -curIndex*560, so from page 1 the target is x = -560.
	/// </summary>
	private void ClickRightBtn () {
		if (curIndex == 3) {
			return;
		}
		spring.target = new Vector3 (- (curIndex + 1 - 1) * 560,-342f,0f);
		spring.enabled = true;
	}

	/// <summary>
	/// Each digit handler follows the same pattern. It appends the digit, then reveals and labels
	/// the slot at the same index. The cap of four keeps that index within 0 to 3.
	/// </summary>
	private void ClickNum0Btn () {
		if (inputCodes.Count < 0 || inputCodes.Count >= 4) {
			return;
		}
		inputCodes.Add (0);
		nums [inputCodes.Count-1].SetActive (true);
		nums [inputCodes.Count-1].GetComponent<UILabel> ().text = inputCodes [inputCodes.Count-1].ToString ();
	}
	private void ClickNum1Btn () {
		if (inputCodes.Count < 0 || inputCodes.Count >= 4) {
			return;
		}
		inputCodes.Add (1);
		nums [inputCodes.Count-1].SetActive (true);
		nums [inputCodes.Count-1].GetComponent<UILabel> ().text = inputCodes [inputCodes.Count-1].ToString ();
	}
	private void ClickNum2Btn () {
		if (inputCodes.Count < 0 || inputCodes.Count >= 4) {
			return;
		}
		inputCodes.Add (2);
		nums [inputCodes.Count-1].SetActive (true);
		nums [inputCodes.Count-1].GetComponent<UILabel> ().text = inputCodes [inputCodes.Count-1].ToString ();
	}
	private void ClickNum3Btn () {
		if (inputCodes.Count < 0 || inputCodes.Count >= 4) {
			return;
		}
		inputCodes.Add (3);	
		nums [inputCodes.Count-1].SetActive (true);
		nums [inputCodes.Count-1].GetComponent<UILabel> ().text = inputCodes [inputCodes.Count-1].ToString ();
	}
	private void ClickNum4Btn () {
		if (inputCodes.Count < 0 || inputCodes.Count >= 4) {
			return;
		}
		inputCodes.Add (4);
		nums [inputCodes.Count-1].SetActive (true);
		nums [inputCodes.Count-1].GetComponent<UILabel> ().text = inputCodes [inputCodes.Count-1].ToString ();

	}
	private void ClickNum5Btn () {
		if (inputCodes.Count < 0 || inputCodes.Count >= 4) {
			return;
		}
		inputCodes.Add (5);
		nums [inputCodes.Count-1].SetActive (true);
		nums [inputCodes.Count-1].GetComponent<UILabel> ().text = inputCodes [inputCodes.Count-1].ToString ();
	}
	private void ClickNum6Btn () {
		if (inputCodes.Count < 0 || inputCodes.Count >= 4) {
			return;
		}
		inputCodes.Add (6);
		nums [inputCodes.Count-1].SetActive (true);
		nums [inputCodes.Count-1].GetComponent<UILabel> ().text = inputCodes [inputCodes.Count-1].ToString ();
	}
	private void ClickNum7Btn () {
		if (inputCodes.Count < 0 || inputCodes.Count >= 4) {
			return;
		}
		inputCodes.Add (7);
		nums [inputCodes.Count-1].SetActive (true);
		nums [inputCodes.Count-1].GetComponent<UILabel> ().text = inputCodes [inputCodes.Count-1].ToString ();
	}
	private void ClickNum8Btn () {
		if (inputCodes.Count < 0 || inputCodes.Count >= 4) {
			return;
		}
		inputCodes.Add (8);
		nums [inputCodes.Count-1].SetActive (true);
		nums [inputCodes.Count-1].GetComponent<UILabel> ().text = inputCodes [inputCodes.Count-1].ToString ();
	}
	private void ClickNum9Btn () {
		if (inputCodes.Count < 0 || inputCodes.Count >= 4) {
			return;
		}
		inputCodes.Add (9);
		nums [inputCodes.Count-1].SetActive (true);
		nums [inputCodes.Count-1].GetComponent<UILabel> ().text = inputCodes [inputCodes.Count-1].ToString ();
	}
	/// <summary>
	/// Hides the last slot before removing the digit, so Count-1 still points at that slot when it
	/// is hidden.
	/// </summary>
	private void ClickNum10Btn () {
		if (inputCodes.Count <= 0) {
			return;
		}
		nums [inputCodes.Count-1].SetActive (false);
		inputCodes.RemoveAt (inputCodes.Count-1);
	}

	/// <summary>
	/// Only a full four-digit entry is sent. Digits are combined most significant first, so 0,4,2,7
	/// becomes 427; a leading zero drops out of the number.
	/// </summary>
	private void ClickJoinBtn () {
		if (inputCodes.Count != 4) {
			OpenMessage (LanguageManager.Gets(LanguageText.RoomCodeError), true, 5);
			return;
		}
		OpenMessage (LanguageManager.Gets(LanguageText.JoinMsg), false, 5);
		int roomCode = 0;
		for (int i = 0; i < inputCodes.Count; i++) {
			roomCode = roomCode * 10 + inputCodes [i];									
		}
		Singleton<PvpManager>.Instance.JoinRoom (roomCode);
	}

	/// <summary>
	/// Skips the request when 2000 is already the limit.
	/// </summary>
	private void Click2000mBtn () {
		if (PvpManager.LimitHeight == 2000f) {
			return;
		}
		Singleton<PvpManager>.Instance.ChangeHeight (2000);
	}

	/// <summary>
	/// Skips the request when 1200 is already the limit.
	/// </summary>
	private void Click1200mBtn () {
		if (PvpManager.LimitHeight == 1200f) {
			return;
		}
		Singleton<PvpManager>.Instance.ChangeHeight (1200);
	}

	private void ClickEixtBtn () {
		Singleton<PvpManager>.Instance.LeaveRoom ();
	}

	private void ClickStartBtn () {
		Singleton<PvpManager>.Instance.StartGame ();
	}

	/// <summary>
	/// Snaps the scroll bar value to a page when it is within 0.1 of 0, 0.5 or 1, giving pages 1, 2
	/// or 3. A value such as 0.3 changes nothing. The old page dot is reset before curIndex changes
	/// and the new dot is highlighted after, and the length checks stop a short pages array from
	/// being indexed past its end.
	/// </summary>
	public void OnScrollValueChange (GameObject target) {

		if (Mathf.Abs(target.GetComponent<UIScrollBar> ().value ) < 0.1f) {
			if (curIndex - 1 < pages.Length)
				pages [curIndex - 1].spriteName = "TX_nav_point1";
			curIndex = 1;
			if (curIndex - 1 < pages.Length)
				pages [curIndex - 1].spriteName = "TX_nav_point";
			matchType.text = Singleton<LanguageManager>.Instance.GetById(LanguageText.GX0001);
		} else if (Mathf.Abs(target.GetComponent<UIScrollBar> ().value - 0.5f) < 0.1f) {
			if (curIndex - 1 < pages.Length)
				pages [curIndex - 1].spriteName = "TX_nav_point1";
			curIndex = 2;
			if (curIndex - 1 < pages.Length)
				pages [curIndex - 1].spriteName = "TX_nav_point";	
			matchType.text = Singleton<LanguageManager>.Instance.GetById(LanguageText.GX0002);
		}else if(Mathf.Abs(target.GetComponent<UIScrollBar> ().value - 1f) < 0.1f) {
			if (curIndex - 1 < pages.Length)
				pages [curIndex - 1].spriteName = "TX_nav_point1";
			curIndex = 3;
			if (curIndex - 1 < pages.Length)
				pages [curIndex - 1].spriteName = "TX_nav_point";
			matchType.text = Singleton<LanguageManager>.Instance.GetById(LanguageText.GX0003);
		}

	}

	/// <summary>
	/// Switches to the hall view and restarts the matching countdown from room.Starttime. Any
	/// running countdown is stopped first, so only one coroutine decrements m_time.
	/// </summary>
	public void ShowGameHall (RoomState room) {
		SetToGameHall (true, room.Party);
		SetRoomParty (room.Party);
		m_time = room.Starttime;
		if (m_coroutine == null) {
			m_coroutine = StartCoroutine (CoroutineRefuseTime ());
		} else {
			StopCoroutine (m_coroutine);
			m_coroutine = StartCoroutine (CoroutineRefuseTime ());
		}
	}

	/// <summary>
	/// Same party and countdown refresh as ShowGameHall, but it keeps the current view.
	/// </summary>
	public void UpdateGameHallParty (RoomState room) {
		SetRoomParty (room.Party);
		m_time = room.Starttime;
		if (m_coroutine == null) {
			m_coroutine = StartCoroutine (CoroutineRefuseTime ());
		} else {
			StopCoroutine (m_coroutine);
			m_coroutine = StartCoroutine (CoroutineRefuseTime ());
		}
	}

	/// <summary>
	/// Only random mode costs money. During hour 12 or 21 with free uses left it takes 500, stamps
	/// the current time and uses one free use; otherwise it takes 2000. The cost is applied by
	/// adding a negative amount to Money.
	/// </summary>
	public void Deduction () {
		if(Singleton<PvpManager>.Instance.Type == MatchMode.Random) {
			if (DateTime.Now.Hour == 12 || DateTime.Now.Hour == 21) {
				if(Singleton<VarManager>.Instance.GetVar<int> (VarConfig.Vjiesuocishu) > 0) {
					Singleton<VarManager>.Instance.AddToVar<int> (VarConfig.Money, - 500);
					Singleton<VarManager>.Instance.SetVar<string> (VarConfig.Vpvptime, DateTime.Now.ToString());
					Singleton<VarManager>.Instance.AddToVar<int> (VarConfig.Vjiesuocishu, -1);
				}
				else  {
					Singleton<VarManager>.Instance.AddToVar<int> (VarConfig.Money, -2000);
				}
			} else  {
				Singleton<VarManager>.Instance.AddToVar<int> (VarConfig.Money, -2000);
			}

		}
	}

	/// <summary>
	/// param true shows the hall objects and hides the description objects; false does the reverse.
	/// Vpvptime bookkeeping runs first: if it is empty it gets the current time and 3 uses, and if
	/// it lies in the future it is reset to now with 0 uses. The price badge is then chosen from
	/// the current hour and the remaining uses.
	/// </summary>
	private void SetToGameHall (bool param, Party party = null) {

		if (String.IsNullOrEmpty(Singleton<VarManager>.Instance.GetVarString(VarConfig.Vpvptime))) {
			Singleton<VarManager>.Instance.SetVar<string> (VarConfig.Vpvptime, DateTime.Now.ToString());
			Singleton<VarManager>.Instance.SetVar<int>(VarConfig.Vjiesuocishu, 3);
		}
		else if (DateTime.Now >= DateTime.Parse(Singleton<VarManager>.Instance.GetVarString(VarConfig.Vpvptime))) {
			// The refill to 3 happens only when the current hour is 12 or later and the stored time
			// is before the start of the current 12:00 or 21:00 window. For example, a time stored
			// at 13:05 and a dialog opened at 21:10 gives a refill.
			if (DateTime.Now.Hour >= 12) {
				if (DateTime.Parse(Singleton<VarManager>.Instance.GetVarString(VarConfig.Vpvptime)) < DateTime.Today.AddHours(DateTime.Now.Hour >= 21 ? 21 : 12)) {
					Singleton<VarManager>.Instance.SetVar<string> (VarConfig.Vpvptime, DateTime.Now.ToString());
					Singleton<VarManager>.Instance.SetVar<int>(VarConfig.Vjiesuocishu, 3);
				}
			}
		}
		else if (DateTime.Now < DateTime.Parse(Singleton<VarManager>.Instance.GetVarString(VarConfig.Vpvptime))) {
			Singleton<VarManager>.Instance.SetVar<string> (VarConfig.Vpvptime, DateTime.Now.ToString());
			Singleton<VarManager>.Instance.SetVar<int>(VarConfig.Vjiesuocishu, 0);
		}

		// The free badge shows only during hours 12 and 21 and only while uses remain. Any
		// previous badge countdown is stopped before a new one starts, so a single coroutine owns
		// m_time2.
		if ((DateTime.Now.Hour == 12 || DateTime.Now.Hour == 21) && Singleton<VarManager>.Instance.GetVar<int> (VarConfig.Vjiesuocishu)>0) {
			matchBtn.transform.FindChild ("Free").gameObject.SetActive(true);
			matchBtn.transform.FindChild ("FreeNum").GetComponent<UILabel> ().text = Singleton<VarManager>.Instance.GetVar<int> (VarConfig.Vjiesuocishu).ToString();
			matchBtn.transform.FindChild ("money_label").GetComponent<UILabel> ().text = 500.ToString();
			// For example, opening at 12:45:10 gives (60-45)*60+10 = 910 seconds.
			m_time2 = (60 - DateTime.Now.Minute) * 60 + DateTime.Now.Second;
			if (m_coroutine2 != null) {
				StopCoroutine (m_coroutine2);
			}
			m_coroutine2 = StartCoroutine (CoroutineRefuseTime2 ());
		} else  {
			matchBtn.transform.FindChild ("Free").gameObject.SetActive(false);
			matchBtn.transform.FindChild ("money_label").GetComponent<UILabel> ().text = 2000.ToString();
			if (m_coroutine2 != null) {
				StopCoroutine (m_coroutine2);
			}
		}

		for (int i = 0; i < description.Length; i++) {
			description[i].SetActive(!param);
		}
		for (int i = 0; i < gameHall.Length; i++) {
			gameHall[i].SetActive(param);
		}
		SetRoomParty (party);
	}

	private void SetRoomParty (Party party) {
		PartyShow (party);
	}

	public void UpdateGameHallChooseParty () {
		SetToGameHall (false);
	}

	/// <summary>
	/// A non-positive value shows the timeout text; anything else shows the formatted seconds
	/// between the two text parts.
	/// </summary>
	private void SetMatchingTime (float param) {
		if (param <= 0) { 
			matchingBtn.transform.FindChild ("unuse").GetComponent<UILabel> ().text = LanguageText.MatchingTimeOut;
		} else  {
			matchingBtn.transform.FindChild ("unuse").GetComponent<UILabel> ().text = LanguageText.MatchingTimeB + param.ToString (LanguageText.MatchingTimeF) + LanguageText.MatchingTimeE;
		}
	}

	/// <summary>
	/// A negative value means the free countdown has run out, so the badge is hidden and the 2000
	/// price is restored. Otherwise minutes are param/60 and seconds are param%60; 910 gives about
	/// 15.17 and 10 before the format string is applied.
	/// </summary>
	private void SetMatchingCostTime (float param) {
		if (param <0) {
			matchBtn.transform.FindChild ("Free").gameObject.SetActive(false);
			matchBtn.transform.FindChild ("money_label").GetComponent<UILabel> ().text = 2000.ToString();
		} else {
			matchBtn.transform.FindChild ("FreeTime").GetComponent<UILabel> ().text = (param/60).ToString (LanguageText.MatchingCostTimeSF) + ":" + (param%60).ToString(LanguageText.MatchingCostTimeSF);
		}
	}

	/// <summary>
	/// Ticks once per second while m_time is at least 0. The loop shows 0 and then stops, and the
	/// final call shows the value -1, which selects the timeout text.
	/// </summary>
	private IEnumerator CoroutineRefuseTime () {
		while (m_time >= 0f) {
			SetMatchingTime(m_time);
			yield return new WaitForSeconds (1f);
			m_time--;
		}
		SetMatchingTime(m_time);
	}

	/// <summary>
	/// Same one-second tick as the matching timer. The final call with a negative m_time2 triggers
	/// the badge reset in SetMatchingCostTime.
	/// </summary>
	private IEnumerator CoroutineRefuseTime2 () {
		while (m_time2 >= 0f) {
			SetMatchingCostTime(m_time2);
			yield return new WaitForSeconds (1f);
			m_time2--;
		}
		SetMatchingCostTime(m_time2);
	}

	#endregion

	#region Friend Room

	/// <summary>
	/// Puts the room code into the title, then uses the owner id to choose between owner controls
	/// and guest controls.
	/// </summary>
	public void ShowFriendRoom (RoomState room) {
		SetToFriendRoom (true, room.Party, room.RoomId, room.RoomOwnerId);
		SetRoomParty (room.Party, room.RoomOwnerId);
	}

	public void UpdateFriendRoomParty (RoomState room) {
		SetRoomParty (room.Party, room.RoomOwnerId);
	}

	public void UpdateFriendRoomHeight () {
		SetRoomHeight (PvpManager.LimitHeight);
	}

	public void UpdateFriendRoomChooseParty () {
		SetToFriendRoom (false);
	}

	/// <summary>
	/// With param false and no party, only the title and the view toggles change. A player counts
	/// as owner when RoomOwnerId equals the id of the party's own player.
	/// </summary>
	private void SetToFriendRoom (bool param, Party party = null, int code = 0, int ownerId = 0) {
	
		if (param) {
			titleLabel.text = LanguageManager.Gets(LanguageText.FriendRoom)+":" + code;
		} else  {
			titleLabel.text = LanguageManager.Gets(LanguageText.FriendPVP);
		}

		for (int i = 0; i < friendRoomDescription.Length; i++) {
			friendRoomDescription[i].SetActive(!param);
		}
		for (int i = 0; i < friendRoom.Length; i++) {
			friendRoom[i].SetActive(param);
		}
		if (party != null) {
			if (ownerId == party.Own.Id) {
				tenant.SetActive(false);
				eixtBtn.gameObject.SetActive(false);
			} else {
				homeowners.SetActive(false);
				startBtn.gameObject.SetActive(false);
				SetRoomHeight(PvpManager.LimitHeight);
			}
		}
		PartyShow (party);
	}

	/// <summary>
	/// The label reads PvpManager.LimitHeight directly, not the value passed in.
	/// </summary>
	private void SetRoomHeight (float param) {
		tenant.transform.FindChild ("height_limit").GetComponent<UILabel> ().text = (PvpManager.LimitHeight).ToString() + "m";
	}

	/// <summary>
	/// A one-argument call such as SetRoomParty(room.Party) resolves to the single-parameter
	/// overload above. C# prefers a candidate that needs no omitted optional arguments, so that
	/// path skips these owner and guest toggles.
	/// </summary>
	private void SetRoomParty(Party party, int ownerId = 0) {
		if (party != null) {
			if (ownerId == party.Own.Id) {
				homeowners.SetActive (true);
				startBtn.gameObject.SetActive (true);
				tenant.SetActive (false);
				eixtBtn.gameObject.SetActive (false);
			} else {
				tenant.SetActive (true);
				eixtBtn.gameObject.SetActive (true);
				homeowners.SetActive (false);
				startBtn.gameObject.SetActive (false);
				SetRoomHeight(PvpManager.LimitHeight);
			}
		}
		PartyShow (party);
	}


	#endregion

	#region Message Log

	/// <summary>
	/// Appends each entry on its own line. The verbatim string literal carries the line break.
	/// </summary>
	public void Log (string param) {
		if (logLabel != null) {
			logLabel.text += param + @"
";
		}
	}

	/// <summary>
	/// Returns at once for a null party. Otherwise it fills the own slot when Own is set, and shows
	/// the captain mark in friend mode when PvpPlayers[0] is that player.
	/// </summary>
	private void PartyShow (Party party) {
		if (party == null) {
			return;
		}
		// 显示己方玩家UI
		if(party.Own != null) {

			if(Singleton<PvpManager>.Instance.Type == MatchMode.Friend && party.PvpPlayers.Count > 0 && party.PvpPlayers[0].Id == party.Own.Id) {
				own.transform.FindChild ("captain").gameObject.SetActive (true);
			} else {
				own.transform.FindChild ("captain").gameObject.SetActive (false);
			}
			own.transform.FindChild ("Have_p").gameObject.SetActive (true);
			own.transform.FindChild ("None").gameObject.SetActive (false);
			own.transform.FindChild ("Label").GetComponent<UILabel> ().text = party.Own.Name;
			own.transform.FindChild ("Own_Icon").GetComponent<UITexture> ().mainTexture = party.Own.Icon;
			
		}
		// 己方玩家UI情况
		for (int i = 0; i < 3; i++) {
			
			// Other entries beyond the third are not shown. Slots with no player switch to the
			// "None" placeholder.
			if(i < party.Other.Count) {
				if(Singleton<PvpManager>.Instance.Type == MatchMode.Friend && party.PvpPlayers.Count > 0 && party.PvpPlayers[0].Id == party.Other[i].Id)  {
					other[i].transform.FindChild ("captain").gameObject.SetActive(true);
				} else  {
					other[i].transform.FindChild ("captain").gameObject.SetActive(false);
				}
				other [i].transform.FindChild ("Have_p").gameObject.SetActive (true);
				other [i].transform.FindChild ("None").gameObject.SetActive (false);
				other [i].transform.FindChild ("Label").GetComponent<UILabel> ().text = party.Other [i].Name;
				other [i].transform.FindChild ("Own_Icon").GetComponent<UITexture> ().mainTexture = party.Other [i].Icon;
				
			} else {
				other[i].transform.FindChild ("Have_p").gameObject.SetActive (false);
				other[i].transform.FindChild ("None").gameObject.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Any pending auto-close is cancelled first, so an older timer cannot hide this new message. A
	/// closable message hides on click or after delayTime seconds. A non-closable one stays until
	/// CloseMessage is called, for example through the callback given to PvpManager.
	/// </summary>
	public void OpenMessage (string param ,bool CanClose ,float delayTime = 5 , UIDialogButton.EventDelegate EventR = null) {

		if(messageBtn == null) {
			return;
		}

		CancelInvoke ("CloseMessage");
			
		messageBtn.gameObject.SetActive(true);
		messageBtn.transform.FindChild ("name").GetComponent<UILabel> ().text = param;
		if(EventR != null) {
			messageBtn.OnClickEvent += EventR;
		}
		if (CanClose) {
			messageBtn.OnClickEvent += CloseMessage;
			Invoke ("CloseMessage", delayTime);
		}

	}

	/// <summary>
	/// Hides the message and unsubscribes itself, so the next OpenMessage call decides again
	/// whether a click should close it.
	/// </summary>
	public void CloseMessage () {
		if(messageBtn == null) {
			return;
		}
		messageBtn.gameObject.SetActive(false);
		messageBtn.OnClickEvent -= CloseMessage;
	}

	#endregion
}
