/*
 * HTTP client for the login service. Its requests run as Unity coroutines hosted by
 * UnitySingleton, so the public methods return before any reply arrives. Every request URL is the
 * static LoginUrl with a relative path appended. GetNotices sets LoginUrl from the app config,
 * while Login, Active and Select read it as it stands. A request shows a loading indicator, waits
 * for the WWW download and stops the indicator. It then handles either the transport error or the
 * JSON reply through the caller's handlers. Login posts credentials plus a JSON block of client
 * details, and Select trades a server id and session id for a token.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Text;
using MiniJSON;
using System.Security.Cryptography;
using MFUI;

public class LoginHttpAgent {
	
	#region public const

	/// <summary>
	/// Base address for all requests; GetLoginUrl joins by plain concatenation, so this value must
	/// end with whatever separator the relative paths need.
	/// </summary>
	public static string LoginUrl { get; set; }


	private static string GetLoginUrl(string relpath)
	{
		return LoginUrl + relpath;
	}

	public static void GetNotices(Action<NoticeData> onSuc, Action<string> onFail){
		//公告接口地址从配置文件读取
		LoginUrl = AppConfig.Instance.GetString("LoginUrl");

		Debug.Log ("------>>>Class = LoginHttpAgent, Fun = GetNotices, Result = \nUrl = " + LoginUrl);

		UnitySingleton.Instance.StartCoroutine(reqNotices(onSuc, onFail));
	}

	private static IEnumerator reqNotices(Action<NoticeData> onSuc, Action<string> onFail){
		Loading loading = Loading.StartLoading();
		
		Debug.Log(GetLoginUrl("announce.txt"));
		
		// The using block disposes the WWW when the coroutine leaves it, including through yield
		// break.
		using (WWW www  = new WWW(GetLoginUrl("announce.txt"))) {
			// Yielding a WWW suspends the coroutine until the download finishes or fails.
			yield return www;
			
			loading.Stop();
			
			// The try also covers onSuc, so an exception thrown by the success handler ends in
			// onFail with the network_18 text.
			try{
				// On a transport error the caller gets the localized network_14 text, not the raw
				// error, which is only logged.
				if (www.error != null)
				{
					Debug.Log ("------>>>Class = LoginHttpAgent, Fun = reqNotices, Result = Fail\nUrl = " + www.url + "\nError = " + www.error);

					onFail(LangManager.GetMsg(LangMsgType.SocketTips, "network_14"));
				}
				else
				{
					//请求成功了，解析数据
					Debug.Log("------>>>Class = LoginHttpAgent, Fun = reqNotices, Result = Success\nUrl = " + www.text);

					// Always returns a NoticeData; its list is null when the body has no usable
					// notices.
					NoticeData res = NoticeData.ParseFromJsonMini(www.text);

					onSuc(res);
				}
			}catch(Exception ex){
				Debug.Log ("------>>>Class = LoginHttpAgent, Fun = reqNotices, Result = Fail\nUrl = " + www.url + "\nError = " + ex);

				onFail(LangManager.GetMsg(LangMsgType.SocketTips, "network_18"));
			}
		}
	}

	#endregion

	#region 登录接口返回数据
	
	public delegate void LoginSucHandler(string displayUserName, string account
	                                     , string sessionID, List<ServerInfo> totalServerList
	                                     , List<ServerInfo> lastLogined,bool active,string announcement);

	public delegate void ResponseFailHandler(string errMsg);

	#endregion

	#region 登录
	
	public static void Login(string username, string sign, string time, LoginSucHandler onSuc, ResponseFailHandler onFail){
		// debug is fixed to false here, so the form's sdk field is always "mf".
		UnitySingleton.Instance.StartCoroutine(reqLogin(false, username, sign, time, onSuc, onFail));
	}
	
	private static IEnumerator reqLogin(bool debug, string username, string sign, string time, LoginSucHandler onSuc, ResponseFailHandler onFail)
	{
		//用来储存原始户名称
		string _username = username;
		
		WWWForm form = new WWWForm();
		
		
		form.AddField("sdk", debug ? "develop" : "mf");
		form.AddField("userName", username);
		form.AddField("sign", sign);
		// The time argument is sent under the field name "uid".
		form.AddField("uid", time);
		
		// 填充上报信息
		Dictionary<string, string> clientInfo = new Dictionary<string, string>();
		clientInfo["version"] = AppConfig.Instance.GetString("Version");
		clientInfo["channel"] = MFSDKWrapper.Instance.Channel.ToString();
		clientInfo["mac"] = MFSDKWrapper.Instance.MacAddr;
		clientInfo["xmdmm"] = PlatformHelper.GetApkSignMD5();
		clientInfo["xmamg"] = getChannelVerifyStr(username, MFSDKWrapper.Instance.Channel);
		// All client details travel as one JSON-encoded form field.
		string clientStr = MiniJSON.Json.Serialize(clientInfo);
		
		form.AddField("client", clientStr);
		
		
		
		Loading loading = Loading.StartLoading();
		
		Debug.Log ("------>>>Class = LoginHttpAgent, Fun = reqLogin, Result = Start\nSDK = " + (debug ? "develop" : "mf") 
		           + "\nuserName = " + username + "\nuid = " + time + "\nclient = " + clientStr);
		
		using (WWW www  = new WWW(GetLoginUrl("login"), form)){
			yield return www;
			
			loading.Stop();
			
			if (www.error != null)
			{
				Debug.Log ("------>>>Class = LoginHttpAgent, Fun = reqLogin, Result = Fail\nUrl = " + www.url + "\nError = " + www.error);
				onFail(LangManager.GetMsg(LangMsgType.SocketTips, "network_14") );
				yield break;
			}
			
			// ParseFromJsonMini returns null only when the body does not deserialize to a JSON
			// object, which is reported as network_15.
			LoginResponse loginResponse = LoginResponse.ParseFromJsonMini(www.text);
			
			Debug.Log ("------>>>Class = LoginHttpAgent, Fun = reqLogin, Result = Success\nUrl = " + www.url);
			
			if(loginResponse == null){
				Debug.Log ("------>>>Class = LoginHttpAgent, Fun = reqLogin, Result = Fail\nUrl = " + www.url + "\nContent = " + www.text + "\nError = Server List Parse Error");

				onFail(LangManager.GetMsg(LangMsgType.SocketTips, "network_15"));
				yield break;
			}else if(loginResponse.ErrorMsg != null && loginResponse.ErrorMsg.Length > 0){
				Debug.Log ("------>>>Class = LoginHttpAgent, Fun = reqLogin, Result = Fail\nUrl = " + www.url + "\nContent = " + www.text + "\nError = " + loginResponse.ErrorMsg);

				onFail(loginResponse.ErrorMsg);
				yield break;
			}else{
				Debug.Log ("------>>>Class = LoginHttpAgent, Fun = reqLogin, Result = Success\nUrl = " + www.url);
				
				// Either server list may be null when the reply lacks serverList or that list.
				onSuc(_username, loginResponse.Account, loginResponse.SessionId, loginResponse.TotalServerList, loginResponse.LastLoginedServers,loginResponse.active,loginResponse. Announcement);

				yield break;
			}
		}
		
	}

	/// <summary>
	/// Example: user "a", channel 3 and key "k" hash the string "a3k". The 16-byte MD5 digest
	/// becomes 32 lowercase hex characters once BitConverter's dashes are removed.
	/// </summary>
	private static string getChannelVerifyStr(string username, int channel){
		string appkey = AppConfig.Instance.GetString("AppKey");
		var url = username + channel + appkey;
		
		byte[] temp = Encoding.UTF8.GetBytes(url);
		byte[] verifyBuf = ((HashAlgorithm)CryptoConfig.CreateFromName("MD5")).ComputeHash(temp);
		string verifyStr = BitConverter.ToString(verifyBuf).Replace("-", string.Empty).ToLowerInvariant();
		return verifyStr;
	}

	#endregion

	#region 激活码接口返回数据
	
	public delegate void ActiveHandler(bool suc, string msg);
	
	#endregion
	
	public static void Active(string sessionId, string activeCode, ActiveHandler callback){
		UnitySingleton.Instance.StartCoroutine(reqActive(sessionId, activeCode, callback));
	}
	
	private static IEnumerator reqActive(string sessionId, string activeCode, ActiveHandler callback){

		WWWForm form = new WWWForm();
		
		form.AddField("sessionId", sessionId);
		form.AddField("activeCode", activeCode);

		Loading loading = Loading.StartLoading();

		using (WWW www  = new WWW(GetLoginUrl("active"), form)){
			yield return www;

			loading.Stop();

			if (www.error != null)
			{
				Debug.Log("error:" + www.error);
				
				yield break;
			}else{
				Debug.Log("www.text:"+www.text);
				var jsonParsed = Json.Deserialize(www.text) as Dictionary<string, object>;

				// A body that isn't a JSON object is reported as failure with the network_15 text.
				if(jsonParsed == null){
					if(callback != null){
						callback(false, LangManager.GetMsg(LangMsgType.SocketTips, "network_15"));
					}
					yield break;
				}

				object errorMsg = null;
				jsonParsed.TryGetValue("errorMsg", out errorMsg);
				
				// Any non-null errorMsg value means failure and its text is shown; otherwise
				// success with a null message. The callback may be null on every path.
				if(errorMsg != null){
					if(callback != null){
						callback(false, errorMsg.ToString());
					}
				}else{
					if(callback != null){
						callback(true, null);
					}
				}
			}

			
		}
		
	}

	#region 选服务器接口返回数据
	
	public delegate void SelectSucHandler(string token);
	
	#endregion

	public static void Select(int serverID, string sessionID, SelectSucHandler onSuc, ResponseFailHandler onFail){
		UnitySingleton.Instance.StartCoroutine(reqSelect(serverID, sessionID, onSuc, onFail));
	}

	private static IEnumerator reqSelect(int serverID, string sessionID, SelectSucHandler onSuc, ResponseFailHandler onFail){
		
		WWWForm form = new WWWForm();
		form.AddField("serverId", serverID);
		form.AddField("sessionId", sessionID);
		
		Loading loading = Loading.StartLoading();
		
		using (WWW www  = new WWW(GetLoginUrl("select"), form)) {
			yield return www;
			
			loading.Stop();
			
			if (www.error != null)
			{
				Debug.Log("error:" + www.error);
				
				// Response headers are only logged, to help diagnose the failure.
				if (www.responseHeaders != null) {
					foreach (KeyValuePair<string,string> kv in www.responseHeaders) {
						Debug.Log(kv.Key + ":" + kv.Value);
					}
				}
				
				onFail(LangManager.GetMsg(LangMsgType.SocketTips, "network_14"));
			}
			else
			{
				
				SelectResponse res = SelectResponse.ParseFromJsonMini(www.text);
				
				// ParseFromJsonMini never returns null, so this branch runs when success is false
				// or missing. A "timeout" token also clears the login session after onFail, and
				// any other token is appended to the network_17 text.
				if (res == null || !res.Success) {
					Debug.Log("Select Response Parse Error.original text is : " + www.text);
					if(res.Token == "timeout"){
						onFail(LangManager.GetMsg(LangMsgType.SocketTips, "network_16"));

						LoginSession.Instance.Clear();

					}else{
						onFail(LangManager.GetMsg(LangMsgType.SocketTips, "network_17") + res.Token);
					}
					yield break;
				}else {
					Debug.Log("Select Response Parse Suc.");
					// Reached only when "success" parsed as true; the token is handed on as is.
					onSuc(res.Token);
				}
			}
		}
		
	}

	
}
