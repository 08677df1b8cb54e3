/*
 * Drives the socket side of PvP from Unity's frame loop. Connect resets NetClient and registers
 * the caller's handler for message 1, which Update passes to notify on the first frame after a
 * successful connect. Send writes an encrypted body behind a 4-byte header. Update polls, appends
 * the received bytes to a buffer and cuts out whole frames with 12-byte headers, decrypting each
 * body and handing it to notify with the header id as text for its Type. Timeouts are keyed by
 * server and id and fire once from Update.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace GameData
{
	/// <summary>
	/// The PvP connection: frames of GameData/Types.cs over TCP, read on the frame loop, and the request
	/// timeouts. Reaches only loopback: host:port goes where StandIn.Hosts maps it, else only a loopback
	/// address is connected. Message 1 is handed on when connected, 2 when the server drops the line.
	/// While a request waits for its reply, a frame waits up to two seconds for it, so that a reply
	/// comes in the frame after its request.
	/// </summary>
	public class NetConnect : Singleton<NetConnect>
	{
		/// <summary>
		/// Incoming frames carry a 12-byte header; outgoing frames carry the 4-byte header built in
		/// Send.
		/// </summary>
		private const int RECV_HEADER_SIZE = 12;
		/// <summary>
		/// How long after a send Update may block for incoming data while a reply is expected.
		/// </summary>
		private const double REPLY_WAIT_SECONDS = 2.0;

		private Socket _socket;
		private Callbacks.MessageHandler _notify;
		/// <summary>
		/// Set by a successful Connect so that Update announces message 1 once, from the frame loop
		/// rather than from inside Connect.
		/// </summary>
		private bool _announce;
		/// <summary>
		/// Bytes read but not yet cut into whole frames; a frame split across reads stays here
		/// until it is complete.
		/// </summary>
		private List<byte> _received = new List<byte>();
		private DateTime _waitUntil;
		/// <summary>
		/// Keyed by (server, id), so setting a timeout again for the same pair replaces its
		/// deadline; the value holds the config and its deadline in realtimeSinceStartup seconds.
		/// </summary>
		private Dictionary<KeyValuePair<ServerType, int>, KeyValuePair<TimeoutConfig, float>> _timeouts = new Dictionary<KeyValuePair<ServerType, int>, KeyValuePair<TimeoutConfig, float>>();

		public bool Connected
		{
			get { return _socket != null; }
		}

		public void Connect(string host, int port, Callbacks.MessageHandler notify, Func<NetMessage, bool> onConnect)
		{
			// Closing first drops any old socket and leftover bytes; NetClient.Clear then discards
			// the old session's handlers and waiting requests.
			_Close();
			_notify = notify;
			NetClient.Instance.Clear();
			// onConnect is registered at priority 0 and runs if notify passes the announced
			// message 1 on to NetClient.Dispatch.
			NetClient.Instance.AddEventHandler(1.ToString(), onConnect, 0);
			string to;
			// Host and port are rewritten as a pair, and the mapped value is split at its last
			// colon: "::1:9000" gives host ::1 and port 9000.
			if (StandIn.Hosts.TryGetValue(host + ":" + port, out to))
			{
				host = to.Substring(0, to.LastIndexOf(':'));
				port = int.Parse(to.Substring(to.LastIndexOf(':') + 1));
			}
			IPAddress address;
			// Anything that is not a loopback address literal is refused before a socket is made;
			// no name lookup happens here.
			if (!IPAddress.TryParse(host, out address) || !IPAddress.IsLoopback(address))
			{
				NELogger.Log("PvP: no route to " + host + ":" + port);
				return;
			}
			Socket socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			// NoDelay sends each small frame at once instead of batching it.
			socket.NoDelay = true;
			try
			{
				// This is a blocking connect. On failure the socket is closed and neither message
				// 1 nor message 2 is produced.
				socket.Connect(address, port);
			}
			catch (SocketException e)
			{
				socket.Close();
				NELogger.Log("PvP: " + e.Message);
				return;
			}
			_socket = socket;
			_announce = true;
		}

		public void DisConnect(Callbacks.VoidCallback onDisconnected)
		{
			_Close();
			NetClient.Instance.Clear();
			if (onDisconnected != null)
			{
				onDisconnected();
			}
		}

		public bool Send(short id, JObject content)
		{
			if (_socket == null)
			{
				return false;
			}
			// The body is the compact JSON text, UTF-8 encoded and then encrypted. header.BodySize
			// is a short, so bodies above 32767 bytes fall outside its range.
			byte[] body = NetClient.Instance.Crypt(Encoding.UTF8.GetBytes(content.ToString(Formatting.None)));
			SendHeader header = new SendHeader();
			header.BodySize = (short)body.Length;
			header.Id = id;
			// Frame layout is the 4 serialized header bytes followed by the body at offset 4, so a
			// 10-byte body makes a 14-byte frame.
			byte[] frame = new byte[4 + body.Length];
			SendHeader.Serialize(header).CopyTo(frame, 0);
			body.CopyTo(frame, 4);
			try
			{
				_socket.Send(frame);
			}
			catch (SocketException)
			{
				// A failed send counts as a dropped line: the socket closes and notify gets
				// message 2.
				_Drop();
				return false;
			}
			// Every successful send, heartbeats included, opens the reply window that Update waits
			// in.
			_waitUntil = DateTime.UtcNow.AddSeconds(REPLY_WAIT_SECONDS);
			return true;
		}

		public void SetTimeout(TimeoutConfig config)
		{
			// The deadline is measured on realtimeSinceStartup, so it keeps running while
			// timeScale is 0.
			_timeouts[_Key(config)] = new KeyValuePair<TimeoutConfig, float>(config, Time.realtimeSinceStartup + config.Seconds);
		}

		public void ResetTimeout(TimeoutConfig config)
		{
			// Removes the pending timeout for the same server and id without calling it.
			_timeouts.Remove(_Key(config));
		}

		public void TimeoutClearAll()
		{
			_timeouts.Clear();
		}

		void Update()
		{
			// Iterates a copy because firing removes entries and a callback may set or reset
			// timeouts; the Remove check skips an entry that an earlier callback already reset.
			foreach (KeyValuePair<KeyValuePair<ServerType, int>, KeyValuePair<TimeoutConfig, float>> timeout in new List<KeyValuePair<KeyValuePair<ServerType, int>, KeyValuePair<TimeoutConfig, float>>>(_timeouts))
			{
				if (timeout.Value.Value <= Time.realtimeSinceStartup && _timeouts.Remove(timeout.Key))
				{
					timeout.Value.Key.OnTimeout();
				}
			}
			// The announcement is sent before any received frame is read, so message 1 comes
			// before the server's first reply.
			if (_socket != null && _announce)
			{
				_announce = false;
				_notify(new NetMessage { Type = 1.ToString(), Content = new JObject() });
			}
			while (_socket != null)
			{
				TimeSpan wait = _waitUntil - DateTime.UtcNow;
				// Poll waits up to the rest of the window only while NetClient has a waiting
				// request; otherwise it just checks. Ticks/10 turns 100 ns ticks into
				// microseconds, so 1.5 s left is 15,000,000 ticks, or 1,500,000 µs.
				int micros = NetClient.Instance.Waiting && wait > TimeSpan.Zero ? (int)(wait.Ticks / 10) : 0;
				if (!_socket.Poll(micros, SelectMode.SelectRead))
				{
					// Nothing is readable, so reading ends for this frame.
					return;
				}
				byte[] chunk = new byte[4096];
				int count = 0;
				try
				{
					// A socket error leaves count at 0 and is handled like the peer closing the
					// line.
					count = _socket.Receive(chunk);
				}
				catch (SocketException)
				{
				}
				// A readable socket that returns zero bytes means the peer closed the connection.
				if (count == 0)
				{
					_Drop();
					return;
				}
				for (int i = 0; i < count; i++)
				{
					_received.Add(chunk[i]);
				}
				// Cuts as many whole frames as are buffered. _socket is checked again because a
				// notify call can close the connection, which also empties the buffer.
				while (_socket != null && _received.Count >= RECV_HEADER_SIZE)
				{
					RecvHeader header = RecvHeader.Deserialize(_received.GetRange(0, RECV_HEADER_SIZE).ToArray());
					// A header with BodySize 20 needs 32 buffered bytes before the frame is taken.
					if (_received.Count < RECV_HEADER_SIZE + header.BodySize)
					{
						break;
					}
					byte[] body = NetClient.Instance.Crypt(_received.GetRange(RECV_HEADER_SIZE, header.BodySize).ToArray());
					_received.RemoveRange(0, RECV_HEADER_SIZE + header.BodySize);
					// The body must parse as a JSON object. Type is the header id as decimal text,
					// which matches the request ids NetControl registers with Expect.
					_notify(new NetMessage { Type = header.Id.ToString(), Content = JObject.Parse(Encoding.UTF8.GetString(body)) });
				}
			}
		}

		void OnDestroy()
		{
			_Close();
		}

		/// <summary>
		/// Message 2 is sent only from here, not from DisConnect or a failed Connect.
		/// </summary>
		private void _Drop()
		{
			_Close();
			_notify(new NetMessage { Type = 2.ToString(), Content = new JObject() });
		}

		private void _Close()
		{
			if (_socket != null)
			{
				_socket.Close();
				_socket = null;
			}
			// Clearing the announcement and the buffer keeps a previous socket's state out of the
			// next session.
			_announce = false;
			_received.Clear();
		}

		private static KeyValuePair<ServerType, int> _Key(TimeoutConfig config)
		{
			return new KeyValuePair<ServerType, int>(config.Server, config.Id);
		}
	}
}
