// Stand-in for the PvP game server (TCP on 127.0.0.1, frames of src/GameData/Types.cs, RC4 bodies): key exchange, login, random match, rooms by code, heights, start, results; a bot fills every room
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace Servers
{
	/// <summary>
	/// Plain stand-in of the PvP server that PvpManager talks to through NetConnect/NetControl/NetClient.
	///
	/// Frames: client to server {Int16 BodySize, Int16 Id} + body; server to client {Int16 BodySize,
	/// Int16 Id, Int64 ticks} + body; host byte order. A body is the UTF-8 JSON of the message content,
	/// RC4-coded on its own (a fresh keystream per message). Key exchange (1000) travels under the pvp
	/// key; its reply gives testKey/testKeyLen, the key of everything after it on that connection. The
	/// password and pvp key are the client's own-name placeholders of Storage.STR_NAME_PASSWORD and
	/// STR_NAME_PVPKEY (the real secrets are not in the project). CODE is 0 or an ErrorCode value.
	///
	/// Requests and what follows them (a reply and its pushes go out in one write):
	///   1000 {PASSWORD}          -> 1000 {CODE, testKey, testKeyLen}; a wrong password closes the line
	///   1001 {UID, NAME, TYPE}   -> 1001 {CODE}; TYPE 1 (login again) also pushes 5006 with the player's game state
	///   1002 heart beat          -> nothing
	///   1003 {UID, TYPE} random  -> 1003 {CODE}, 1004 {PARTYMEM} (the player and a bot), at once 5001 {GAME_HEIGHT 2000, REMAINTIME 3}
	///   1006 {UID, ID} join      -> 1006 {CODE, GAME_HEIGHT, PARTYMEM, ID, ROOMOWNER_UID}; 1008 to the others.
	///                               An unknown code makes the room: the joiner owns it and a bot joins it. At most 4.
	///   1007 {UID, ID} leave     -> 1007 {CODE}; 1008 to the others, or 1009 {TYPE 1} when the owner leaves
	///   1010 {UID, ID} start     -> 1010 {CODE} (owner only), 5001 {GAME_HEIGHT, REMAINTIME 3} to the room
	///   6001 {ID, GAME_HEIGHT}   -> 6001 {CODE, GAME_HEIGHT}; 6002 {GAME_HEIGHT} to the others
	///   5002 {BRICK, CUR_LEN}    -> 5003 {UID, CUR_LEN} to the others; a bot answers with 5003 at three
	///                               quarters of the best height. Reaching GAME_HEIGHT finishes: when every
	///                               player has finished, 1005 {PLAYERS} at once; else 5004 {REMAINTIME 10}
	///                               to the rest and 1005 ten seconds later.
	/// A round nobody finishes ends after 180 s: 5006 {GAME_STATE 4, REMAINTIME 10}, then 1005.
	/// PLAYERS: [{UID, CurrentLen, Rank, Reward: {Name, Count}}], finishers first in finishing order, then
	/// by height; reward RewardName x 1000 * (5 - rank). The bot never finishes, so one player can win.
	/// Stop() closes every line, which the client reports as a lost connection (2).
	/// </summary>
	public class PvpServer : IDisposable
	{
		public const string Password = "STR_NAME_PASSWORD";
		public const string PvpKey = "STR_NAME_PVPKEY";
		const int Countdown = 3, FinishSeconds = 10, RoundSeconds = 180, DefaultHeight = 2000, MaxMembers = 4;
		const int NotLogin = 1, InMatching = 2, RoomNotExist = 3, RoomHasNoSpace = 4, NotInRoom = 5, NotRoomOwner = 6;

		// The client's variable that a reward adds to (Constant._POINTS, whose placeholder is its own name).
		public string RewardName = "_POINTS";

		readonly object _lock = new object();
		readonly TcpListener _listener;
		readonly List<Conn> _conns = new List<Conn>();
		readonly Dictionary<int, Player> _players = new Dictionary<int, Player>();
		readonly Dictionary<int, Room> _rooms = new Dictionary<int, Room>();
		readonly Dictionary<Conn, List<byte>> _out = new Dictionary<Conn, List<byte>>();
		readonly List<string> _received = new List<string>();
		readonly Random _random = new Random();
		int _nextBot = 900000, _nextMatch = 100000;

		class Conn
		{
			public Socket Socket;
			public byte[] Key;
			public Player Player;
		}

		class Player
		{
			public int Uid;
			public string Name;
			public bool Bot;
			public Conn Conn;
			public Room Room;
			public int Height;
			public int Finish;
		}

		class Room
		{
			public int Id;
			public bool Random;
			public int OwnerUid;
			public int Height = DefaultHeight;
			public List<Player> Members = new List<Player>();
			public bool Started;
			public bool Over;
			public int Finished;
			public Timer Timer;
		}

		PvpServer(int port)
		{
			_listener = new TcpListener(IPAddress.Loopback, port);
			_listener.Start();
			Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
			new Thread(Accept) { IsBackground = true, Name = "PvpServer" }.Start();
		}

		// Port 0 takes a free one.
		public static PvpServer Start(int port)
		{
			return new PvpServer(port);
		}

		public int Port { get; private set; }

		// Each request received, in order: "id {json}".
		public List<string> Received
		{
			get { lock (_lock) return new List<string>(_received); }
		}

		public void Stop()
		{
			_listener.Stop();
			lock (_lock)
			{
				foreach (Conn conn in _conns)
					conn.Socket.Close();
				foreach (Room room in _rooms.Values)
					room.Timer?.Dispose();
			}
		}

		public void Dispose()
		{
			Stop();
		}

		void Accept()
		{
			while (true)
			{
				Socket socket;
				try
				{
					socket = _listener.AcceptSocket();
				}
				catch (Exception)
				{
					return;
				}
				socket.NoDelay = true;
				var conn = new Conn { Socket = socket };
				lock (_lock)
					_conns.Add(conn);
				new Thread(() => Read(conn)) { IsBackground = true, Name = "PvpServer connection" }.Start();
			}
		}

		void Read(Conn conn)
		{
			try
			{
				byte[] header = new byte[4];
				while (ReadFully(conn.Socket, header))
				{
					short size = BitConverter.ToInt16(header, 0);
					short id = BitConverter.ToInt16(header, 2);
					byte[] body = new byte[size];
					if (!ReadFully(conn.Socket, body))
						break;
					lock (_lock)
					{
						byte[] key = id == 1000 ? Encoding.UTF8.GetBytes(PvpKey) : conn.Key;
						if (key == null)
							break;
						string json = Encoding.UTF8.GetString(Rc4(key, body));
						_received.Add(id + " " + json);
						Handle(conn, id, JsonNode.Parse(json).AsObject());
						Flush();
					}
				}
			}
			catch (Exception e)
			{
				if (!(e is SocketException || e is ObjectDisposedException))
					Print("error: " + e.Message);
			}
			conn.Socket.Close();
			lock (_lock)
			{
				_conns.Remove(conn);
				Dropped(conn);
				Flush();
			}
		}

		static bool ReadFully(Socket socket, byte[] buffer)
		{
			int read = 0;
			while (read < buffer.Length)
			{
				int n = socket.Receive(buffer, read, buffer.Length - read, SocketFlags.None);
				if (n == 0)
					return false;
				read += n;
			}
			return true;
		}

		void Handle(Conn conn, short id, JsonObject content)
		{
			if (id == 1000)
			{
				if ((string)content["PASSWORD"] != Password)
				{
					Print("wrong password");
					conn.Socket.Shutdown(SocketShutdown.Both);
					return;
				}
				const string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
				string testKey = new string(Enumerable.Range(0, 16).Select(i => letters[_random.Next(letters.Length)]).ToArray());
				conn.Key = Encoding.UTF8.GetBytes(PvpKey);
				Send(conn, 1000, new JsonObject { ["CODE"] = 0, ["testKey"] = testKey, ["testKeyLen"] = testKey.Length });
				conn.Key = Encoding.UTF8.GetBytes(testKey);
				return;
			}
			if (id == 1001)
			{
				Login(conn, Int(content["UID"]), (string)content["NAME"], Int(content["TYPE"]));
				return;
			}
			Player p = conn.Player;
			if (p == null)
			{
				if (id != 1002 && id != 5002)
					Send(conn, id, new JsonObject { ["CODE"] = NotLogin });
				return;
			}
			switch (id)
			{
			case 1003:
				Match(p);
				break;
			case 1006:
				Join(p, Int(content["ID"]));
				break;
			case 1007:
				LeaveRoom(p, Int(content["ID"]));
				break;
			case 1010:
				StartGame(p, Int(content["ID"]));
				break;
			case 6001:
				ChangeHeight(p, Int(content["ID"]), Int(content["GAME_HEIGHT"]));
				break;
			case 5002:
				UpdateHeight(p, Int(content["CUR_LEN"]));
				break;
			}
		}

		void Login(Conn conn, int uid, string name, int again)
		{
			Player p;
			if (!_players.TryGetValue(uid, out p))
			{
				p = new Player { Uid = uid };
				_players[uid] = p;
			}
			p.Name = name;
			p.Conn = conn;
			conn.Player = p;
			Print("login " + uid + (again == 1 ? " (again)" : ""));
			Send(conn, 1001, new JsonObject { ["CODE"] = 0 });
			if (again == 1)
			{
				if (p.Room != null && p.Room.Started && !p.Room.Over)
					Send(conn, 5006, new JsonObject { ["CODE"] = 0, ["GAME_STATE"] = 3 });
				else
					Send(conn, 5006, new JsonObject { ["CODE"] = NotInRoom });
			}
			else if (p.Room != null)
			{
				Leave(p);
			}
		}

		void Match(Player p)
		{
			if (p.Room != null && !p.Room.Over)
			{
				Send(p.Conn, 1003, new JsonObject { ["CODE"] = InMatching });
				return;
			}
			var room = new Room { Id = _nextMatch++, Random = true };
			Add(room, p);
			Add(room, Bot());
			Print("match " + p.Uid + " with a bot");
			Send(p.Conn, 1003, new JsonObject { ["CODE"] = 0 });
			Push(room, null, 1004, new JsonObject { ["CODE"] = 0, ["PARTYMEM"] = Members(room) });
			StartRound(room);
		}

		void Join(Player p, int code)
		{
			if (p.Room != null)
				Leave(p);
			Room room;
			if (!_rooms.TryGetValue(code, out room))
			{
				room = new Room { Id = code, OwnerUid = p.Uid };
				_rooms[code] = room;
				Add(room, p);
				Add(room, Bot());
				Print("room " + code + " made by " + p.Uid);
			}
			else if (room.Started || room.Members.Count >= MaxMembers)
			{
				Send(p.Conn, 1006, new JsonObject { ["CODE"] = RoomHasNoSpace });
				return;
			}
			else
			{
				Add(room, p);
				Print("room " + code + " joined by " + p.Uid);
			}
			Send(p.Conn, 1006, new JsonObject { ["CODE"] = 0, ["GAME_HEIGHT"] = room.Height, ["PARTYMEM"] = Members(room), ["ID"] = room.Id, ["ROOMOWNER_UID"] = room.OwnerUid });
			Push(room, p, 1008, RoomMembers(room));
		}

		void LeaveRoom(Player p, int code)
		{
			Room room;
			if (!_rooms.TryGetValue(code, out room))
			{
				Send(p.Conn, 1007, new JsonObject { ["CODE"] = RoomNotExist });
				return;
			}
			if (p.Room != room)
			{
				Send(p.Conn, 1007, new JsonObject { ["CODE"] = NotInRoom });
				return;
			}
			Send(p.Conn, 1007, new JsonObject { ["CODE"] = 0 });
			Leave(p);
		}

		void StartGame(Player p, int code)
		{
			Room room;
			if (!_rooms.TryGetValue(code, out room) || p.Room != room || room.Started)
			{
				Send(p.Conn, 1010, new JsonObject { ["CODE"] = NotInRoom });
				return;
			}
			if (room.OwnerUid != p.Uid)
			{
				Send(p.Conn, 1010, new JsonObject { ["CODE"] = NotRoomOwner });
				return;
			}
			Send(p.Conn, 1010, new JsonObject { ["CODE"] = 0 });
			StartRound(room);
		}

		void ChangeHeight(Player p, int code, int height)
		{
			Room room;
			if (!_rooms.TryGetValue(code, out room) || p.Room != room || room.Started)
			{
				Send(p.Conn, 6001, new JsonObject { ["CODE"] = NotInRoom });
				return;
			}
			room.Height = height;
			Send(p.Conn, 6001, new JsonObject { ["CODE"] = 0, ["GAME_HEIGHT"] = height });
			Push(room, p, 6002, new JsonObject { ["CODE"] = 0, ["GAME_HEIGHT"] = height });
		}

		void UpdateHeight(Player p, int height)
		{
			Room room = p.Room;
			if (room == null || !room.Started || room.Over || p.Finish > 0)
				return;
			p.Height = height;
			Push(room, p, 5003, new JsonObject { ["CODE"] = 0, ["UID"] = p.Uid, ["CUR_LEN"] = height });
			int best = Humans(room).Max(m => m.Height);
			foreach (Player bot in room.Members.Where(m => m.Bot))
			{
				int climbed = Math.Min(best * 3 / 4, room.Height - 1);
				if (climbed <= bot.Height)
					continue;
				bot.Height = climbed;
				Push(room, null, 5003, new JsonObject { ["CODE"] = 0, ["UID"] = bot.Uid, ["CUR_LEN"] = climbed });
			}
			if (height < room.Height)
				return;
			p.Finish = ++room.Finished;
			Print("player " + p.Uid + " finished " + p.Finish);
			if (Humans(room).All(m => m.Finish > 0))
			{
				Results(room);
			}
			else if (p.Finish == 1)
			{
				foreach (Player m in Humans(room).Where(m => m.Finish == 0))
					Send(m.Conn, 5004, new JsonObject { ["CODE"] = 0, ["REMAINTIME"] = FinishSeconds });
				Later(room, FinishSeconds, () => Results(room));
			}
		}

		void StartRound(Room room)
		{
			room.Started = true;
			foreach (Player m in room.Members)
			{
				m.Height = 0;
				m.Finish = 0;
			}
			Print("round " + room.Id + " starts, height " + room.Height);
			Push(room, null, 5001, new JsonObject { ["CODE"] = 0, ["GAME_HEIGHT"] = room.Height, ["REMAINTIME"] = Countdown });
			Later(room, Countdown + RoundSeconds, () =>
			{
				if (room.Over || room.Finished > 0)
					return;
				Push(room, null, 5006, new JsonObject { ["CODE"] = 0, ["GAME_STATE"] = 4, ["REMAINTIME"] = FinishSeconds });
				Later(room, FinishSeconds, () => Results(room));
			});
		}

		void Results(Room room)
		{
			if (room.Over)
				return;
			room.Over = true;
			room.Timer?.Dispose();
			List<Player> order = room.Members.Where(m => m.Finish > 0).OrderBy(m => m.Finish)
				.Concat(room.Members.Where(m => m.Finish == 0).OrderByDescending(m => m.Height)).ToList();
			var players = new JsonArray();
			for (int i = 0; i < order.Count; i++)
			{
				players.Add(new JsonObject
				{
					["UID"] = order[i].Uid,
					["CurrentLen"] = order[i].Height,
					["Rank"] = i + 1,
					["Reward"] = new JsonObject { ["Name"] = RewardName, ["Count"] = 1000 * (5 - (i + 1)) }
				});
			}
			Print("round " + room.Id + " over");
			Push(room, null, 1005, new JsonObject { ["CODE"] = 0, ["PLAYERS"] = players });
			foreach (Player m in room.Members.Where(m => m.Room == room))
				m.Room = null;
			if (!room.Random)
				_rooms.Remove(room.Id);
		}

		void Leave(Player p)
		{
			Room room = p.Room;
			p.Room = null;
			if (room.Started)
			{
				if (!room.Over && !Humans(room).Any(m => m.Conn != null))
					Results(room);
				return;
			}
			room.Members.Remove(p);
			if (!room.Random && room.OwnerUid == p.Uid)
			{
				Push(room, null, 1009, new JsonObject { ["CODE"] = 0, ["TYPE"] = 1 });
				foreach (Player m in room.Members)
					m.Room = null;
				_rooms.Remove(room.Id);
			}
			else if (Humans(room).Any())
			{
				Push(room, null, room.Random ? (short)1004 : (short)1008, RoomMembers(room));
			}
			else if (!room.Random)
			{
				_rooms.Remove(room.Id);
			}
		}

		void Dropped(Conn conn)
		{
			Player p = conn.Player;
			if (p == null || p.Conn != conn)
				return;
			p.Conn = null;
			Print("player " + p.Uid + " dropped");
			if (p.Room != null && (!p.Room.Started || !Humans(p.Room).Any(m => m.Conn != null)))
				Leave(p);
		}

		void Later(Room room, int seconds, Action action)
		{
			room.Timer?.Dispose();
			room.Timer = new Timer(_ =>
			{
				lock (_lock)
				{
					try
					{
						action();
					}
					catch (Exception e)
					{
						Print("error: " + e.Message);
					}
					Flush();
				}
			}, null, seconds * 1000, Timeout.Infinite);
		}

		void Add(Room room, Player p)
		{
			room.Members.Add(p);
			p.Room = room;
		}

		Player Bot()
		{
			return new Player { Uid = _nextBot++, Name = "Bot", Bot = true };
		}

		static IEnumerable<Player> Humans(Room room)
		{
			return room.Members.Where(m => !m.Bot && m.Room == room);
		}

		static JsonArray Members(Room room)
		{
			var list = new JsonArray();
			foreach (Player m in room.Members)
				list.Add(new JsonObject { ["UID"] = m.Uid, ["Name"] = m.Name });
			return list;
		}

		static JsonObject RoomMembers(Room room)
		{
			return new JsonObject { ["CODE"] = 0, ["PARTYMEM"] = Members(room), ["ID"] = room.Id, ["ROOMOWNER_UID"] = room.OwnerUid };
		}

		// To every player of the room with a line, but one.
		void Push(Room room, Player except, short id, JsonObject content)
		{
			foreach (Player m in Humans(room))
				if (m != except && m.Conn != null)
					Send(m.Conn, id, (JsonObject)content.DeepClone());
		}

		void Send(Conn conn, short id, JsonObject content)
		{
			byte[] body = Rc4(conn.Key, Encoding.UTF8.GetBytes(content.ToJsonString()));
			List<byte> frame;
			if (!_out.TryGetValue(conn, out frame))
				_out[conn] = frame = new List<byte>();
			frame.AddRange(BitConverter.GetBytes((short)body.Length));
			frame.AddRange(BitConverter.GetBytes(id));
			frame.AddRange(BitConverter.GetBytes(DateTime.UtcNow.Ticks));
			frame.AddRange(body);
		}

		void Flush()
		{
			foreach (KeyValuePair<Conn, List<byte>> pair in _out)
			{
				try
				{
					pair.Key.Socket.Send(pair.Value.ToArray());
				}
				catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
				{
				}
			}
			_out.Clear();
		}

		static int Int(JsonNode node)
		{
			return node.GetValueKind() == JsonValueKind.String ? int.Parse(node.GetValue<string>()) : node.GetValue<int>();
		}

		static byte[] Rc4(byte[] key, byte[] data)
		{
			byte[] s = new byte[256];
			for (int i = 0; i < 256; i++)
				s[i] = (byte)i;
			for (int i = 0, j = 0; i < 256; i++)
			{
				j = (j + s[i] + key[i % key.Length]) & 255;
				(s[i], s[j]) = (s[j], s[i]);
			}
			byte[] result = new byte[data.Length];
			for (int n = 0, i = 0, j = 0; n < data.Length; n++)
			{
				i = (i + 1) & 255;
				j = (j + s[i]) & 255;
				(s[i], s[j]) = (s[j], s[i]);
				result[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 255]);
			}
			return result;
		}

		void Print(string line)
		{
			Console.WriteLine("PvpServer: " + line);
		}
	}
}
