// Stand-in for the business-report server that HttpBusiness posts to (POST /report/<event>, a JSON body): records and prints each report
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Servers
{
	public class BusinessServer : LoopbackHttpServer
	{
		public class Report
		{
			public string Event;
			public string Body;
		}

		readonly List<Report> _reports = new List<Report>();

		public static BusinessServer Start(int port)
		{
			var server = new BusinessServer();
			server.Listen(port);
			return server;
		}

		// Each report received, in order: the event is the last part of the path.
		public List<Report> Reports
		{
			get { lock (_reports) return new List<Report>(_reports); }
		}

		protected override void Handle(HttpListenerContext context)
		{
			string body;
			using (var reader = new StreamReader(context.Request.InputStream))
				body = reader.ReadToEnd();
			string path = context.Request.Url.AbsolutePath;
			var report = new Report { Event = path.Substring(path.LastIndexOf('/') + 1), Body = body };
			lock (_reports)
				_reports.Add(report);
			Print(report.Event + " " + body);
			Answer(context, 200, "OK");
		}
	}
}
