/*
 * Keeps one lazily created instance holding the current account, channel tag, session token,
 * server lists and active flag. SetData fills every field except Tag in one call. Clear empties
 * the account, token and server fields and then notifies subscribers.
 */
using System.Collections.Generic;

public class LoginSession
{
    //声明当前登录会话清除事件
    public delegate void EventSessionClear();

    /// <summary>
    /// Invoked by Clear after the fields are nulled, so handlers already see the cleared session.
    /// </summary>
    public EventSessionClear OnSessionClear;

    private static LoginSession _instance;
    public static LoginSession Instance
    {
        get
        {
            // The instance is created on first access and reused afterwards.
            if (_instance == null)
            {
                _instance = new LoginSession();
            }

            return _instance;
        }
    }

    //用户账号
    public string Account { get; set; }
    //当前渠道账号
    public string Tag { get; set; }
    //渠道账户相关的元数据，如cookie
    public string AccountMeta { get; set; }
    //客户端座机机器的全局唯一标识 登录会话令牌
    //登录令牌的作用是证明玩家已经登录了，令牌具有一定的有效期，主要使用于短期的操作，如角色详细信息查询、进入游戏等验证令牌
    public string LoginSessionID { get; set; }
    //上次登录的服务器
    public List<ServerInfo> LastLoginedServers { get; set; }
    //机器可用的服务器列表
    public List<ServerInfo> ServerList { get; set; }
    //客户端是否处于活动状态
    public bool IsActive { get; set; }
    //设置所有数据
    public void SetData(string account, string accountMeta, string sessionID, List<ServerInfo> serverList, List<ServerInfo> lastLogined, bool active)
    {
        // The lists are stored by reference, so later changes made by the caller show through
        // here.
        this.Account = account;
        this.AccountMeta = accountMeta;
        this.LoginSessionID = sessionID;
        this.LastLoginedServers = lastLogined;
        this.ServerList = serverList;
        this.IsActive = active;
    }

    //清除 Session 数据
    public void Clear()
    {
        // Tag and IsActive are left unchanged.
        this.Account = null;
        this.AccountMeta = null;
        this.LoginSessionID = null;
        this.LastLoginedServers = null;
        this.ServerList = null;
        if (OnSessionClear != null)
        {
            OnSessionClear();
        }
    }
    //返回机器可用的服务器个数
    public int ServerCount
    {
        get
        {
            // A null list counts as zero servers.
            return this.ServerList == null ? 0 : this.ServerList.Count;
        }
    }

    /// <summary>
    /// 获取服务器
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public ServerInfo GetServer(int id)
    {
        // Returns null when ServerList is not set. Returns
        // the first server with a matching ID.
        if (this.ServerList == null)
        {
            return null;
        }
        foreach (ServerInfo s in this.ServerList)
        {
            if (s.ID == id)
            {
                return s;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取服务器名称
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetServerName(int id)
    {
        ServerInfo s = this.GetServer(id);
        // An unknown id or a missing list gives an empty string rather than null.
        return (s == null) ? string.Empty : s.Name;
    }

    public int GetServerShowID(int id)
    {
        ServerInfo s = this.GetServer(id);
        // An unknown id or a missing list gives 1 instead of a show ID.
        return (s == null) ? 1 : s.showId;
    }
}
