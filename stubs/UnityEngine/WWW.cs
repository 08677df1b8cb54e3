// Stand-in for Unity 4's WWW and WWWForm (no engine here): a real HTTP request through HttpClient, answered within the frame that makes it (the clock is simulated)
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient _client = new HttpClient(new HttpClientHandler { UseProxy = false });
		readonly Task _task;
		byte[] _bytes = new byte[0];
		string _error;

		public WWW(string url)
		{
			this.url = url;
			_task = Run(url, u => new HttpRequestMessage(HttpMethod.Get, u));
			// The request is finished before the constructor returns, so isDone is already true
			// and error, bytes and text are final; Unity's WWW downloads in the background and is
			// polled or yielded on until done.
			_task.Wait();
		}

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			_task = Run(url, u => new HttpRequestMessage(HttpMethod.Post, u) { Content = new FormUrlEncodedContent(form._fields) });
			_task.Wait();
		}

		public WWW(string url, byte[] postData)
		{
			this.url = url;
			_task = Run(url, u => new HttpRequestMessage(HttpMethod.Post, u) { Content = new ByteArrayContent(postData) });
			_task.Wait();
		}

		// Only loopback is reached: a host goes where StandIn.Hosts maps it; one not on loopback fails as offline.
		async Task Run(string url, Func<Uri, HttpRequestMessage> request)
		{
			Uri uri;
			string to;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
			{
				_error = "Malformed URL: " + url;
				return;
			}
			if (StandIn.Hosts.TryGetValue(uri.Authority, out to))
				uri = new Uri(uri.Scheme + "://" + to + uri.PathAndQuery);
			if (!uri.IsLoopback)
			{
				_error = "Could not resolve host: " + uri.Host;
				return;
			}
			try
			{
				using (HttpResponseMessage response = await _client.SendAsync(request(uri)).ConfigureAwait(false))
				{
					_bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if (!response.IsSuccessStatusCode)
						_error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				_error = e.GetBaseException().Message;
			}
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { return _task.IsCompleted; }
		}

		public string error
		{
			get { return isDone ? _error : null; }
		}

		public byte[] bytes
		{
			get { return isDone ? _bytes : new byte[0]; }
		}

		public string text
		{
			get { return isDone ? System.Text.Encoding.UTF8.GetString(_bytes) : ""; }
		}

		public void Dispose()
		{
		}

		public static string EscapeURL(string s)
		{
			return HttpUtility.UrlEncode(s, System.Text.Encoding.UTF8);
		}

		public static string UnEscapeURL(string s)
		{
			return HttpUtility.UrlDecode(s, System.Text.Encoding.UTF8);
		}
	}

	public sealed class WWWForm
	{
		internal List<KeyValuePair<string, string>> _fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			_fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}
	}
}
