/*
 * Every report goes through _Post as a JSON object holding the event name, the UID var, local time
 * as yyyy-MM-dd HH:mm:ss, and LogUtil's entries for that event. It is sent by WWW and awaited in a
 * coroutine that only logs errors. The gift and ad-attribution routines are components added to
 * this object on first use and reused after that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GameData;
using JsonFx.Json;
using UnityEngine;

/// <summary>
/// Posts the business reports, each as JSON to REPORT_URL + its event name, with the entries
/// LogUtil saved for it; and starts the gift-code request and, with the activation, the
/// ad-attribution ping until it has once succeeded.
/// </summary>
public class HttpBusiness : Singleton<HttpBusiness>
{
	private const string REPORT_URL = "http://report.example/report/";
	private const string CHEATING = "cheating";

	/// <summary>
	/// Created on the first gift request and reused, so later requests go to the same routine.
	/// </summary>
	private HttpAndroidGiftRoutine _giftRoutine;
	private HttpAdServiceRoutine _adRoutine;

	public void HttpSendAndroidGiftRoutine(string code, GiftResultCallback callback)
	{
		if (_giftRoutine == null)
		{
			_giftRoutine = gameObject.AddComponent<HttpAndroidGiftRoutine>();
		}
		_giftRoutine.SendGiftQueryInfo(code, callback);
	}

	public void HttpSendCheatingRoutine()
	{
		_Post(CHEATING);
	}

	public void PostActivationInfo()
	{
		_Post(AnalyticsEventNames.Activation);
		// The ad request starts at most once per lifetime of this object, and not at all once the
		// AD_NUMBER_FINISH var is true.
		if (_adRoutine == null && !Singleton<VarManager>.Instance.GetVar<bool>(Definitions.AD_NUMBER_FINISH))
		{
			_adRoutine = gameObject.AddComponent<HttpAdServiceRoutine>();
			_adRoutine.SendAdRequest();
		}
	}

	public void PostCreateRoleInfo()
	{
		_Post(AnalyticsEventNames.CreateRole);
	}

	public void PostLoginInfo()
	{
		_Post(AnalyticsEventNames.Login);
	}

	public void PostGoldChangeInfo()
	{
		_Post(AnalyticsEventNames.GoldChange);
	}

	public void PostYuanbaoUseInfo()
	{
		_Post(AnalyticsEventNames.YuanbaoUse);
	}

	public void PostLevelInfo()
	{
		_Post(AnalyticsEventNames.Level);
	}

	public void PostItemChangeInfo()
	{
		_Post(AnalyticsEventNames.ItemChange);
	}

	public void PostNewMaxScoreInfo()
	{
		_Post(AnalyticsEventNames.MaxScore);
	}

	public void PostPrepaidInfo()
	{
		_Post(AnalyticsEventNames.Prepaid);
	}

	private void _Post(string eventName)
	{
		var report = new Dictionary<string, object>();
		report.Add("event", eventName);
		report.Add("vip_id", Singleton<VarManager>.Instance.GetVar<string>(Definitions.UID));
		report.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
		// Entries come from LogUtil under the same event name as the report.
		report.Add("entries", Singleton<LogUtil>.Instance.TakeSavedInfo(eventName));
		// Passing post data makes WWW send a POST. The request starts here, and the coroutine only
		// waits for it.
		WWW www = new WWW(REPORT_URL + eventName, Encoding.UTF8.GetBytes(JsonWriter.Serialize(report)));
		StartCoroutine(_WaitForPost(www));
	}

	private IEnumerator _WaitForPost(WWW www)
	{
		yield return www;
		// A failed post is logged and dropped; it is not retried.
		if (www.error != null)
		{
			NELogger.Log("report " + www.url + ": " + www.error);
		}
	}
}
