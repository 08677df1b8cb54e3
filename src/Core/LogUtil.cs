using System;
using System.Collections.Generic;
using System.Globalization;
using GameData;

/// <summary>
/// The local business log: each Save*Info call records one entry under its analytics event name,
/// and HttpBusiness takes the entries to post them.
/// </summary>
public class LogUtil : Singleton<LogUtil>
{
	public static class ItemOriginate
	{
		public const string IN_GAME = "IN_GAME";
	}

	private Dictionary<string, List<Dictionary<string, object>>> _saved = new Dictionary<string, List<Dictionary<string, object>>>();

	public void SaveGoldChangeInfo(string source, int amount, int balance)
	{
		Dictionary<string, object> entry = _NewEntry(AnalyticsEventNames.GoldChange);
		entry["source"] = source;
		entry["amount"] = amount;
		entry["balance"] = balance;
	}

	public void SaveYuanbaoUseInfo(string reason, int amount)
	{
		Dictionary<string, object> entry = _NewEntry(AnalyticsEventNames.YuanbaoUse);
		entry["reason"] = reason;
		entry["amount"] = amount;
	}

	/// <summary>
	/// A finished round (completed, with newRecord when it beat the best) or one quit from the
	/// pause dialog.
	/// </summary>
	public void SaveLevelInfo(bool completed, bool newRecord, bool quit)
	{
		Dictionary<string, object> entry = _NewEntry(AnalyticsEventNames.Level);
		entry["completed"] = completed;
		entry["newRecord"] = newRecord;
		entry["quit"] = quit;
	}

	/// <summary>
	/// added is true when the item was gained, false when one was used up.
	/// </summary>
	public void SaveItemChangeInfo(string origin, string item, bool added)
	{
		Dictionary<string, object> entry = _NewEntry(AnalyticsEventNames.ItemChange);
		entry["origin"] = origin;
		entry["item"] = item;
		entry["added"] = added;
	}

	public void SaveNewMaxScoreInfo()
	{
		_NewEntry(AnalyticsEventNames.MaxScore);
	}

	public void SavePrepaidInfo(string payType, int gems, int price, string channel, int productId, string remark, string order)
	{
		Dictionary<string, object> entry = _NewEntry(AnalyticsEventNames.Prepaid);
		entry["payType"] = payType;
		entry["gems"] = gems;
		entry["price"] = price;
		entry["channel"] = channel;
		entry["productId"] = productId;
		entry["remark"] = remark;
		entry["order"] = order;
	}

	/// <summary>
	/// Hands over, and forgets, the entries saved under that analytics event name.
	/// </summary>
	public List<Dictionary<string, object>> TakeSavedInfo(string eventName)
	{
		List<Dictionary<string, object>> entries;
		if (!_saved.TryGetValue(eventName, out entries))
		{
			return new List<Dictionary<string, object>>();
		}
		_saved.Remove(eventName);
		return entries;
	}

	private Dictionary<string, object> _NewEntry(string eventName)
	{
		Dictionary<string, object> entry = new Dictionary<string, object>();
		entry["event"] = eventName;
		entry["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		List<Dictionary<string, object>> entries;
		if (!_saved.TryGetValue(eventName, out entries))
		{
			entries = new List<Dictionary<string, object>>();
			_saved[eventName] = entries;
		}
		entries.Add(entry);
		return entry;
	}
}
