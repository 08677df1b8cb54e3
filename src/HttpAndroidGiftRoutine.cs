/*
 * Redeems a gift code with a remote service and credits the rewards to player variables.
 * SendGiftQueryInfo builds a JSON request from the player id, a gift type taken from the code's
 * two-character prefix, and the code itself. It encrypts that request with LogUtil's AES in CBC
 * mode, base64- and URL-encodes it, and starts a coroutine. The coroutine reverses that encoding
 * on the reply. On an OK status it fills the shared gift field, adds each nonzero amount to the
 * matching variable and reports through the stored callback. Each call overwrites the gift and
 * callback fields, so overlapping requests share them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using GameData;
using JsonFx.Json;
using UnityEngine;

public class HttpAndroidGiftRoutine : MonoBehaviour
{
    private const string QUERY_GIFT_URL = "http://gift.example/query?data=";
    private GiftResultCallback fun;

    private GiftRewards gift = new GiftRewards();

    /// <summary>
    /// Maps a two-character code prefix to a GiftType; any prefix not listed yields GiftType.NONE.
    /// </summary>
    public GiftType GetGiftType(string str)
    {
        GiftType ret = GiftType.NONE;
        switch (str)
        {
            case Definitions.GIFT_PREFIX_COIN: ret = GiftType.COIN; break;
            case Definitions.GIFT_PREFIX_DIAMOND: ret = GiftType.DIAMOND; break;
            case Definitions.GIFT_PREFIX_MORE_SCORE: ret = GiftType.MORE_SCORE; break;
            case Definitions.GIFT_PREFIX_MORE_ENERGY: ret = GiftType.MORE_ENERGY; break;
            case Definitions.GIFT_PREFIX_BRICK_DASH: ret = GiftType.BRICK_DASH; break;

            case Definitions.GIFT_PREFIX_COIN_ALL: ret = GiftType.COIN_ALL; break;
            case Definitions.GIFT_PREFIX_DIAMOND_ALL: ret = GiftType.DIAMOND_ALL; break;
            case Definitions.GIFT_PREFIX_MORE_SCORE_ALL: ret = GiftType.MORE_SCORE_ALL; break;
            case Definitions.GIFT_PREFIX_MORE_ENERGY_ALL: ret = GiftType.MORE_ENERGY_ALL; break;
            case Definitions.GIFT_PREFIX_COIN_DASH_ALL: ret = GiftType.COIN_DASH_ALL; break;
            case Definitions.GIFT_PREFIX_BRICK_DASH_ALL: ret = GiftType.BRICK_DASH_ALL; break;
            case Definitions.GIFT_PREFIX_ALL: ret = GiftType.ALL; break;
        }
        return ret;
    }

    /// <summary>
    /// Returns the request object so callers can follow it; the outcome itself arrives only through
    /// callback.
    /// </summary>
    public WWW SendGiftQueryInfo(string code, GiftResultCallback callback = null)
    {
        // Reset before each request because the same gift instance is reused across calls.
        gift.Clear();
        fun = callback;

        string jsonStr = SetRequestJsonStr(code);
        NELogger.Log(Definitions.LOG_TAG_GIFT + jsonStr);

        //网络交互需要base64转码
        byte[] bytes = Singleton<LogUtil>.Instance.AESEncrypt(jsonStr, CipherMode.CBC, true);
        string code_base64 = System.Convert.ToBase64String(bytes, 0, bytes.Length);
        NELogger.Log("MD3 after AES256 & base64: " + code_base64);
        // Base64 output can contain '+', '/' and '=', which must be escaped to survive as a query
        // parameter.
        code_base64 = WWW.EscapeURL(code_base64);

        string queryUrl = Definitions.GIFT_KEY_URL;
        // With no configured URL the method returns null without starting the coroutine, so the
        // callback is not invoked.
        if (string.IsNullOrEmpty(queryUrl)) return null;
        queryUrl = string.Format(queryUrl + "{0}", code_base64);
        NELogger.Log("Send to: " + queryUrl);
        WWW www = new WWW(queryUrl);

        StartCoroutine(WaitForHttpRequest(www));
        return www;
    }

    private string SetRequestJsonStr(string code)
    {
        // code.Substring(0, 2) throws ArgumentOutOfRangeException for codes shorter than two
        // characters.
        int giftType = (int)GetGiftType(code.Substring(0, 2));
        var dic = new Dictionary<string, object>();
        dic.Add("vip_id", Singleton<VarManager>.Instance.GetVar<string>(Definitions.UID));
        dic.Add("type", giftType);
        dic.Add("gifts", code);

        string jsonStr = JsonWriter.Serialize(dic);
        NELogger.Log("request json str: " + jsonStr);
        return jsonStr;
    }

    private IEnumerator WaitForHttpRequest(WWW www)
    {
        yield return www;

        NELogger.Log("wait for http request");
        // check for errors
        if (www.error == null)
        {
            NELogger.Log(www.text);
            // The reply is decoded in the reverse order of the request: URL-unescape,
            // base64-decode, then AES-decrypt.
            string escapedString = WWW.UnEscapeURL(www.text);
            byte[] bytes = System.Convert.FromBase64String(escapedString);
            string jsonText = Singleton<LogUtil>.Instance.AESDecrypt(bytes, CipherMode.CBC, true);
            NELogger.TagLog(Definitions.LOG_TAG_GIFT, Definitions.LOG_TEST_MSG + jsonText);

            var dataDic = JsonReader.Deserialize<Dictionary<string, object>>(jsonText);
            // If either key is missing, the reply is dropped and the callback is not called.
            if (dataDic.ContainsKey(Definitions.GIFT_KEY_MSG) && dataDic.ContainsKey(Definitions.GIFT_KEY_GIFTS))
            {
                string status = dataDic[Definitions.GIFT_KEY_MSG] as string;
                if (status == Definitions.GIFT_STATUS_OK)
                {
                    var recv_gifts = dataDic[Definitions.GIFT_KEY_GIFTS] as Dictionary<string, object>;
                    gift.coin = GetInt(recv_gifts, Definitions.GIFT_KEY_MONEY);
                    gift.diamond = GetInt(recv_gifts, Definitions.GIFT_KEY_DIAMOND);
                    gift.brick_dash = GetInt(recv_gifts, Definitions.GIFT_KEY_BRICK);
                    gift.more_score = GetInt(recv_gifts, Definitions.GIFT_KEY_SCORE);
                    gift.more_energy = GetInt(recv_gifts, Definitions.GIFT_KEY_LIFEPOWER);

                    // Variables are credited before the callback runs, so the callback sees the
                    // updated totals.
                    AddToUserData();
                    if (fun != null)
                        fun(GiftResult.OK, gift);
                }
                else
                {
                    NELogger.Log(Definitions.LOG_FUN_ERR_MSG + status);
                    if (fun != null)
                    {
                        GiftResult error = GiftResult.NONE;
                        switch (status)
                        {
                            case Definitions.GIFT_ERR_RECEVIED: error = GiftResult.RECEIVED; break;
                            case Definitions.GIFT_ERR_C_EXCLU: error = GiftResult.CHANNEL_EXCLUSIVE; break;
                            case Definitions.GIFT_ERR_INVALID: error = GiftResult.INVALID_CODE; break;
                            // Unrecognised statuses are reported as INVALID_CODE.
                            default: error = GiftResult.INVALID_CODE; break;
                        }
                        fun(error, null);
                    }
                }
            }
        }
        else
        {
            // Any transport error becomes NETWORK_ERROR with no gift data.
            NELogger.Log(www.error);
            if (fun != null)
                fun(GiftResult.NETWORK_ERROR, null);
        }
    }

    private void AddToUserData()
    {
        NELogger.Log("add gift to vars");

        this.AddToNumber(Definitions.PC_Money, gift.coin);
        this.AddToNumber(Definitions.PC_Diamond, gift.diamond);
        this.AddToNumber(Definitions.PC_MoreScore, gift.more_score);
        this.AddToNumber(Definitions.PC_MoreLifePower, gift.more_energy);
        this.AddToNumber(Definitions.PC_BrickDash, gift.brick_dash);
    }

    private void AddToNumber(string number, int count)
    {
        // Zero amounts are skipped, so rewards absent from the reply (GetInt gives 0) touch no
        // variable.
        if (count == 0) return;

        Singleton<VarManager>.Instance.AddToVar<int>(number, count);
    }

    private int GetInt(Dictionary<string, object> data, string key)
    {
        if (!data.ContainsKey(key))
            return 0;

        // Returns 0 for a missing key; a present value is unboxed with (int), so it must be a
        // boxed int.
        return (int)data[key];
    }
}
