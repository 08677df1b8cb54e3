using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

partial class HttpAdServiceRoutine : MonoBehaviour
{
    private byte[] encryptedBytes;

    //在命名空间外声明
#if UNITY_IPHONE
    [DllImport("__Internal")]
    private static extern string GetDeviceInfoIdfa();
#endif

    public void SendAdRequest()
    {
        var message = new Dictionary<string, object>();
        var ralmetorInfo = Singleton<LogUtil>.Instance.GetRalmetorInfo();
        Singleton<LogUtil>.Instance.AddRalmetorParameter(message, ralmetorInfo, "uniqueid");
        message.Add("idfa", GetDeviceInfoIdfa());

        string uniqueId = message[@"uniqueid"] as string;
        string idfa = message[@"idfa"] as string;

        string url = string.Format("http://ads.example:8094/permission/ios_cp105?uniqueid={0}&idfa={1}&is_active=2", uniqueId, idfa);
        NELogger.LogWarning(url);
        WWW www = new WWW(url);
        StartCoroutine(WaitForAdRequest(www));
    }

    private IEnumerator WaitForAdRequest(WWW www)
    {
        yield return www;

        // check for errors
        if (www.error == null)
        {
            // 请求成功，不再请求
            Singleton<VarManager>.Instance.SetVar<bool>(Definitions.AD_NUMBER_FINISH, true);
            Destroy(this, 1f);
        }
        else
        {
            // 请求失败，60秒后重新获取
            Invoke("SendAdRequest", 60);
        }
    }
}
