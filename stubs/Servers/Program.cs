// Stand-in servers' program: starts each plain stand-in server on 127.0.0.1 and prints its base URL and the host mapping the player takes
using System;
using System.Collections.Generic;
using System.Threading;

namespace Servers
{
	/// <summary>
	/// Options: --ad-port N (18094), --gift-port N (18095), --business-port N (18096), --pvp-port N (20010), and
	/// --gift CODE=coin,diamond,brick,score,energy (repeatable; replaces GiftServer.DefaultCodes).
	/// Runs until stopped.
	/// </summary>
	public static class Program
	{
		static string[] _args;
		static readonly List<string> _hosts = new List<string>();

		public static int Main(string[] args)
		{
			_args = args;
			Started("ads.example:8094", AdServer.Start(Option("--ad-port", 18094)).BaseUrl);
			Started("gift.example", GiftServer.Start(Option("--gift-port", 18095), GiftCodes()).BaseUrl);
			Started("report.example", BusinessServer.Start(Option("--business-port", 18096)).BaseUrl);
			Started("127.0.0.1:20010", "tcp://127.0.0.1:" + PvpServer.Start(Option("--pvp-port", 20010)).Port);
			Console.WriteLine("hosts: " + string.Join(",", _hosts));
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		static void Started(string host, string baseUrl)
		{
			Console.WriteLine(host + " -> " + baseUrl);
			_hosts.Add(host + "=" + new Uri(baseUrl).Authority);
		}

		static int Option(string name, int fallback)
		{
			int i = Array.IndexOf(_args, name);
			return i >= 0 && i + 1 < _args.Length ? int.Parse(_args[i + 1]) : fallback;
		}

		static IDictionary<string, int[]> GiftCodes()
		{
			var codes = new Dictionary<string, int[]>();
			for (int i = 0; i + 1 < _args.Length; i++)
			{
				if (_args[i] != "--gift")
					continue;
				string[] pair = _args[i + 1].Split('=');
				codes[pair[0]] = Array.ConvertAll(pair[1].Split(','), int.Parse);
			}
			return codes.Count > 0 ? codes : GiftServer.DefaultCodes;
		}
	}
}
