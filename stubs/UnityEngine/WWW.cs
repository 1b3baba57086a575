// Stand-in for the Unity engine (UnityEngine.WWW, WWWForm): downloads from file:// URLs and from http(s):// on this
// machine (localhost, 127.x, ::1); any other host answers with an error, so a run never leaves the machine.
// A file is read at once; an HTTP request runs in the background (isDone turns true when it ends) and a coroutine
// that yields the WWW waits for it, so it resumes on the next frame. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

	public sealed class WWW : IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		readonly string m_Url;
		volatile bool m_Done;
		byte[] m_Bytes = new byte[0];
		string m_Error;
		Dictionary<string, string> m_ResponseHeaders = new Dictionary<string, string>();
		Task m_Task;
		AssetBundle m_AssetBundle;
		Texture2D m_Texture;

		public WWW(string url) : this(url, null, null) { }

		public WWW(string url, WWWForm form) : this(url, form == null ? null : form.data, form == null ? null : form.headers) { }

		public WWW(string url, byte[] postData) : this(url, postData, null) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			m_Url = url;
			Start(postData, headers);
		}

		/// <summary>
		/// Both overloads ignore version and crc and simply start a fresh download, so nothing is
		/// ever cached; Unity keeps downloaded bundles in a cache keyed by version.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }

		public string url { get { return m_Url; } }
		public bool isDone { get { return m_Done; } }
		/// <summary>
		/// Progress jumps from 0 straight to 1 when the request ends, and the byte counts below
		/// stay 0 until then; Unity reports partial progress while data arrives.
		/// </summary>
		public float progress { get { return m_Done ? 1f : 0f; } }
		public float uploadProgress { get { return m_Done ? 1f : 0f; } }
		public int bytesDownloaded { get { return m_Done ? m_Bytes.Length : 0; } }
		public int size { get { return m_Done ? m_Bytes.Length : 0; } }
		/// <summary>
		/// The priority is stored but never read, so it has no effect on the request.
		/// </summary>
		public ThreadPriority threadPriority { get; set; } = ThreadPriority.Normal;

		// null when the download went well
		public string error { get { return m_Done ? m_Error : null; } }

		public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }

		public string text
		{
			get
			{
				if (!m_Done) return "";
				byte[] b = m_Bytes;
				int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(b, skip, b.Length - skip);
			}
		}

		public Dictionary<string, string> responseHeaders { get { return m_Done ? m_ResponseHeaders : new Dictionary<string, string>(); } }

		public AssetBundle assetBundle
		{
			get
			{
				if (!m_Done || m_Error != null) return null;
				if (m_AssetBundle == null) m_AssetBundle = AssetBundle.FromBytes(m_Bytes, NameOf(m_Url));
				return m_AssetBundle;
			}
		}

		public Texture2D texture
		{
			get
			{
				// The texture is built once and then reused on later reads; Unity allocates a new
				// Texture2D on each read of this property.
				if (m_Texture == null)
				{
					m_Texture = new Texture2D(2, 2);
					m_Texture.name = NameOf(m_Url);
					if (m_Done && m_Error == null) m_Texture.LoadImage(m_Bytes);
				}
				return m_Texture;
			}
		}

		public Texture2D textureNonReadable { get { return texture; } }

		public AudioClip audioClip
		{
			// A fresh, empty clip named after the URL is returned on every read, and the
			// downloaded bytes are never decoded; Unity builds the clip from the downloaded audio
			// data.
			get { AudioClip c = new AudioClip(); c.name = NameOf(m_Url); return c; }
		}

		public void LoadImageIntoTexture(Texture2D tex)
		{
			if (tex != null && m_Done && m_Error == null) tex.LoadImage(m_Bytes);
		}

		/// <summary>
		/// The empty body leaves any running request alone; Unity's Dispose aborts the request and
		/// frees its resources.
		/// </summary>
		public void Dispose() { }

		public static string EscapeURL(string s) { return s == null ? null : WebUtility.UrlEncode(s); }
		/// <summary>
		/// The encoding argument is ignored here and UTF-8 is always used, unlike Unity, which
		/// escapes with the encoding it is given.
		/// </summary>
		public static string EscapeURL(string s, Encoding e) { return EscapeURL(s); }
		public static string UnEscapeURL(string s) { return s == null ? null : WebUtility.UrlDecode(s); }
		/// <summary>
		/// The encoding argument is ignored here as well, unlike Unity.
		/// </summary>
		public static string UnEscapeURL(string s, Encoding e) { return UnEscapeURL(s); }

		static string NameOf(string url)
		{
			string u = url ?? "";
			int q = u.IndexOf('?');
			if (q >= 0) u = u.Substring(0, q);
			return Path.GetFileNameWithoutExtension(u);
		}

		// Blocks until the download ends (at most the client's timeout); the frame loop uses it for a yielded WWW.
		internal void Wait()
		{
			Task t = m_Task;
			if (t != null) { try { t.Wait(); } catch (Exception) { } }
		}

		void Start(byte[] postData, Dictionary<string, string> headers)
		{
			if (string.IsNullOrEmpty(m_Url)) { Fail("empty URL"); return; }
			if (m_Url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				string path = m_Url.Substring(7);
				if (path.StartsWith("localhost/", StringComparison.OrdinalIgnoreCase)) path = path.Substring(9);
				if (path.IndexOf('%') >= 0) path = Uri.UnescapeDataString(path);
				if (path.IndexOf('?') >= 0) path = path.Substring(0, path.IndexOf('?'));
				try
				{
					m_Bytes = File.ReadAllBytes(path);
				}
				catch (Exception e)
				{
					Fail(e is FileNotFoundException || e is DirectoryNotFoundException ? "Couldn't open file " + path : e.Message);
					return;
				}
				m_Done = true;
				return;
			}
			Uri uri;
			if (!Uri.TryCreate(m_Url, UriKind.Absolute, out uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
			{
				Fail("<url> malformed");
				return;
			}
			if (!IsLocal(uri))
			{
				Fail("Couldn't resolve host '" + uri.Host + "' (the engine stand-in only reaches this machine)");
				return;
			}
			HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
			if (postData != null)
			{
				req.Content = new ByteArrayContent(postData);
				req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
			}
			if (headers != null)
				foreach (KeyValuePair<string, string> h in headers)
				{
					if (req.Content != null && h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
					{
						req.Content.Headers.Remove("Content-Type");
						req.Content.Headers.TryAddWithoutValidation("Content-Type", h.Value);
					}
					else if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
						req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
				}
			m_Task = Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage resp = await s_Client.SendAsync(req).ConfigureAwait(false))
					{
						byte[] body = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
						Dictionary<string, string> rh = new Dictionary<string, string>();
						rh["STATUS"] = "HTTP/1.1 " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
						foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers) rh[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
						foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers) rh[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
						m_ResponseHeaders = rh;
						m_Bytes = body;
						if (!resp.IsSuccessStatusCode) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					m_Error = e is TaskCanceledException ? "Request timeout" : e.InnerException != null ? e.InnerException.Message : e.Message;
				}
				m_Done = true;
			});
		}

		static bool IsLocal(Uri uri)
		{
			if (uri.IsLoopback) return true;
			IPAddress ip;
			return IPAddress.TryParse(uri.Host.Trim('[', ']'), out ip) && IPAddress.IsLoopback(ip);
		}

		void Fail(string message)
		{
			m_Error = message;
			m_Done = true;
		}
	}

	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
		readonly List<Tuple<string, byte[], string, string>> m_Files = new List<Tuple<string, byte[], string, string>>();
		readonly string m_Boundary = "standin-boundary-" + Guid.NewGuid().ToString("N");

		public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		/// <summary>
		/// The encoding argument is ignored, so the value is always sent as UTF-8.
		/// </summary>
		public void AddField(string fieldName, string value, Encoding e) { AddField(fieldName, value); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

		public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, "file.dat", "application/octet-stream"); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, "application/octet-stream"); }

		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
		{
			m_Files.Add(Tuple.Create(fieldName, contents ?? new byte[0], fileName ?? "file.dat", mimeType ?? "application/octet-stream"));
		}

		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>();
				h["Content-Type"] = m_Files.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=\"" + m_Boundary + "\"";
				return h;
			}
		}

		public byte[] data
		{
			get
			{
				if (m_Files.Count == 0)
				{
					StringBuilder sb = new StringBuilder();
					foreach (KeyValuePair<string, string> f in m_Fields)
					{
						if (sb.Length > 0) sb.Append('&');
						sb.Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
					}
					return Encoding.UTF8.GetBytes(sb.ToString());
				}
				MemoryStream ms = new MemoryStream();
				Action<string> w = s => { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); };
				foreach (KeyValuePair<string, string> f in m_Fields)
					w("--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\nContent-Type: text/plain; charset=\"utf-8\"\r\n\r\n" + f.Value + "\r\n");
				foreach (Tuple<string, byte[], string, string> f in m_Files)
				{
					w("--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Item1 + "\"; filename=\"" + f.Item3 + "\"\r\nContent-Type: " + f.Item4 + "\r\n\r\n");
					ms.Write(f.Item2, 0, f.Item2.Length);
					w("\r\n");
				}
				w("--" + m_Boundary + "--\r\n");
				return ms.ToArray();
			}
		}
	}
}
