/*
 * Builds each PvP request as a JSON object and sends it through NetConnect. Requests that expect
 * an answer go through _Request, which registers the reply callback under the request id, and does
 * so only after the send succeeded. HeartBeat and UpdateHeight send without waiting for a reply.
 * NotifyId is where received messages are handed to NetClient's dispatch.
 */
using Newtonsoft.Json.Linq;

namespace GameData
{
	/// <summary>
	/// The PvP requests. A request's reply comes back under the request's own message id.
	/// </summary>
	public class NetControl
	{
		public static readonly NetControl Instance = new NetControl();

		/// <summary>
		/// Ids sent in the frame header; NetConnect uses ids 1 and 2 for its own connect and drop
		/// messages.
		/// </summary>
		private const short EXCHANGE_KEY = 1000;
		private const short LOGIN = 1001;
		private const short HEART_BEAT = 1002;
		private const short MATCH_PARTY = 1003;
		private const short JOIN_ROOM = 1006;
		private const short LEAVE_ROOM = 1007;
		private const short START_GAME = 1010;
		private const short UPDATE_HEIGHT = 5002;
		private const short CHANGE_HEIGHT = 6001;

		/// <summary>
		/// JSON field names used only by these requests; the shared ones are in Arg.
		/// </summary>
		private const string PASSWORD = "PASSWORD";
		private const string NAME = "NAME";
		private const string BRICK = "BRICK";

		public void NotifyId(NetMessage message)
		{
			NetClient.Instance.Dispatch(message);
		}

		public void ExchangeKey(string password, Callbacks.MessageHandler onReply)
		{
			_Request(EXCHANGE_KEY, new JObject { { PASSWORD, password } }, onReply);
		}

		public void LoginPvp(string uid, string name, Callbacks.MessageHandler onReply, int type)
		{
			_Request(LOGIN, new JObject { { Arg.UID, uid }, { NAME, name }, { Arg.TYPE, type } }, onReply);
		}

		public void HeartBeat()
		{
			NetConnect.Instance.Send(HEART_BEAT, new JObject());
		}

		public void MatchParty(string uid, MatchKind kind, Callbacks.MessageHandler onReply)
		{
			// The kind is sent as its enum number.
			_Request(MATCH_PARTY, new JObject { { Arg.UID, uid }, { Arg.TYPE, (int)kind } }, onReply);
		}

		public void JoinRoom(string uid, int roomId, Callbacks.MessageHandler onReply)
		{
			_Request(JOIN_ROOM, new JObject { { Arg.UID, uid }, { Arg.ID, roomId } }, onReply);
		}

		public void LeaveRoom(string uid, int roomId, Callbacks.MessageHandler onReply)
		{
			_Request(LEAVE_ROOM, new JObject { { Arg.UID, uid }, { Arg.ID, roomId } }, onReply);
		}

		public void StartGame(string uid, int roomId, Callbacks.MessageHandler onReply)
		{
			_Request(START_GAME, new JObject { { Arg.UID, uid }, { Arg.ID, roomId } }, onReply);
		}

		public void ChangeHeight(int roomId, int height, Callbacks.MessageHandler onReply)
		{
			_Request(CHANGE_HEIGHT, new JObject { { Arg.ID, roomId }, { Arg.GAME_HEIGHT, height } }, onReply);
		}

		/// <summary>
		/// No reply is expected, so no waiting request is opened in NetClient and Update does not
		/// block for one.
		/// </summary>
		public void UpdateHeight(int brickVal, int height)
		{
			NetConnect.Instance.Send(UPDATE_HEIGHT, new JObject { { BRICK, brickVal }, { Arg.CUR_LEN, height } });
		}

		private void _Request(short id, JObject content, Callbacks.MessageHandler onReply)
		{
			// If the send fails, because there is no socket or the socket errors, onReply is never
			// registered and never called.
			if (NetConnect.Instance.Send(id, content))
			{
				NetClient.Instance.Expect(new NetMessage { Type = id.ToString(), Content = content }, onReply);
			}
		}
	}
}
