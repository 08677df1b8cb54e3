/*
 * Holds the data shapes exchanged with the Android library and turns its JSON replies into them.
 * RalmeTorResponse's constructor reads the common OpCode, ErrCode and ErrMsg keys. Only when
 * ErrCode is NO_ERR does it decode Content by OpCode into one of its payload fields, leaving the
 * others at their defaults. FriendInfo, UserProfile, AccountProfile and ServerRankEntry are plain
 * field bags that LitJson fills by matching JSON keys to public field names.
 */
using System;
using System.Collections;
using LitJson;

namespace App.Definitions
{
    /// <summary>
    /// 好友
    /// </summary>
    public class FriendInfo
    {
        /// <summary>
        /// Id
        /// </summary>
        public int ID;
        /// <summary>
        /// 昵称
        /// </summary>
        public string Name;
    }

    /// <summary>
    /// 游戏好友
    /// </summary>
    public class AccountProfile : UserProfile
    {
        /// <summary>
        /// 平台账号
        /// </summary>
        public string Account;
        
        /// <summary>
        /// Maps the whole string onto AccountProfile's public fields, including those inherited
        /// from UserProfile. Any LitJson failure yields null instead of an exception, so callers
        /// must check for null.
        /// </summary>
        public static AccountProfile parse(string str)
        {
            try
            {
                return JsonMapper.ToObject<AccountProfile>(str);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// 基础用户信息
    /// </summary>
    public class UserProfile
    {
        /// <summary>
        /// Id
        /// </summary>
        public int ID;
        /// <summary>
        /// 头像地址
        /// </summary>
        public string Photo;
        /// <summary>
        /// 远程图片地址
        /// </summary>
        public string PhotoPath;
        /// <summary>
        /// 昵称
        /// </summary>
        public string Name;
        /// <summary>
        /// 性别
        /// </summary>
        public int Sex;
        /// <summary>
        /// 帖子总数
        /// </summary>
        public int PostCount;
        /// <summary>
        /// 获赞总数
        /// </summary>
        public int LikedCount;
    }

    /// <summary>
    /// 排名用户
    /// </summary>
    public class ServerRankEntry
    {
        /// <summary>
        /// 平台账号
        /// </summary>
        public string Account;
        /// <summary>
        /// 昵称
        /// </summary>
        public string Name;
        /// <summary>
        /// 头像
        /// </summary>
        public string Photo;
        /// <summary>
        /// 分数
        /// </summary>
        public int Score;
        /// <summary>
        /// 排名
        /// </summary>
        public int Rank;
    }

    /// <summary>
    /// JSON返回基础数据
    /// </summary>
    public class RalmeTorResponse
    {
        /// <summary>
        /// 操作码
        /// </summary>
        public int OpCode;

        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrCode;
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrMsg;
        /// <summary>
        /// 返回数据
        /// </summary>
        public int Ret;

        /// <summary>
        /// 好友列表 成员类型：FriendInfo
        /// </summary>
        public ArrayList FriendList;
        /// <summary>
        /// 排名列表 成员类型：ServerRankEntry
        /// </summary>
        public ArrayList RankList;
        /// <summary>
        /// 我的账号
        /// </summary>
        public string MyAccount;
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserProfile User;

        /// <summary>
        /// This is only set for OPCODE_RALMETOR_NOTIFICATION replies. Its value is compared with
        /// RALMETOR_NOTIFICATION_NEW_FRIEND_REQUEST.
        /// </summary>
        public int RalmetorNotification;

        /// <summary>
        /// Filled only for OPCODE_RESTORE_DATA replies, from the Data string in Content.
        /// </summary>
        public string Data;

        /// <summary>
        /// Set by the constructor's catch when any step of parsing throws. ErrMsg then holds the
        /// exception's message instead of the server's.
        /// </summary>
        public const int ERR_PARSE_FAILED = -1;
        /// <summary>
        /// Only this value makes the constructor decode Content, and every other code leaves the
        /// payload fields unset.
        /// </summary>
        public const int NO_ERR = 0;
        public const int ERR_DISABLED = 1;
        public const int ERR_NOT_INIT = 2;
        public const int ERR_NOT_LOGIN = 3;
        public const int ERR_LOGIN_FAILED = 4;
        public const int ERR_USER_NOT_LOGGED = 5;

        public const int ERR_NETWORK_UNAVAILABLE = 10;
        public const int ERR_CONNECT_FAILED = 11;
        public const int ERR_TIMEOUT = 12;
        public const int ERR_SEND_FAILED = 13;

        public const int ERR_USER_NOT_EXIST = 20;
        public const int ERR_BAD_USER_INFO = 21;

        public const int ERR_NAME_CONTAINS_DIRTY_WORD = 30;
        public const int ERR_NAME_ALREADY_EXIST = 31;
        public const int ERR_NAME_LENGTH_EXCEED_LIMIT = 32;

        public const int ERR_PHOTO_IS_INVALID = 33;
        public const int ERR_PHOTO_UPLOAD_FAILED = 34;
        public const int ERR_PHOTO_DOWNLOAD_FAILED = 35;

        public const int ERR_EXCEPTION = 1000;
        public const int ERR_UNKNOWN = 1001;

        public const int SEX_DEFAULT = -1;
        public const int SEX_FEMALE = 0;
        public const int SEX_MALE = 1;
        public const int SEX_CONFIDENTIAL = 2;

        public const int RALMETOR_NOTIFICATION_NEW_FRIEND_REQUEST = 1;


        /// <summary>
        /// Each reply's OpCode picks a case in the constructor's switch below.
        /// OPCODE_RALMETOR_DISMISS has no case, so a dismiss reply carries no payload fields.
        /// </summary>
        public const int OPCODE_GET_FRIEND_LIST = 1;
        public const int OPCODE_GET_USER_INFO = 2;
        public const int OPCODE_SET_SELF_INFO = 3;
        public const int OPCODE_RALMETOR_NOTIFICATION = 4;
        public const int OPCODE_GET_WHOLE_RANK = 5;
        public const int OPCODE_GET_MY_RANK = 6;
        public const int OPCODE_SET_MY_RANK_SCORE = 7;
        public const int OPCODE_SAVE_DATA = 8;
        public const int OPCODE_RESTORE_DATA = 9;
        public const int OPCODE_RALMETOR_DISMISS = 10;

        /// <summary>
        /// These JSON keys are read at the top level of every reply. Content is read only when
        /// ErrCode is NO_ERR.
        /// </summary>
        private const string STR_OPCODE = "OpCode";
        private const string STR_ERR_CODE = "ErrCode";
        private const string STR_ERR_MSG = "ErrMsg";
        private const string STR_CONTENT = "Content";

        /// <summary>
        /// 解析Json返回数据
        /// </summary>
        /// <param name="res">请求回调返回数据</param>
        public RalmeTorResponse(string res)
        {
            // Any exception in parsing is caught below, whether from malformed JSON, a missing key
            // or a value of the wrong JSON type for its cast, so the constructor itself does not
            // throw.
            try
            {
                JsonData jd = JsonMapper.ToObject(res);
                // ErrCode is read first. If it is missing or not an integer, OpCode stays 0,
                // ErrCode becomes ERR_PARSE_FAILED and ErrMsg gets the exception message.
                ErrCode = (int)jd[STR_ERR_CODE];
                OpCode = (int)jd[STR_OPCODE];
                // A later failure overwrites the ErrCode already read, so a parse error always
                // replaces the server's code.
                ErrMsg = (string)jd[STR_ERR_MSG];

                if (ErrCode == NO_ERR)
                {
                    // Content's shape depends on OpCode: an array for the friend list and an
                    // object for every other case here.
                    JsonData content = jd[STR_CONTENT];
                    switch (OpCode)
                    {
                        case OPCODE_GET_FRIEND_LIST:
                            FriendList = new ArrayList();
                            // Each element is turned back into JSON text and mapped again. This
                            // gives typed FriendInfo objects inside an untyped ArrayList, so
                            // readers must cast each entry.
                            for (int i = 0; i < content.Count; i++)
                            {
                                string str = content[i].ToJson();
                                FriendInfo friend = JsonMapper.ToObject<FriendInfo>(str);
                                FriendList.Add(friend);
                            }
                            break;
                        case OPCODE_GET_USER_INFO:
                            // GET_USER_INFO and SET_SELF_INFO both map Content to a UserProfile,
                            // so a SetSelfInfo reply is read into User the same way.
                            string pStr = content.ToJson();
                            User = JsonMapper.ToObject<UserProfile>(pStr);
                            break;
                        case OPCODE_SET_SELF_INFO:
                            string ppStr = content.ToJson();
                            User = JsonMapper.ToObject<UserProfile>(ppStr);
                            break;
                        case OPCODE_RALMETOR_NOTIFICATION:
                            RalmetorNotification = (int)content["RalmetorNotification"];
                            break;
                        case OPCODE_GET_WHOLE_RANK:
                            // Unlike the friend list, ranking Content is an object whose RankList
                            // key holds the array.
                            JsonData rankData = content["RankList"];
                            RankList = new ArrayList();
                            for (int i = 0; i < rankData.Count; i++)
                            {
                                string str = rankData[i].ToJson();
                                ServerRankEntry o = JsonMapper.ToObject<ServerRankEntry>(str);
                                RankList.Add(o);
                            }
                            break;
                        case OPCODE_GET_MY_RANK:
                            // MyAccount is read before RankList. A reply missing RankList
                            // therefore fails after MyAccount is set, and the catch marks the
                            // whole response as failed.
                            MyAccount = (string)content["MyAccount"];
                            JsonData mm = content["RankList"];
                            RankList = new ArrayList();
                            // This uses the same element-by-element mapping as GET_WHOLE_RANK, and
                            // an empty array gives an empty but non-null RankList.
                            for (int i = 0; i < mm.Count; i++)
                            {
                                string str = mm[i].ToJson();
                                ServerRankEntry o = JsonMapper.ToObject<ServerRankEntry>(str);
                                RankList.Add(o);
                            }
                            break;
                        case OPCODE_SET_MY_RANK_SCORE:
                            // Ret is set only for score and save replies; for every other OpCode
                            // it stays 0.
                            Ret = (int)content["Ret"];
                            break;
                        case OPCODE_SAVE_DATA:
                            Ret = (int)content["Ret"];
                            break;
                        case OPCODE_RESTORE_DATA:
                            Data = (string)content["Data"];
                            break;
                        // Unknown OpCodes, including OPCODE_RALMETOR_DISMISS, are accepted with no
                        // payload rather than treated as errors.
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Partial results stay: fields assigned before the failing step, such as OpCode or
                // part of FriendList, are not cleared.
                ErrCode = ERR_PARSE_FAILED;
                ErrMsg = e.Message;
            }
        }
    }
}
