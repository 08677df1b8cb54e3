/*
 * Defines fixed-size binary message headers laid out with BitConverter in the machine's byte
 * order: a 4-byte SendHeader and a 12-byte RecvHeader. It also declares plain data holders for
 * decoded messages, for message-and-handler pairs to be queued, and for a client session's socket
 * and its SyncQueues.
 */
using System;
using System.Collections.Generic;


using System.Text;
using System.Net.Sockets;


using Newtonsoft.Json.Linq;

//送信先の情報
public struct SendHeader
{
	public Int16 BodySize;
	public Int16 Id;
	
	/// <summary>
	/// Reads BodySize from bytes 0-1 and Id from bytes 2-3, so h needs at least 4 bytes or
	/// BitConverter throws.
	/// </summary>
	public static SendHeader Deserialize(byte[] h)
	{
		SendHeader r = new SendHeader();
		r.BodySize = BitConverter.ToInt16(h, 0);	//2byte
		r.Id = BitConverter.ToInt16(h, 2);			//2byte
		return r;
	}
	
	public static byte[] Serialize(SendHeader h)
	{
        byte[] r = new byte[4];
		BitConverter.GetBytes(h.BodySize).CopyTo(r, 0);
		BitConverter.GetBytes(h.Id).CopyTo(r, 2);
		return r;
	}
}

//送信元からの情報
public struct RecvHeader
{
	public Int16 BodySize;
	public Int16 Id;
    public Int64 ServerTimeTrcks;
	
	public static RecvHeader Deserialize(byte[] h)
	{
		RecvHeader r = new RecvHeader();
		r.BodySize = BitConverter.ToInt16(h, 0);	//2byte
		r.Id = BitConverter.ToInt16(h, 2);			//2byte
        // Bytes 4-11 hold a 64-bit value, so h needs 12 bytes, matching the layout Serialize below
        // writes.
        r.ServerTimeTrcks = BitConverter.ToInt64(h, 4); //8byte
		return r;
	}

	public static byte[] Serialize(RecvHeader h)
	{
        byte[] r = new byte[12];
		BitConverter.GetBytes(h.BodySize).CopyTo(r, 0);
        BitConverter.GetBytes(h.Id).CopyTo(r, 2);
        BitConverter.GetBytes(h.ServerTimeTrcks).CopyTo(r, 4);
		return r;
	}
}

namespace GameData{
	//サーバイベント用
	public class NetMessage
	{
		public string Type;
        public JObject Content;
	}
	
	//キューイング
	public class PendingEvent
	{
		public NetMessage Event;
		public global::Callbacks.MessageHandler Handler;
	}
	
	//メインクラス
	public class ClientSession
	{
		public System.Net.Sockets.Socket socket;
        public SyncQueue<NetMessage>[] eventQueue;
		public SyncQueue<PendingEvent> requestQueue;
		public SyncQueue<PendingEvent> responseQueue;
	}
	
	//優先度付き
	public class HandlerEntry
	{
		public global::Callbacks.MessageHandler handler;
		public int priority;
	}

    public class TypedHandler
    {
        public string type;
        public global::Callbacks.MessageHandler handler;
    }	
}
