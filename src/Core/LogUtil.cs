using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using App.Definitions;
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

	// The key and vector the gift server shares (stubs/Servers/GiftServer.cs).
	private static readonly byte[] AES_KEY = Encoding.UTF8.GetBytes("AES_KEY_________________________");
	private static readonly byte[] AES_IV = Encoding.UTF8.GetBytes("AES_IV__________");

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

	/// <summary>
	/// The signed-in RalmeTor account, or null when signed out.
	/// </summary>
	public AccountProfile GetRalmetorInfo()
	{
		return AccountProfile.parse(RalmeTor.GetAccountInfo());
	}

	public void AddRalmetorParameter(Dictionary<string, object> parameters, AccountProfile info, string key)
	{
		parameters.Add(key, info == null ? "" : info.Account);
	}

	/// <summary>
	/// AES-256 with the shared key; padding picks PKCS7, else zero bytes.
	/// </summary>
	public byte[] AESEncrypt(string text, CipherMode mode, bool padding)
	{
		byte[] plain = Encoding.UTF8.GetBytes(text);
		using (Aes aes = _NewAes(mode, padding))
		{
			return aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
		}
	}

	public string AESDecrypt(byte[] data, CipherMode mode, bool padding)
	{
		using (Aes aes = _NewAes(mode, padding))
		{
			byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
			return Encoding.UTF8.GetString(plain).TrimEnd('\0');
		}
	}

	private Aes _NewAes(CipherMode mode, bool padding)
	{
		Aes aes = Aes.Create();
		aes.Key = AES_KEY;
		aes.IV = AES_IV;
		aes.Mode = mode;
		aes.Padding = padding ? PaddingMode.PKCS7 : PaddingMode.Zeros;
		return aes;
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
