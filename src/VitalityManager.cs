/*
 * Keeps a vitality count capped at vitalityLimit, spending one point each time a game starts and
 * restoring one per ten minutes. The time is measured from the saved VM_LastTime. Start credits
 * whole ten-minute blocks elapsed since that time and resumes the mm:ss countdown to the next
 * point. _DecreaseTime ticks once a second while vitality is below the cap. _CountingTime starts
 * or stops that timer and the label. On resume from pause, Start runs again to recount from the
 * saved time.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Globalization;
using App.Definitions;
using Commands;

public class VitalityManager : Singleton<VitalityManager>
{
	public const int vitalityLimit = 5;
	public UILabel timeCountLabel;
	
	TimeSpan _intervalTimeSpan;
	int _minutes;
	int _seconds;
	bool _bCountTime = false;

	void OnDestroy() {
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, OnStartStage);
		}
	}

	void Start()
	{
		if (timeCountLabel == null)
		{
			NELogger.LogWarning("could not find tiemcount label for fulling vitality!!");
			return;
		}

		string strLastTime = Singleton<VarManager>.Instance.GetVar<string>(VarManager.Key.VM_LastTime);
		if (strLastTime == null || strLastTime == string.Empty) {
			strLastTime = System.DateTime.Now.ToString (CultureInfo.InvariantCulture);
		}

		DateTime lastTime = DateTime.Parse (strLastTime, CultureInfo.InvariantCulture);
		// A saved time equal to or later than now becomes now, so the elapsed interval is never
		// negative.
		if (DateTime.Now.CompareTo (lastTime) <= 0) {
			lastTime = DateTime.Now;
		}

		_intervalTimeSpan = DateTime.Now - lastTime;

		AddToVitality ((int)_intervalTimeSpan.TotalMinutes / 10);

		// For 23 min 15 s elapsed, two points are added and the countdown is 10 - 3 = 7 minutes
		// and 60 - 15 = 45 seconds, lowered to 6:45. With 0 seconds it stays at 7:00.
		_minutes = 10 - _intervalTimeSpan.Minutes % 10;
		_seconds = 60 - _intervalTimeSpan.Seconds;
		if (_seconds < 60) {
			-- _minutes;
		} else {
			_seconds = 0;
		}

		// Removing first keeps one listener when Start is rerun on resume.
		Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, OnStartStage);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, OnStartStage);

		int vitality = Singleton<VarManager>.Instance.GetVar<int>(VarManager.Key.VM_Vitality);
		if (vitality < vitalityLimit) {
			InvokeRepeating ("_DecreaseTime", 0, 1.0f);
			_bCountTime = true;
		} else {
			_bCountTime = false;
		}
		
		timeCountLabel.gameObject.SetActive (_bCountTime);
	}

	bool _CountingTime {
		get {
			return _bCountTime;
		}
		set {
			// Only a stopped-to-running change stamps the last time and restarts the countdown at
			// 10:00.
			if (!_bCountTime && value) {
				Singleton<VarManager>.Instance.SetVar<string>(VarManager.Key.VM_LastTime, System.DateTime.Now.ToString(CultureInfo.InvariantCulture));
				_minutes = 10;
				_seconds = 0;

				timeCountLabel.gameObject.SetActive (true);
				InvokeRepeating ("_DecreaseTime", 0, 1.0f);
			}
			else if (!value){
				timeCountLabel.gameObject.SetActive (false);
				CancelInvoke ("_DecreaseTime");
			}

			_bCountTime = value;
			timeCountLabel.gameObject.SetActive (_bCountTime);
		}
	}

	public void DecreaseVitality() {
		int vitality = Singleton<VarManager>.Instance.GetVar<int>(VarManager.Key.VM_Vitality);

		-- vitality;
		// At zero vitality a start spends nothing and leaves the stored value unchanged.
		if (vitality < 0) {
			return;
		}

		if (vitality < vitalityLimit) {
			_CountingTime = true;
		}

		Singleton<VarManager>.Instance.SetVar<int>(VarManager.Key.VM_Vitality, vitality);
	}

	public void AddToVitality(int amount) {

		if (amount <= 0) {
			return;
		}

		int vitality = Singleton<VarManager>.Instance.GetVar<int>(VarManager.Key.VM_Vitality);

		vitality += amount;
		if (vitality >= vitalityLimit) {
			vitality = vitalityLimit;
			// Reaching the cap clamps the value and stops the timer and the label.
			_CountingTime = false;
		}

		Singleton<VarManager>.Instance.SetVar<int>(VarManager.Key.VM_Vitality, vitality);
		Singleton<VarManager>.Instance.SetVar<string>(VarManager.Key.VM_LastTime, System.DateTime.Now.ToString(CultureInfo.InvariantCulture));
	}

	void OnStartStage(EventData evt) {
		DecreaseVitality();
	}


	void _DecreaseTime()
	{
		-- _seconds;
		if (_seconds < 0) {
			-- _minutes;
			_seconds = 59;

			// Passing 00:00 restarts the countdown at 10:00 and grants one point.
			if (_minutes < 0) {
				_minutes = 10;
				_seconds = 0;
				AddToVitality(1);
			}
		}

		timeCountLabel.text = _minutes.ToString ().PadLeft (2, '0') + ":" + _seconds.ToString ().PadLeft (2, '0');
	}

	void _stopDecrease()
	{
		CancelInvoke ("_DecreaseTime");
	}

	void OnApplicationPause(bool bPaused) {
		if (!bPaused) {
			CancelInvoke ("_DecreaseTime");
			Start();
		}
	}
}
