// Stand-in for the game's login server (the HTTP service at the AppConfig setting LoginUrl, called by the game's
// LoginHttpAgent): a small HTTP server on 127.0.0.1 at a free port, serving from its own data file. Written from
// the callers (LoginHttpAgent, LoginResponse, SelectResponse, NoticeData, LoginUI, ActiveCodeUI); not the real
// service. The start program and the tests start it and point LoginUrl at BaseUrl.
//
//   GET  announce.txt   the data's "notices": a JSON array of {title, content}
//   POST login          form sdk, userName, sign, uid, client. Any account signs in: {account, sessionId,
//                       announcement, active, serverList: {lastLogin: [server], totalList: [server]}}, where
//                       lastLogin holds the servers this account selected before, the latest first; an empty
//                       userName answers {errorMsg}
//   POST active         form sessionId, activeCode: {} when the code is one of the data's "activeCodes" (the
//                       account is then active), else {errorMsg}
//   POST select         form serverId, sessionId: {success: true, token}; an unknown session answers
//                       {success: false, token: "timeout"}, an unknown server {success: false, token: <why>}, a
//                       server in maintenance (state 2) {success: false, token: <the data's "maintenance">}
//
// Data file (JSON, UTF-8):
//   {
//     "announcement": "",                 the login reply's announcement (empty: none is shown)
//     "maintenance": "",                  why select refuses a server in maintenance
//     "activeCodes": [],                  the codes "active" takes; empty: every account is active at once
//     "accounts": {"<userName>": {"announcement": "...", "activeCode": "..."}}
//                                         an account's own announcement, and a code without which it is not active
//     "notices": [{"title": "...", "content": "..."}],
//     "servers": [{"id": 1, "showId": 1, "name": "...", "ip": "127.0.0.1", "port": 4063, "state": 0,
//                  "isNew": false}]       sent to the game as they are (state: 0 normal, 1 full, 2 maintenance, 3 new)
//   }
// Accounts, sessions and the servers each account selected live as long as the server does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;

namespace LoginServer
{
	public sealed class LoginHttpServer : IDisposable
	{
		readonly string mAnnouncement;
		readonly string mMaintenance;
		readonly List<string> mActiveCodes = new List<string>();
		readonly JsonElement mNotices;
		readonly List<JsonElement> mServers = new List<JsonElement>();
		readonly Dictionary<string, JsonElement> mAccounts = new Dictionary<string, JsonElement>();

		readonly object mLock = new object();
		readonly Dictionary<string, string> mSessions = new Dictionary<string, string>();
		readonly HashSet<string> mActivated = new HashSet<string>();
		readonly Dictionary<string, List<int>> mLastServers = new Dictionary<string, List<int>>();

		HttpListener mListener;
		Thread mThread;

		static readonly JsonSerializerOptions sJson = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		/// <summary>Starts serving the data file on 127.0.0.1 at a free port.</summary>
		public LoginHttpServer(string dataFile)
		{
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(dataFile, Encoding.UTF8)))
			{
				JsonElement root = doc.RootElement;
				JsonElement e;
				mAnnouncement = root.TryGetProperty("announcement", out e) && e.ValueKind == JsonValueKind.String ? e.GetString() : "";
				mMaintenance = root.TryGetProperty("maintenance", out e) && e.ValueKind == JsonValueKind.String ? e.GetString() : "";
				if (root.TryGetProperty("activeCodes", out e) && e.ValueKind == JsonValueKind.Array)
					foreach (JsonElement code in e.EnumerateArray())
						mActiveCodes.Add(code.ToString());
				mNotices = root.TryGetProperty("notices", out e) ? e.Clone() : JsonDocument.Parse("[]").RootElement.Clone();
				if (root.TryGetProperty("servers", out e) && e.ValueKind == JsonValueKind.Array)
					foreach (JsonElement server in e.EnumerateArray())
						mServers.Add(server.Clone());
				if (root.TryGetProperty("accounts", out e) && e.ValueKind == JsonValueKind.Object)
					foreach (JsonProperty account in e.EnumerateObject())
						mAccounts[account.Name] = account.Value.Clone();
			}
			Listen();
		}

		/// <summary>The address to set LoginUrl to ("http://127.0.0.1:port/").</summary>
		public string BaseUrl { get; private set; }

		void Listen()
		{
			string baseUrl;
			mListener = ListenOnLoopback(0, out baseUrl);
			BaseUrl = baseUrl;
			mThread = new Thread(Serve) { IsBackground = true, Name = "LoginHttpServer" };
			mThread.Start();
		}

		/// <summary>
		/// Starts an HTTP listener on 127.0.0.1 at port, or at a free port when that one is taken (or 0); baseUrl is
		/// its address ("http://127.0.0.1:port/"). The report server's stand-in starts the same way.
		/// </summary>
		public static HttpListener ListenOnLoopback(int port, out string baseUrl)
		{
			for (int attempt = 0; ; attempt++)
			{
				if (port == 0 || attempt > 0)
				{
					TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
					probe.Start();
					port = ((IPEndPoint)probe.LocalEndpoint).Port;
					probe.Stop();
				}
				HttpListener listener = new HttpListener();
				listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
				try
				{
					listener.Start();
				}
				catch (HttpListenerException)
				{
					// the port was taken (between the probe and the start)
					listener.Close();
					if (attempt < 10) continue;
					throw;
				}
				baseUrl = "http://127.0.0.1:" + port + "/";
				return listener;
			}
		}

		void Serve()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = mListener.GetContext();
				}
				catch (Exception)
				{
					return; // stopped
				}
				try
				{
					Answer(ctx);
				}
				catch (Exception e)
				{
					try
					{
						Reply(ctx, 500, "text/plain", e.Message);
					}
					catch (Exception)
					{
					}
				}
			}
		}

		void Answer(HttpListenerContext ctx)
		{
			string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
			Dictionary<string, string> form = ReadForm(ctx.Request);
			string post = ctx.Request.HttpMethod == "POST" ? path : null;
			if (path == "announce.txt")
				Reply(ctx, 200, "text/plain; charset=utf-8", mNotices.GetRawText());
			else if (post == "login")
				ReplyJson(ctx, Login(Field(form, "userName")));
			else if (post == "active")
				ReplyJson(ctx, Active(Field(form, "sessionId"), Field(form, "activeCode")));
			else if (post == "select")
				ReplyJson(ctx, Select(Field(form, "serverId"), Field(form, "sessionId")));
			else
				Reply(ctx, 404, "text/plain", "not found: " + ctx.Request.HttpMethod + " /" + path);
		}

		Dictionary<string, object> Login(string userName)
		{
			if (string.IsNullOrEmpty(userName))
				return new Dictionary<string, object> { { "errorMsg", "no userName" } };
			string sessionId = Guid.NewGuid().ToString("N");
			List<object> lastLogin = new List<object>();
			bool active;
			lock (mLock)
			{
				mSessions[sessionId] = userName;
				active = mActiveCodes.Count == 0 && AccountField(userName, "activeCode") == null || mActivated.Contains(userName);
				List<int> last;
				if (mLastServers.TryGetValue(userName, out last))
					foreach (int id in last)
					{
						JsonElement server;
						if (FindServer(id, out server))
							lastLogin.Add(server);
					}
			}
			return new Dictionary<string, object>
			{
				{ "account", userName },
				{ "sessionId", sessionId },
				{ "announcement", AccountField(userName, "announcement") ?? mAnnouncement },
				{ "active", active },
				{ "serverList", new Dictionary<string, object> { { "lastLogin", lastLogin }, { "totalList", mServers } } },
			};
		}

		Dictionary<string, object> Active(string sessionId, string code)
		{
			lock (mLock)
			{
				string account;
				if (sessionId == null || !mSessions.TryGetValue(sessionId, out account))
					return new Dictionary<string, object> { { "errorMsg", "session timed out, sign in again" } };
				if (code == null || !mActiveCodes.Contains(code) && code != AccountField(account, "activeCode"))
					return new Dictionary<string, object> { { "errorMsg", "invalid activation code" } };
				mActivated.Add(account);
				return new Dictionary<string, object>();
			}
		}

		Dictionary<string, object> Select(string serverId, string sessionId)
		{
			lock (mLock)
			{
				string account;
				if (sessionId == null || !mSessions.TryGetValue(sessionId, out account))
					return new Dictionary<string, object> { { "success", false }, { "token", "timeout" } };
				int id;
				JsonElement server;
				if (!int.TryParse(serverId, out id) || !FindServer(id, out server))
					return new Dictionary<string, object> { { "success", false }, { "token", "no server " + serverId } };
				JsonElement state;
				if (server.TryGetProperty("state", out state) && state.ToString() == "2")
					return new Dictionary<string, object> { { "success", false }, { "token", mMaintenance } };
				List<int> last;
				if (!mLastServers.TryGetValue(account, out last))
					mLastServers[account] = last = new List<int>();
				last.Remove(id);
				last.Insert(0, id);
				return new Dictionary<string, object> { { "success", true }, { "token", Guid.NewGuid().ToString("N") } };
			}
		}

		/// <summary>A field of the account's row in "accounts", or null.</summary>
		string AccountField(string account, string field)
		{
			JsonElement row, e;
			return mAccounts.TryGetValue(account, out row) && row.TryGetProperty(field, out e) ? e.GetString() : null;
		}

		bool FindServer(int id, out JsonElement server)
		{
			foreach (JsonElement s in mServers)
			{
				JsonElement e;
				int sid;
				if (s.TryGetProperty("id", out e) && int.TryParse(e.ToString(), out sid) && sid == id)
				{
					server = s;
					return true;
				}
			}
			server = default(JsonElement);
			return false;
		}

		static string Field(Dictionary<string, string> form, string name)
		{
			string v;
			return form.TryGetValue(name, out v) ? v : null;
		}

		static Dictionary<string, string> ReadForm(HttpListenerRequest req)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			if (!req.HasEntityBody)
				return form;
			string body;
			using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8))
				body = r.ReadToEnd();
			foreach (string pair in body.Split('&'))
			{
				if (pair.Length == 0)
					continue;
				int eq = pair.IndexOf('=');
				string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
				form[key] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
			}
			return form;
		}

		static void ReplyJson(HttpListenerContext ctx, Dictionary<string, object> body)
		{
			Reply(ctx, 200, "application/json; charset=utf-8", JsonSerializer.Serialize(body, sJson));
		}

		static void Reply(HttpListenerContext ctx, int status, string contentType, string body)
		{
			byte[] data = Encoding.UTF8.GetBytes(body);
			ctx.Response.StatusCode = status;
			ctx.Response.ContentType = contentType;
			ctx.Response.ContentLength64 = data.Length;
			ctx.Response.OutputStream.Write(data, 0, data.Length);
			ctx.Response.OutputStream.Close();
		}

		public void Dispose()
		{
			if (mListener != null)
			{
				mListener.Close();
				mListener = null;
			}
		}
	}
}
