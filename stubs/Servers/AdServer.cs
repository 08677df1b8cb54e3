// Stand-in for the ad-attribution server (GET /permission/...?uniqueid=&idfa=&is_active=2): records each ping and answers 200
using System.Collections.Generic;
using System.Net;

namespace Servers
{
	public class AdServer : LoopbackHttpServer
	{
		readonly List<string> _pings = new List<string>();

		// While above 0, a ping is answered 503 (and still recorded) and this counts down.
		public int FailNext;

		public static AdServer Start(int port)
		{
			var server = new AdServer();
			server.Listen(port);
			return server;
		}

		// Path and query of each ping received, in order.
		public List<string> Pings
		{
			get { lock (_pings) return new List<string>(_pings); }
		}

		protected override void Handle(HttpListenerContext context)
		{
			string ping = context.Request.Url.PathAndQuery;
			bool fail;
			lock (_pings)
			{
				_pings.Add(ping);
				fail = FailNext > 0;
				if (fail)
					FailNext--;
			}
			Print((fail ? "ping (answered 503) " : "ping ") + ping);
			if (fail)
				Answer(context, 503, "unavailable");
			else
				Answer(context, 200, "OK");
		}
	}
}
