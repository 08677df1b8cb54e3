/*
 * Routes decoded PvP messages and holds the stream cipher used for both directions. NetControl
 * registers a waiting request with Expect after its send succeeds, and Dispatch answers that
 * request before walking the handlers of the message type. Crypt rebuilds the keystream from the
 * key on every call, so the same call both encodes an outgoing body and decodes an incoming one.
 */
using System;
using System.Collections.Generic;

namespace GameData
{
	/// <summary>
	/// The PvP session's handlers and cipher. Each message body is RC4-coded on its own with the key of
	/// the last InitRC4. A message goes first to the request waiting for its type, then to the handlers
	/// of its type by priority until one returns true.
	/// </summary>
	public class NetClient
	{
		public static readonly NetClient Instance = new NetClient();

		/// <summary>
		/// Copy of the key from the last InitRC4; Crypt reads it on every call.
		/// </summary>
		private byte[] _key = new byte[0];
		private List<PendingEvent> _pending = new List<PendingEvent>();
		private Dictionary<string, List<KeyValuePair<Func<NetMessage, bool>, int>>> _handlers = new Dictionary<string, List<KeyValuePair<Func<NetMessage, bool>, int>>>();

		public bool Waiting
		{
			get { return _pending.Count > 0; }
		}

		public void InitRC4(byte[] key, int length)
		{
			_key = new byte[length];
			Array.Copy(key, _key, length);
		}

		public void AddEventHandler(string type, Func<NetMessage, bool> handler, int priority)
		{
			List<KeyValuePair<Func<NetMessage, bool>, int>> list;
			if (!_handlers.TryGetValue(type, out list))
			{
				list = new List<KeyValuePair<Func<NetMessage, bool>, int>>();
				_handlers[type] = list;
			}
			// Inserts before the first entry of lower priority, so equal priorities keep the order
			// they were added in: adding A(5), B(3), then C(5) gives A, C, B.
			int i = list.FindIndex(e => e.Value < priority);
			list.Insert(i < 0 ? list.Count : i, new KeyValuePair<Func<NetMessage, bool>, int>(handler, priority));
		}

		public void RemoveEventHander(string type, Func<NetMessage, bool> handler)
		{
			List<KeyValuePair<Func<NetMessage, bool>, int>> list;
			if (_handlers.TryGetValue(type, out list))
			{
				// Removes every registration of this delegate for the type, whatever its priority;
				// other types are untouched.
				list.RemoveAll(e => e.Key == handler);
			}
		}

		public void Expect(NetMessage request, Callbacks.MessageHandler onReply)
		{
			_pending.Add(new PendingEvent { Event = request, Handler = onReply });
		}

		public void Dispatch(NetMessage message)
		{
			// Only the first waiting request of this type is answered; a second request of the
			// same type waits for the next message of that type. The message still goes on to the
			// handlers below.
			PendingEvent pending = _pending.Find(p => p.Event.Type == message.Type);
			if (pending != null)
			{
				_pending.Remove(pending);
				pending.Handler(message);
			}
			List<KeyValuePair<Func<NetMessage, bool>, int>> list;
			if (_handlers.TryGetValue(message.Type, out list))
			{
				// Iterates a copy so a handler may add or remove handlers during dispatch; a
				// handler that returns true keeps the lower-priority ones from running.
				foreach (KeyValuePair<Func<NetMessage, bool>, int> entry in list.ToArray())
				{
					if (entry.Key(message))
					{
						break;
					}
				}
			}
		}

		public void Clear()
		{
			// Waiting requests are dropped without being called back.
			_pending.Clear();
			_handlers.Clear();
		}

		public byte[] Crypt(byte[] data)
		{
			// Key schedule: permutes 0..255 by the key, redone on each call so every body starts a
			// fresh keystream.
			byte[] s = new byte[256];
			for (int i = 0; i < 256; i++)
			{
				s[i] = (byte)i;
			}
			for (int i = 0, j = 0; i < 256; i++)
			{
				j = (j + s[i] + _key[i % _key.Length]) & 255;
				byte t = s[i]; s[i] = s[j]; s[j] = t;
			}
			byte[] result = new byte[data.Length];
			// Each output byte is the input byte XORed with the next keystream byte, so the output
			// has the same length as the input.
			for (int n = 0, i = 0, j = 0; n < data.Length; n++)
			{
				i = (i + 1) & 255;
				j = (j + s[i]) & 255;
				byte t = s[i]; s[i] = s[j]; s[j] = t;
				result[n] = (byte)(data[n] ^ s[(s[i] + s[j]) & 255]);
			}
			return result;
		}
	}
}
