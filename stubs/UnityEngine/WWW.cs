// Stand-in for UnityEngine.WWW and WWWForm: real HTTP, every address sent to the server named by GAME_SERVER.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
		public void AddField(string nName, string nValue) { m_Fields.Add(new KeyValuePair<string, string>(nName, nValue ?? "")); }
		public void AddField(string nName, int nValue) { AddField(nName, nValue.ToString()); }
	}

	public sealed class WWW
	{
		static readonly HttpClient gClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		static readonly List<Task> gPending = new List<Task>();
		volatile bool m_Done;
		byte[] m_Bytes = new byte[0];
		string m_Error;

		public WWW(string nUrl) : this(nUrl, null) { }

		public WWW(string nUrl, WWWForm nForm)
		{
			url = nUrl;
			string tServer = Environment.GetEnvironmentVariable("GAME_SERVER");
			// Unity sends to the URL's own host; this stub sends its path and query to
			// GAME_SERVER, failing at once with a host error when that is unset.
			if (string.IsNullOrEmpty(tServer)) { m_Error = "Could not resolve host: " + new Uri(nUrl).Host; m_Done = true; return; }
			var tUri = new Uri(nUrl);
			string tTarget = tServer.TrimEnd('/') + tUri.PathAndQuery;
			Task tTask = Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage tRes = nForm == null ? await gClient.GetAsync(tTarget)
						: await gClient.PostAsync(tTarget, new FormUrlEncodedContent(nForm.m_Fields));
					m_Bytes = await tRes.Content.ReadAsByteArrayAsync();
					if (!tRes.IsSuccessStatusCode) m_Error = (int)tRes.StatusCode + " " + tRes.ReasonPhrase;
				}
				catch (Exception e) { m_Error = e is TaskCanceledException ? "Request timeout" : e.Message; }
				m_Done = true;
			});
			lock (gPending) gPending.Add(tTask);
		}

		internal static void WaitPending()
		{
			Task[] tAll;
			lock (gPending) { tAll = gPending.ToArray(); gPending.Clear(); }
			Task.WaitAll(tAll);
		}

		public string url { get; }
		public bool isDone { get { return m_Done; } }
		public string error { get { return m_Done ? m_Error : null; } }
		public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }
		public string text { get { return m_Done ? Encoding.UTF8.GetString(m_Bytes) : ""; } }
	}
}
