// Stand-in servers' shared part: a plain HTTP listener on 127.0.0.1 that hands each request to its server
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Servers
{
	public abstract class LoopbackHttpServer : IDisposable
	{
		readonly HttpListener _listener = new HttpListener();

		public int Port { get; private set; }

		public string BaseUrl
		{
			get { return "http://127.0.0.1:" + Port + "/"; }
		}

		// Port 0 takes a free one.
		protected void Listen(int port)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Port = port;
			_listener.Prefixes.Add(BaseUrl);
			_listener.Start();
			new Thread(Loop) { IsBackground = true, Name = GetType().Name }.Start();
		}

		void Loop()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = _listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Handle(context);
				}
				catch (Exception e)
				{
					Print("error: " + e.Message);
					context.Response.StatusCode = 500;
				}
				context.Response.Close();
			}
		}

		protected abstract void Handle(HttpListenerContext context);

		protected static void Answer(HttpListenerContext context, int status, string body)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/plain; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		protected void Print(string line)
		{
			Console.WriteLine(GetType().Name + ": " + line);
		}

		public void Stop()
		{
			_listener.Close();
		}

		public void Dispose()
		{
			Stop();
		}
	}
}
