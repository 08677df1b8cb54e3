/*
 * Static facade over RalmeTorAdapter that also owns setup and screenshot timing. A RalmeTor
 * component must be in a scene: its Awake creates the Java bridge, without which every call does
 * nothing, and its LateUpdate takes the screenshot that ShareWithRalmetor requests. Apart from
 * ShareWithRalmetor, the static methods forward their arguments unchanged.
 */
using UnityEngine;
using System.IO;
using App.Definitions;

public class RalmeTor : MonoBehaviour
{
    /// <summary>
    /// Receives the reply as a JSON string, which RankingListDialog passes to the RalmeTorResponse
    /// constructor. Only this delegate's method name reaches Java.
    /// </summary>
    public delegate void RalmeTorCallback(string jsonString);

    /// <summary>
    /// Each Awake re-creates the Java object, so a second RalmeTor component replaces the first
    /// one's bridge.
    /// </summary>
    public void Awake()
    {
        RalmeTorAdapter.Init();
    }

	public static void Show(int pop) {
		RalmeTorAdapter.Show(pop);
    }

    public static void Dismiss()
    {
        RalmeTorAdapter.Dismiss();
    }

    public static bool IsEnable()
    {
		return RalmeTorAdapter.IsEnable();
    }

    public static bool IsActive()
    {
        return RalmeTorAdapter.IsActive();
    }

    public static void Login(string preferenceAccount)
	{
	    RalmeTorAdapter.Login(preferenceAccount);
    }

    public static void GetFriendList(MonoBehaviour receiver, RalmeTorCallback callback)
	{
		RalmeTorAdapter.GetFriendList(receiver, callback);
    }

    public static void GetUserInfo(int id, MonoBehaviour receiver, RalmeTorCallback callback)
    {
        RalmeTorAdapter.GetUserInfo(id, receiver, callback);
    }

    public static void SetSelfInfo(string user_name, string photo_path, int sex, MonoBehaviour receiver, RalmeTorCallback callback)
	{
		RalmeTorAdapter.SetSelfInfo(user_name, photo_path, sex, receiver, callback);
    }

    /// <summary>
    /// Shared by all instances and static calls: ShareWithRalmetor sets it and the next LateUpdate
    /// of any RalmeTor component clears it.
    /// </summary>
    static bool isShare = false;
    public static void ShareWithRalmetor(bool isPreview, int eplaysharetype, bool isScreenShot, string fbpath, string content, MonoBehaviour receiver, RalmeTorCallback callback)
    {
        // With isScreenShot, the caller's fbpath is replaced by a fixed file under
        // persistentDataPath and any old copy is deleted. The Java side is handed that path, while
        // the screenshot itself is only captured later in LateUpdate.
        if (isScreenShot)
        {
            fbpath = Application.persistentDataPath + "/throwscreenshot2.png";
            if (File.Exists(fbpath))
            {
                File.Delete(fbpath);
            }
            isShare = true;
        }
		// This call runs in the same frame, before LateUpdate has captured anything.
		RalmeTorAdapter.ShareWithRalmetor(isPreview, eplaysharetype, isScreenShot, fbpath, content);
    }

    public static void SetRalmetorNotificationCallback(MonoBehaviour receiver, RalmeTorCallback callback)
	{
		RalmeTorAdapter.SetRalmetorNotificationCallback(receiver, callback);
    }

    public static void SetRalmetorDismissCallback(MonoBehaviour receiver, RalmeTorCallback callback)
    {
        RalmeTorAdapter.SetRalmetorDismissCallback(receiver, callback);
    }

    public static string GetDeviceInfo()
	{
		return RalmeTorAdapter.GetDeviceInfo();
    }

    public static void GetWholeRank(int rankId, int type, int start, int num, MonoBehaviour receiver, RalmeTorCallback callback)
    {
		RalmeTorAdapter.GetWholeRank(rankId, type, start, num, receiver, callback);
    }

    public static void GetMyRank(int rankId, int type, int num, MonoBehaviour receiver, RalmeTorCallback callback)
    {
		RalmeTorAdapter.GetMyRank(rankId, type, num, receiver, callback);
    }

	public static void SetMyRankScore(int rankId, int type, int score, MonoBehaviour receiver, RalmeTorCallback callback)
	{
		RalmeTorAdapter.SetMyRankScore(rankId, type, score, receiver, callback);
	}

	public static void SaveData(string data, MonoBehaviour receiver, RalmeTorCallback callback)
	{
		RalmeTorAdapter.SaveData(data, receiver, callback);
	}

	public static void RestoreData(MonoBehaviour receiver, RalmeTorCallback callback)
	{
		RalmeTorAdapter.RestoreData(receiver, callback);
	}

	public static string GetAccountInfo()
	{
		return RalmeTorAdapter.GetAccountInfo();
	}

    public void LateUpdate()
    {
        if (isShare)
        {
            // The capture path comes from NETools.GetShareFbPath, not from the fbpath chosen in
            // ShareWithRalmetor.
            string path = NETools.GetShareFbPath();
			Application.CaptureScreenshot(path);
            // Clearing the flag after the capture call makes each share request produce one
            // capture.
            isShare = false;
        }
    }
}
