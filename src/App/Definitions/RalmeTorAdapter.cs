/*
 * Bridges Unity to an Android library through one AndroidJavaObject, and each wrapper calls a
 * static Java method named after the wrapper with a CALL_ prefix. Requests that expect a reply
 * pass the receiver's GameObject name and the callback method's name instead of a delegate. The
 * reply comes back later as a JSON string to that method. Every method does nothing until Init has
 * created the Java object, and queries then fall back to false or an empty string.
 */
using UnityEngine;

namespace App.Definitions
{
    /// <summary>
    /// 调用Android端eplay接口的封装，回调通过接收物体名与回调方法名返回
    /// </summary>
    public class RalmeTorAdapter
    {
        /// <summary>
        /// This stays null until Init runs from RalmeTor.Awake. Until then every call does nothing,
        /// bool queries return false, and string queries return "".
        /// </summary>
        public static AndroidJavaObject joRalmeTorAdapter = null;

        /// <summary>
        /// Builds a new Java object on each call and replaces the previous reference, and all later
        /// calls go through whichever one is current.
        /// </summary>
        public static void Init()
        {
            // The instance matters only as a handle to its class. Every wrapper uses CallStatic,
            // which reaches the class's static methods rather than this object's instance methods.
            joRalmeTorAdapter = new AndroidJavaObject("com.ralmetor.library.RalmeTorAdapter");
        }

        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="preferenceAccount">使用preferenceAccount参数登录eplay</param>
    	public static void Login(string preferenceAccount) {
            // Login passes only the account string and registers no receiver or callback of its
            // own.
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
            {
                // The argument array goes to Java in this order, so its order must match the Java
                // method's parameters.
                RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_Login", new object[] { preferenceAccount });
            }
        }

        /// <summary>
        /// 展示Eplay平台
        /// </summary>
        /// <param name="pop">展示的功能编号</param>
        public static void Show(int pop)
        {
            // pop is passed through unchanged as a Java int, and the Java side decides which
            // screen each value opens.
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
                RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_Show", new object[] { pop });
        }

        /// <summary>
        /// 如果eplay平台被展示，隐藏。
        /// </summary>
        public static void Dismiss()
        {
            // Takes no arguments and expects no reply.
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
                RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_Dismiss");
        }

        public static bool IsEnable()
        {
            // CallStatic<bool> converts the Java boolean. A false result here cannot be told apart
            // from the uninitialized case below.
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
               return RalmeTorAdapter.joRalmeTorAdapter.CallStatic<bool>("CALL_IsEnable");
            // Before Init, both IsEnable and IsActive report false rather than throwing.
            return false;
        }

        public static bool IsActive()
        {
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
                return RalmeTorAdapter.joRalmeTorAdapter.CallStatic<bool>("CALL_IsActive");
            return false;
        }

        /// <summary>
        /// 获取当前帐号的好友列表
        /// </summary>
        /// <param name="receiver">回调方法所在的类的MonoBehaviour接口.</param>
        /// <param name="callback">收到消息后的回调方法.</param>
        public static void GetFriendList(MonoBehaviour receiver, RalmeTor.RalmeTorCallback callback)
        {
            // The Java object, the receiver and the callback must all be present. Otherwise the
            // request is dropped silently, and since nothing is sent, no reply ever arrives.
            if (RalmeTorAdapter.joRalmeTorAdapter != null && receiver != null && callback != null)
            {
                // Only the GameObject's name is sent, so the reply is routed by that name, not by
                // the receiver reference.
                GameObject game_object = receiver.gameObject;
                if (game_object != null)
                {
                    // Only the method's name is taken from the delegate and the instance it is
                    // bound to is not passed, so the callback has to be a named method on a
                    // component of the receiver's GameObject.
                    string name = callback.Method.Name;
                    if (name != null)
                    {
                        // Arguments are the receiver's object name, then the callback name. The
                        // reply is parsed by RalmeTorResponse, whose OPCODE_GET_FRIEND_LIST case
                        // reads the content as an array of FriendInfo.
                        RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_GetFriendList", new object[] { game_object.name, name });
                    }  
                }
            }
        }

        /// <summary>
        /// 获取指定Id的用户信息
        /// </summary>
        /// <param name="id">用户Id</param>
        /// <param name="receiver">回调方法所在的类的MonoBehaviour接口.</param>
        /// <param name="callback">收到消息后的回调方法.</param>
        public static void GetUserInfo(int id, MonoBehaviour receiver, RalmeTor.RalmeTorCallback callback)
        {
            // This uses the same gate as GetFriendList: without both a receiver and a callback
            // nothing is sent, since the user info only comes back through the callback.
            if (RalmeTorAdapter.joRalmeTorAdapter != null && receiver != null && callback != null)
            {
                GameObject game_object = receiver.gameObject;
                if (game_object != null)
                {
                    string name = callback.Method.Name;
                    if (name != null)
                    {
                        // id leads the argument list, followed by the routing names.
                        // RalmeTorResponse maps the reply's content to a UserProfile under
                        // OPCODE_GET_USER_INFO.
                        RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_GetUserInfo", new object[] { id, game_object.name, name });
                    }
                }
            }
        }

        /// <summary>
        /// 为当前登陆账户设置用户信息
        /// </summary>
        /// <param name="user_name">用户昵称</param>
        /// <param name="photo_path">本地的图片地址</param>
        /// <param name="sex">性别</param>
        /// <param name="receiver">回调方法所在的类的MonoBehaviour接口.</param>
        /// <param name="callback">收到消息后的回调方法.</param>
        public static void SetSelfInfo(string user_name, string photo_path, int sex, MonoBehaviour receiver, RalmeTor.RalmeTorCallback callback)
        {
            // SetSelfInfo also works without a callback: the update is still sent, just with no
            // reply target.
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
            {
                // Both receiver and callback are needed to get a reply. If they are given but the
                // GameObject or the method name is missing, nothing is sent at all, unlike the
                // branch below that sends with no reply target.
                if (receiver != null && callback != null)
                {
                    GameObject game_object = receiver.gameObject;
                    if (game_object != null)
                    {
                        string name = callback.Method.Name;
                        if (name != null)
                        {
                            RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_SetSelfInfo", new object[] { user_name, photo_path, sex, game_object.name, name });
                        }
                    }
                }
                else
                {
                    // Explicit nulls keep five arguments, the same shape as the call with a reply
                    // target.
                    RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_SetSelfInfo", new object[] { user_name, photo_path, sex, null, null });
                }
            }
        }

        /// <summary>
        /// 分享
        /// </summary>
        /// <param name="isPreview">是否预览</param>
        /// <param name="eplaysharetype">分享类型</param>
        /// <param name="isScreenShot">是否截图</param>
        /// <param name="fbpath">本地的图片地址</param>
        /// <param name="content">发送的消息</param>
        public static void ShareWithRalmetor(bool isPreview, int eplaysharetype, bool isScreenShot, string fbpath, string content)
        {
            // No reply target is registered. isScreenShot and fbpath are forwarded as given;
            // RalmeTor.ShareWithRalmetor is the caller that replaces fbpath and schedules a
            // screenshot.
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
                RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_ShareWithRalmetor", new object[] { isPreview, eplaysharetype, isScreenShot, fbpath, content });
        }

        /// <summary>
        /// 设置回调用于eplay给通知
        /// </summary>
        /// <param name="receiver">回调方法所在的类的MonoBehaviour接口.</param>
        /// <param name="callback">收到消息后的回调方法.</param>
        public static void SetRalmetorNotificationCallback(MonoBehaviour receiver, RalmeTor.RalmeTorCallback callback)
        {
            // Here the receiver is required but the callback is optional, and a null callback
            // still sends the receiver's name with a null method name.
            if (RalmeTorAdapter.joRalmeTorAdapter != null && receiver != null)
            {
                GameObject game_object = receiver.gameObject;
                if (game_object != null)
                {
                    // Stays null when no callback is given and is passed to Java unchanged.
                    string name = null;
                    if (callback != null)
                    {
                        name = callback.Method.Name;
                    }
                    // Unlike the request methods, this sends no request data, only the routing
                    // pair for later notifications.
                    RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_SetRalmetorNotificationCallback", new object[] { game_object.name, name });
                }
            }
        }
        /// <summary>
        /// 当Eplay相关界面消失时候的回调
        /// </summary>
        /// <param name="receiver">回调方法所在的类的MonoBehaviour接口.</param>
        /// <param name="callback">收到消息后的回调方法.</param>
        public static void SetRalmetorDismissCallback(MonoBehaviour receiver, RalmeTor.RalmeTorCallback callback)
        {
            // The rules match SetRalmetorNotificationCallback: the receiver is required and the
            // callback is optional.
            if (RalmeTorAdapter.joRalmeTorAdapter != null && receiver != null)
            {
                GameObject game_object = receiver.gameObject;
                if (game_object != null)
                {
                    string name = null;
                    if (callback != null)
                    {
                        name = callback.Method.Name;
                    }
                    // Dismiss messages carry OPCODE_RALMETOR_DISMISS. RalmeTorResponse has no case
                    // for it, so such a reply keeps only OpCode, ErrCode and ErrMsg.
                    RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_SetRalmetorDismissCallback", new object[] { game_object.name, name });
                }
            }
        }
        /// <summary>
        /// 获取设备信息
        /// </summary>
        public static string GetDeviceInfo()
        {
            // Synchronous: the Java string is returned directly rather than through a callback.
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
            {
                return RalmeTorAdapter.joRalmeTorAdapter.CallStatic<string>("CALL_GetDeviceInfo");
            }
            // Before Init the result is an empty string rather than null.
            return "";
        }
        /// <summary>
        /// 查询整体排名信息
        /// </summary>
        /// <param name="rankId">排名id</param>
        /// <param name="type">排名类型</param>
        /// <param name="start">起始纪录</param>
        /// <param name="num">返回纪录数</param>
        /// <param name="receiver">回调方法所在的类的MonoBehaviour接口.</param>
        /// <param name="callback">收到消息后的回调方法.</param>
        public static void GetWholeRank(int rankId, int type, int start, int num, MonoBehaviour receiver, RalmeTor.RalmeTorCallback callback)
        {
            // Whole-rank queries need a reply target, so a missing receiver or callback drops the
            // request.
            if (RalmeTorAdapter.joRalmeTorAdapter != null && receiver != null && callback != null)
            {
                GameObject game_object = receiver.gameObject;
                if (game_object != null)
                {
                    string name = callback.Method.Name;
                    if (name != null)
                    {
                        // start and num select a window of the ranking, and RankingListDialog
                        // passes start 1 and num 30. RalmeTorResponse maps the reply's RankList
                        // content to ServerRankEntry objects.
                        RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_GetWholeRank", new object[] { rankId, type, start, num, game_object.name, name });
                    }
                }
            }
        }

        /// <summary>
        /// 获取自己的排名
        /// </summary>
        /// <param name="rankId">排名id</param>
        /// <param name="type">排名类型</param>
        /// <param name="num">需要返回的纪录数</param>
        /// <param name="receiver">回调方法所在的类的MonoBehaviour接口.</param>
        /// <param name="callback">收到消息后的回调方法.</param>
        public static void GetMyRank(int rankId, int type, int num, MonoBehaviour receiver, RalmeTor.RalmeTorCallback callback)
        {
            // There is no start argument, so the caller cannot choose where the returned window
            // begins.
            if (RalmeTorAdapter.joRalmeTorAdapter != null && receiver != null && callback != null)
            {
                GameObject game_object = receiver.gameObject;
                if (game_object != null)
                {
                    string name = callback.Method.Name;
                    if (name != null)
                    {
                        // The reply under OPCODE_GET_MY_RANK also carries MyAccount, which
                        // RankingListDialog uses to highlight the player's own row.
                        RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_GetMyRank", new object[] { rankId, type, num, game_object.name, name });
                    }
                } 
            }
        }

        /// <summary>
        /// 设置用户分数
        /// </summary>
        /// <param name="rankId">排名id</param>
        /// <param name="type">排名类型</param>
        /// <param name="score">需要保存的分数</param>
        /// <param name="receiver">回调方法所在的类的MonoBehaviour接口.</param>
        /// <param name="callback">收到消息后的回调方法.</param>
        public static void SetMyRankScore(int rankId, int type, int score, MonoBehaviour receiver, RalmeTor.RalmeTorCallback callback)
        {
            // As with SetSelfInfo, the score is sent even without a reply target. A receiver whose
            // GameObject or method name is missing sends nothing.
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
            {
                if (receiver != null && callback != null)
                {
                    GameObject game_object = receiver.gameObject;
                    if (game_object != null)
                    {
                        string name = callback.Method.Name;
                        if (name != null)
                        {
                            RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_SetMyRankScore", new object[] { rankId, type, score, game_object.name, name });
                        }
                    }
                }
                else
                {
                    // Without a reply target the score is still submitted, and any Ret value from
                    // Java is never seen by this code.
                    RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_SetMyRankScore", new object[] { rankId, type, score, null, null });
                }
            }
        }

        /// <summary>
        /// 保存玩家游戏进度
        /// </summary>
        /// <param name="data">保存的字符串</param>
        /// <param name="receiver">回调方法所在的类的MonoBehaviour接口.</param>
        /// <param name="callback">收到消息后的回调方法.</param>
        public static void SaveData(string data, MonoBehaviour receiver, RalmeTor.RalmeTorCallback callback)
        {
            // The saved string is forwarded as is, with no size or content check here.
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
            {
                if (receiver != null && callback != null)
                {
                    GameObject game_object = receiver.gameObject;
                    if (game_object != null)
                    {
                        string name = callback.Method.Name;
                        if (name != null)
                        {
                            RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_SaveData", new object[] { data, game_object.name, name }); 
                        }
                    }
                }
                else
                {
                    // This is the same no-reply shape as SetMyRankScore: the data plus two null
                    // names.
                    RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_SaveData", new object[] { data, null, null }); 
                }
            }
        }

        /// <summary>
        /// 恢复玩家游戏进度
        /// </summary>
        /// <param name="receiver">回调方法所在的类的MonoBehaviour接口.</param>
        /// <param name="callback">收到消息后的回调方法.</param>
        public static void RestoreData(MonoBehaviour receiver, RalmeTor.RalmeTorCallback callback)
        {
            // Restore has no fallback branch. The data only comes back through the callback, so
            // without one nothing is requested. The string arrives in RalmeTorResponse.Data under
            // OPCODE_RESTORE_DATA.
            if (RalmeTorAdapter.joRalmeTorAdapter != null && receiver != null && callback != null)
            {
                GameObject game_object = receiver.gameObject;
                if (game_object != null)
                {
                    string name = callback.Method.Name;
                    if (name != null)
                    {
                        RalmeTorAdapter.joRalmeTorAdapter.CallStatic("CALL_RestoreData", new object[] { game_object.name, name });
                    }
                }
            }
        }

        /// <summary>
        /// 返回个人账户信息
        /// </summary>
        public static string GetAccountInfo()
        {
            // Synchronous like GetDeviceInfo, and returns the Java string directly.
            if (RalmeTorAdapter.joRalmeTorAdapter != null)
            {
                return RalmeTorAdapter.joRalmeTorAdapter.CallStatic<string>("CALL_GetAccountInfo");
            }
           return "";
        }

    }
}
