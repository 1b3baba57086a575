/*
 * Turns login-server JSON into typed results. LoginResponse holds an account, session id,
 * announcement, activation flag and two server lists, while SelectResponse holds a success flag
 * and a token. The Mini parsers look keys up with TryGetValue, so absent fields fall back to empty
 * strings, false or null lists instead of throwing. The other parsers use the indexer and casts,
 * so their input must contain the keys they read. Both login parsers build each ServerInfo through
 * parseServerInfo.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using MiniJSON;

public class LoginResponse
{
	public string Account{get;set;}
	public string SessionId{get;set;}
	public string ErrorMsg{get;set;}
	public List<ServerInfo> LastLoginedServers{get;set;}
	public List<ServerInfo> TotalServerList{get;set;}

	public string Announcement{ get; set; }

	/// <summary>
	/// False when the reply has no active key.
	/// </summary>
	public bool active{ get; set;}

	public static LoginResponse ParseFromJson(string json)
	{
		Debug.Log("json = " + json);
		
		Dictionary<string,System.Object> dic = Json.Deserialize(json) as Dictionary<string, object>;
		
		LoginResponse res = new LoginResponse();
		
		// Only this lookup is guarded: a missing errorMsg is logged and parsing continues, while a
		// non-empty one returns early with every other field unset.
		try
		{
			res.ErrorMsg = dic["errorMsg"].ToString();
			if(res.ErrorMsg.Length>0)
			{
				return res;				
			}
		}
		catch(System.Collections.Generic.KeyNotFoundException e)
		{
			Debuger.LogError(e.ToString());
		}
		
		// Here the reply must contain account, sessionId, announcement and serverList, or the
		// indexer throws KeyNotFoundException.
		res.Account = dic["account"].ToString();
		res.SessionId = dic["sessionId"].ToString();
		
		res.Announcement = dic ["announcement"].ToString ();

		Dictionary<string, System.Object> serverListDic = dic["serverList"] as Dictionary<string, System.Object>;
		if(serverListDic != null){
			List<Dictionary<string,System.Object>> lastLoginList = serverListDic["lastLogin"] as List<Dictionary<string, object>>;
			List<Dictionary<string,System.Object>> totalList = serverListDic["totalList"] as List<Dictionary<string, object>>;
			
			if(lastLoginList != null){
				res.LastLoginedServers = new List<ServerInfo>();
				for(int i = 0; i < lastLoginList.Count; i++){
					res.LastLoginedServers.Add(parseServerInfo(lastLoginList[i]));
				}
			}

			if(totalList != null){
				res.TotalServerList = new List<ServerInfo>();
				for(int i = 0; i < totalList.Count; i++){
					res.TotalServerList.Add(parseServerInfo(totalList[i]));
				}
			} 

		}
		
		return res;
	}

	public static LoginResponse ParseFromJsonMini(string json){
		
		Dictionary<string,System.Object> dic = Json.Deserialize(json) as Dictionary<string, object>;
		if(dic == null){
			return null;
		}

		LoginResponse res = new LoginResponse();

		object errorMsg = null;
		dic.TryGetValue("errorMsg", out errorMsg);
		// Any non-null errorMsg, even an empty string, returns early with the other fields null;
		// the cast needs it to be a JSON string.
		if(errorMsg != null){
			res.ErrorMsg = (string)errorMsg;
			
			return res;	
		}

		object account = null;
		object sessionId = null;
		object announcement = null;
		object Active = null;
		dic.TryGetValue("account", out account);
		dic.TryGetValue("sessionId", out sessionId);
		dic.TryGetValue("announcement", out announcement);
		dic.TryGetValue("active", out Active);

		res.Account = (account == null ? string.Empty : account.ToString());
		res.SessionId = (sessionId == null ? string.Empty : sessionId.ToString());
		res.Announcement = (announcement == null ? string.Empty : announcement.ToString ());
		// Parsed from its string form, so JSON true ("True") and a "true"/"false" string both
		// work, while other text makes Boolean.Parse throw.
		res.active = (Active == null ? false : Boolean.Parse(Active.ToString ()));

		object serverList = null;
		dic.TryGetValue("serverList", out serverList);
		if(serverList != null){
			// When serverList is present it must be a JSON object, and lastLogin and totalList
			// inside it are arrays of server objects.
			Dictionary<string, System.Object> serverListDic = serverList as Dictionary<string, System.Object>;
			object lastLogin = null;
			serverListDic.TryGetValue("lastLogin", out lastLogin);
			if(lastLogin != null){
				List<object> lastLoginList = lastLogin as List<object>;
				
				// Each list is created only when its key is present, so a missing key leaves the
				// property null while an empty array gives an empty list.
				res.LastLoginedServers = new List<ServerInfo>();
				
				foreach(object _lastLogin in lastLoginList){
					Dictionary<string, object> _lastLoginDic = _lastLogin as Dictionary<string, object>;
					
					ServerInfo serverInfo = parseServerInfo(_lastLoginDic);
					
					res.LastLoginedServers.Add(serverInfo);
				}
			}
			
			object totalList = null;
			serverListDic.TryGetValue("totalList", out totalList);
			if(totalList != null){
				List<object> totalListArray = totalList as List<object>;
				res.TotalServerList = new List<ServerInfo>();
				foreach(object _total in totalListArray){
					Dictionary<string, object> _totalDic = _total as Dictionary<string, object>;

					ServerInfo serverInfo = parseServerInfo(_totalDic);

					res.TotalServerList.Add(serverInfo);
				}
			} 
		}

		return res;
	}

	/// <summary>
	/// Sets each field only when present. Numbers and bools go through their string form, so JSON
	/// 8080 and "8080" both parse to 8080, and non-numeric text throws FormatException.
	/// </summary>
	private static ServerInfo parseServerInfo(Dictionary<string, object> data){
		ServerInfo serverInfo = new ServerInfo();
		object id = null;
		object name = null;
		object ip = null;
		object port = null;
		object state = null;
		object isNew = null;
		object showId = null;
		data.TryGetValue("id", out id);
		data.TryGetValue("name", out name);
		data.TryGetValue("ip", out ip);
		data.TryGetValue("port", out port);
		data.TryGetValue("state", out state);
		data.TryGetValue("isNew", out isNew);
		data.TryGetValue("showId", out showId);

		if(id != null)
			serverInfo.ID = int.Parse(id.ToString());
		if(name != null)
			serverInfo.Name = name.ToString();
		if(ip != null)
			serverInfo.IP = ip.ToString();
		if(port != null)
			serverInfo.Port = int.Parse(port.ToString());
		if(state != null)
			serverInfo.State = int.Parse(state.ToString());
		if(isNew != null)
			serverInfo.IsNew = bool.Parse(isNew.ToString());
		if(showId != null)
			serverInfo.showId = int.Parse(showId.ToString());

		return serverInfo;

	}
}





public class SelectResponse
{
    public bool Success { get; set; }
    public string Token { get; set; }

	public static SelectResponse ParseFromJson(string json)
	{
		Dictionary<string,System.Object> dic = Json.Deserialize(json) as Dictionary<string, object>;
		
		SelectResponse res = new SelectResponse();
		// success must be a JSON boolean and token a JSON string, or the direct casts throw.
		res.Success = (bool)dic["success"];
		res.Token = (string)dic["token"];

		return res;

	}

	/// <summary>
	/// Never returns null: a body that is not a JSON object gives Success false and Token null,
	/// which reqSelect reports as failure.
	/// </summary>
	public static SelectResponse ParseFromJsonMini(string json){
		object tmp = Json.Deserialize(json);

		SelectResponse res = new SelectResponse();

		Dictionary<string,System.Object> dic = tmp as Dictionary<string, object>;
		if(dic == null){
			return res;
		}
		object suc = null;
		object token = null;

		dic.TryGetValue("success", out suc);
		dic.TryGetValue("token", out token);

		Debug.Log("suc:"+suc);

		if(suc != null){
			// Parsed from the string form, so JSON true gives "True", which Boolean.Parse accepts.
			res.Success = Boolean.Parse(suc.ToString());
		}
		
		if(token != null){
			res.Token = token.ToString();
		}
		return res;

	}
}
