// Stand-in for Unity's UnityEngine.WWW and WWWForm (engine not available here), doing real work:
// http(s) through HttpClient on a background task (GET, or POST of a WWWForm), and file://,
// jar:file://X!/assets/Y (read from X/Y, else from streamingAssetsPath/Y) and plain paths from disk
// (read at once). A coroutine that yields a WWW waits until it is done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

		public WWWForm() { }

		public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }

		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>();
				h["Content-Type"] = "application/x-www-form-urlencoded";
				return h;
			}
		}

		public byte[] data
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> f in m_Fields)
				{
					if (sb.Length > 0) sb.Append('&');
					sb.Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value));
				}
				return Encoding.UTF8.GetBytes(sb.ToString());
			}
		}
	}

	public sealed class WWW : IDisposable
	{
		static HttpClient s_Http;

		readonly string m_Url;
		readonly object m_Lock = new object();
		volatile bool m_IsDone;
		string m_Error;
		byte[] m_Bytes = new byte[0];
		AssetBundle m_Bundle;
		Texture2D m_Texture;
		bool m_Disposed;

		public WWW(string url) : this(url, null, null) { }

		public WWW(string url, WWWForm form) : this(url, form == null ? null : form.data, form == null ? null : form.headers) { }

		WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			m_Url = url ?? "";
			string lower = m_Url.ToLowerInvariant();
			if (lower.StartsWith("http://") || lower.StartsWith("https://"))
				System.Threading.Tasks.Task.Run(() => Fetch(postData, headers));
			else
				ReadLocal();
		}

		/// <summary>
		/// Hash and crc are ignored and nothing is cached in this stub; Unity keeps a versioned
		/// cache and loads from it when the hash matches.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url); }

		// The file a file://, jar:file:// or plain path names (null for other schemes). A path that
		// exists as given (a Windows-style name on this system) is opened as given.
		internal static string LocalPath(string url)
		{
			if (url == null || File.Exists(url)) return url;
			string u = url.Replace('\\', '/');
			if (u.StartsWith("jar:file://", StringComparison.OrdinalIgnoreCase))
			{
				string rest = u.Substring("jar:file://".Length);
				int bang = rest.IndexOf("!/");
				if (bang < 0) return rest;
				string container = rest.Substring(0, bang);
				string inner = rest.Substring(bang + 2);
				if (inner.StartsWith("assets/")) inner = inner.Substring("assets/".Length);
				string a = Path.Combine(container, inner);
				if (File.Exists(a)) return a;
				return Path.Combine(Application.streamingAssetsPath, inner);
			}
			if (u.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				u = u.Substring("file://".Length);
				if (u.Length > 2 && u[0] == '/' && u[2] == ':') u = u.Substring(1);
				return Uri.UnescapeDataString(u);
			}
			if (u.Contains("://")) return null;
			return u;
		}

		void ReadLocal()
		{
			string p = LocalPath(m_Url);
			try
			{
				if (p == null) m_Error = "Unsupported URL";
				else if (!File.Exists(p)) m_Error = "Couldn't open file " + p;
				else m_Bytes = File.ReadAllBytes(p);
			}
			catch (Exception e)
			{
				m_Error = e.Message;
			}
			m_IsDone = true;
		}

		async System.Threading.Tasks.Task Fetch(byte[] postData, Dictionary<string, string> headers)
		{
			try
			{
				if (s_Http == null) s_Http = new HttpClient();
				HttpRequestMessage req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, m_Url);
				if (postData != null)
				{
					ByteArrayContent content = new ByteArrayContent(postData);
					string ct;
					if (headers != null && headers.TryGetValue("Content-Type", out ct))
						content.Headers.TryAddWithoutValidation("Content-Type", ct);
					req.Content = content;
				}
				if (headers != null)
					foreach (KeyValuePair<string, string> h in headers)
						if (h.Key != "Content-Type") req.Headers.TryAddWithoutValidation(h.Key, h.Value);
				using (HttpResponseMessage resp = await s_Http.SendAsync(req).ConfigureAwait(false))
				{
					byte[] body = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					lock (m_Lock)
					{
						m_Bytes = body;
						if (!resp.IsSuccessStatusCode) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
					}
				}
			}
			catch (Exception e)
			{
				Exception inner = e.InnerException ?? e;
				lock (m_Lock) m_Error = inner.Message;
			}
			m_IsDone = true;
		}

		internal bool keepWaiting { get { return !m_IsDone; } }

		public string url { get { return m_Url; } }

		public bool isDone { get { return m_IsDone; } }

		/// <summary>
		/// Only 0 or 1 here; Unity reports the fraction downloaded so far.
		/// </summary>
		public float progress { get { return m_IsDone ? 1f : 0f; } }

		public string error { get { lock (m_Lock) return m_IsDone ? m_Error : null; } }

		public byte[] bytes { get { lock (m_Lock) return m_IsDone ? m_Bytes : new byte[0]; } }

		public string text
		{
			get
			{
				byte[] b = bytes;
				int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(b, skip, b.Length - skip);
			}
		}

		public Texture2D texture
		{
			get
			{
				if (m_Texture == null && m_IsDone)
				{
					int w, h;
					AssetBundle.ImageSize(bytes, out w, out h);
					m_Texture = new Texture2D(w, h);
				}
				return m_Texture;
			}
		}

		public AssetBundle assetBundle
		{
			get
			{
				if (m_Bundle == null && m_IsDone && m_Error == null)
				{
					string p = LocalPath(m_Url);
					string name = Path.GetFileName(p ?? new Uri(m_Url).AbsolutePath);
					m_Bundle = AssetBundle.FromBytes(name, bytes);
				}
				return m_Bundle;
			}
		}

		/// <summary>
		/// Only sets a flag here; Unity's Dispose also aborts a download still in progress.
		/// </summary>
		public void Dispose() { m_Disposed = true; }
	}
}
