// Stand-in for Unity 4's AndroidJavaObject (no engine, no Java here): the one Java object the code makes, the RalmeTor SDK adapter, as a service where nobody is signed in and nothing is stored
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		// Replies go to the receiver's method by name on the next frame, as UnitySendMessage does: the rank
		// boards have no rows, every other request is refused as not logged in (ErrCode 3).
		static readonly Dictionary<string, string> _replies = new Dictionary<string, string>
		{
			{ "CALL_GetFriendList", "{\"OpCode\":1,\"ErrCode\":3,\"ErrMsg\":\"\",\"Content\":null}" },
			{ "CALL_GetUserInfo", "{\"OpCode\":2,\"ErrCode\":3,\"ErrMsg\":\"\",\"Content\":null}" },
			{ "CALL_SetSelfInfo", "{\"OpCode\":3,\"ErrCode\":3,\"ErrMsg\":\"\",\"Content\":null}" },
			{ "CALL_GetWholeRank", "{\"OpCode\":5,\"ErrCode\":0,\"ErrMsg\":\"\",\"Content\":{\"RankList\":[]}}" },
			{ "CALL_GetMyRank", "{\"OpCode\":6,\"ErrCode\":0,\"ErrMsg\":\"\",\"Content\":{\"MyAccount\":\"\",\"RankList\":[]}}" },
			{ "CALL_SetMyRankScore", "{\"OpCode\":7,\"ErrCode\":3,\"ErrMsg\":\"\",\"Content\":null}" },
			{ "CALL_SaveData", "{\"OpCode\":8,\"ErrCode\":3,\"ErrMsg\":\"\",\"Content\":null}" },
			{ "CALL_RestoreData", "{\"OpCode\":9,\"ErrCode\":3,\"ErrMsg\":\"\",\"Content\":null}" }
		};

		// Nobody is signed in; only a test's own call may set a signed-in account (GetAccountInfo's answer).
		public static string TestAccountInfo = "";

		public AndroidJavaObject(string className, params object[] args)
		{
		}

		// The receiver's object name and method name are the last two arguments; null ones ask for no reply.
		public void CallStatic(string methodName, params object[] args)
		{
			string reply;
			if (!_replies.TryGetValue(methodName, out reply) || args.Length < 2)
				return;
			string receiver = args[args.Length - 2] as string;
			string method = args[args.Length - 1] as string;
			if (receiver == null || method == null)
				return;
			GameObject go = GameObject.FindLive(receiver);
			MonoBehaviour host = (object)go == null ? null : go.GetComponent<MonoBehaviour>();
			if (host != null)
				host.StartCoroutine(Send(receiver, method, reply));
		}

		// IsEnable and IsActive answer false, GetDeviceInfo an empty string, GetAccountInfo the test's account.
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			if (typeof(ReturnType) == typeof(string))
				return (ReturnType)(object)(methodName == "CALL_GetAccountInfo" ? TestAccountInfo : "");
			return default(ReturnType);
		}

		static IEnumerator Send(string receiver, string method, string reply)
		{
			yield return null;
			GameObject go = GameObject.FindLive(receiver);
			if ((object)go != null)
				go.SendMessage(method, reply);
		}
	}
}
