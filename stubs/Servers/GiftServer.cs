// Stand-in for the gift-code server (GET /query?data=<url-escaped base64 of AES-256-CBC JSON {vip_id, type, gifts}>): answers the same way wrapped
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Servers
{
	/// <summary>
	/// Each known code gives its reward once per player (vip_id): a known code gives "OK" and its reward,
	/// the same player's second try "Received", an unknown code "GiftError". The answer's key names are
	/// the game's Definitions.GIFT_KEY_* holders, its statuses GameData.GiftStatusCodes.
	/// </summary>
	public class GiftServer : LoopbackHttpServer
	{
		// Same key and vector as the game's LogUtil.
		static readonly byte[] AES_KEY = Encoding.UTF8.GetBytes("AES_KEY_________________________");
		static readonly byte[] AES_IV = Encoding.UTF8.GetBytes("AES_IV__________");

		// Code -> { coin, diamond, brick dash, more score, more energy }.
		public static readonly Dictionary<string, int[]> DefaultCodes = new Dictionary<string, int[]>
		{
			{ "GIFT0001", new[] { 500, 0, 0, 0, 0 } },
			{ "GIFT0002", new[] { 0, 20, 0, 0, 0 } },
			{ "GIFT0003", new[] { 1000, 10, 3, 2, 2 } },
		};

		readonly Dictionary<string, int[]> _codes;
		readonly HashSet<string> _used = new HashSet<string>();
		readonly List<string> _requests = new List<string>();

		GiftServer(IDictionary<string, int[]> codes)
		{
			_codes = new Dictionary<string, int[]>(codes);
		}

		public static GiftServer Start(int port)
		{
			return Start(port, DefaultCodes);
		}

		public static GiftServer Start(int port, IDictionary<string, int[]> codes)
		{
			var server = new GiftServer(codes);
			server.Listen(port);
			return server;
		}

		// The decrypted JSON of each request received, in order.
		public List<string> Requests
		{
			get { lock (_requests) return new List<string>(_requests); }
		}

		protected override void Handle(HttpListenerContext context)
		{
			string json = Decrypt(Convert.FromBase64String(context.Request.QueryString["data"]));
			JsonElement request = JsonDocument.Parse(json).RootElement;
			JsonElement vip = request.GetProperty("vip_id");
			string player = vip.ValueKind == JsonValueKind.Null ? "" : vip.ToString();
			string code = request.GetProperty("gifts").GetString();

			var gifts = new Dictionary<string, int>();
			string status;
			lock (_requests)
			{
				_requests.Add(json);
				int[] reward;
				if (!_codes.TryGetValue(code, out reward))
					status = "GiftError";
				else if (!_used.Add(player + "\n" + code))
					status = "Received";
				else
				{
					status = "OK";
					gifts["GIFT_KEY_MONEY"] = reward[0];
					gifts["GIFT_KEY_DIAMOND"] = reward[1];
					gifts["GIFT_KEY_BRICK"] = reward[2];
					gifts["GIFT_KEY_SCORE"] = reward[3];
					gifts["GIFT_KEY_LIFEPOWER"] = reward[4];
				}
			}
			var answer = new Dictionary<string, object> { { "GIFT_KEY_MSG", status }, { "GIFT_KEY_GIFTS", gifts } };
			string answerJson = JsonSerializer.Serialize(answer);
			Print(json + " -> " + answerJson);
			Answer(context, 200, Uri.EscapeDataString(Convert.ToBase64String(Encrypt(answerJson))));
		}

		static Aes NewAes()
		{
			Aes aes = Aes.Create();
			aes.Key = AES_KEY;
			aes.IV = AES_IV;
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			return aes;
		}

		static byte[] Encrypt(string text)
		{
			byte[] plain = Encoding.UTF8.GetBytes(text);
			using (Aes aes = NewAes())
				return aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
		}

		static string Decrypt(byte[] data)
		{
			using (Aes aes = NewAes())
				return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
		}
	}
}
