/*
 * Lazily created single instance holding the session's data objects, activity flags, a server
 * clock offset and a tree of user data. User data keys are dot-separated paths walked through
 * nested dictionaries. SetUserData creates branches as needed and then raises OnUserDataChanged.
 * HasUserData and GetUserData stop at the first missing or non-dictionary segment. The pay and
 * extra-data builders read role and server fields and return null when those aren't loaded.
 * Dispose empties the tree and drops the data objects.
 */
using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using System.Linq;
using XSangoCommon.Plugin;

public class GameDataManager
{
    public String factionTip = String.Empty;
    public bool needShowformationBuffChange = false;
    public bool hasFactionApply = false;
    public delegate void UserDataChanged(string key, object value);
    public UserDataChanged OnUserDataChanged;
    public delegate void GuildCopyChange(GuildCopyInfos info);
    /// <summary>
    /// Raised by RefreshGuildCopyInfo with the given info, and only when there is at least one
    /// subscriber.
    /// </summary>
    public event GuildCopyChange OnGuildCopyChange;

    // 升级奖励
    public bool canDoUpgradeAward = false;
    public bool canDoActivityVIP = false;
    public bool canDoActivityRecall = false;
    public bool canDoActivityAdmire = false;
    public bool canDoActivityCharge = false;
    public bool canDoActivityConsume = false;
    public bool canDoActivityInvite = false;
    public bool canDoActivityBigCharge = false;
    public bool canDoActivityBigConsume = false;
    public bool canDoActivityBigDayCharge = false;
    public bool canDoActivityBigDayConsume = false;
    public bool canDoActivityOpen = false;

	private static GameDataManager _instance;
    /// <summary>
    /// Root of the user data tree. Each value is either a leaf or a nested Dictionary&lt;string,
    /// object&gt; branch reached by one segment of a dotted key.
    /// </summary>
    public Dictionary<string, object> userData = new Dictionary<string, object>();
    public bool showRename;
    public int yuanfenScrollY { get; set; }
    public RoleData roleData { get; set; }
    public ItemData itemData { get; set; }
    public EquipData equipData { get; set; }
    public PvEData pveData { get; set; }
    public FormationData formationData { get; set; }

    public bool isFactionBattle = false;
    public bool isFactionCopyBack = false;
    public void RefreshGuildCopyInfo(GuildCopyInfos info)
    {
        if (OnGuildCopyChange != null)
        {
            OnGuildCopyChange(info);
        }
    }

    public DateTime serverTime
    {
        get
        {
            // Server time is the local clock plus timeDiff seconds. Setting a time 30 seconds
            // ahead of local stores a timeDiff of 30, and later reads keep that offset as the
            // local clock moves.
            DateTime time = DateTime.Now;
            return time + TimeSpan.FromSeconds(timeDiff);
        }
        set
        {
            TimeSpan d = value - DateTime.Now;
            timeDiff = d.TotalSeconds;
        }
    }

    public DateTime serverOpenTime { get; set; }
	public double timeDiff;
    public float roleLoginedTime { get; set; }
    public SceneDuelView[] storyReports { get; set; }

    public SceneDuelView[] storyReportsForReplay { get; set; }

    public StartSceneConfig storySceneConfig { get; set; }

    /// <summary>
    /// 检查用户数据是否认可
    /// </summary>
    /// <param name="key">Key.</param>
    public bool HasUserData(string key)
    {
        // Every segment except the last must lead to a nested dictionary. For "a.b.c",
        // userData["a"] and then ["b"] must be branches before key "c" is checked. A key with one
        // segment skips the loop and checks userData directly.
        string[] keySplit = key.Split(new char[] { '.' });
        Dictionary<string, object> data = userData;
        for (int i = 0; i < keySplit.Length - 1; i++)
        {
            string s = keySplit[i];
            if (data.TryGetValue(s, out object next))
            {
                if (next is Dictionary<string, object> d)
                {
                    data = d;
                    continue;
                }
                else
                {
                    data = null;
                    break;
                }
            }
            else
            {
                data = null;
                break;
            }
        }
        // Returns true even when the stored value is null.
        return data != null && data.ContainsKey(keySplit.Last());
    }

    /// <summary>
    /// Returns null when the key is absent or when a leaf blocks the path. A segment missing in the
    /// middle also gives null, in the same way as in HasUserData.
    /// </summary>
    public object GetUserData(string key)
    {
        string[] keySplit = key.Split(new char[] { '.' });
        Dictionary<string, object> data = userData;
        for (int i = 0; i < keySplit.Length - 1; i++)
        {
            string s = keySplit[i];
            if (data.TryGetValue(s, out object next))
            {
                if (next is Dictionary<string, object> d)
                {
                    data = d;
                    continue;
                }
                else
                {
                    data = null;
                    break;
                }
            }
            else
            {
                data = null;
                break;
            }
        }
        object value = null;
        // data is null when the walk stopped early, so value stays null. A stored null therefore
        // looks the same as an absent key.
        data?.TryGetValue(keySplit.Last(), out value);
        return value;
    }

    /// <summary>
    /// A leaf in the middle of the path is replaced by a new branch, and its old value is lost. A
    /// missing intermediate segment is created as a new branch.
    /// </summary>
    public void SetUserData(string key, object value)
    {
        string[] keySplit = key.Split(new char[] { '.' });
        Dictionary<string, object> data = userData;
        for (int i = 0; i < keySplit.Length - 1; i++)
        {
            string s = keySplit[i];
            if (data.TryGetValue(s, out object next))
            {
                if (next is Dictionary<string, object> d)
                {
                    data = d;
                    continue;
                }
                else
                {
                    // A leaf standing in the path is replaced by a new branch. Only a null leaf is
                    // logged, showing the path walked so far, such as "a.b" when segment b held
                    // null.
                    if (next == null)
                    {
                        string rkey = string.Join(".", keySplit, 0, i + 1);
                        Debuger.LogWarning(string.Format("\"{0}\" is not a node!", rkey));
                    }
                    next = new Dictionary<string, object>();
                    data[s] = next;
                    data = (Dictionary<string, object>)next;
                }
            }
            else
            {
                Dictionary<string, object> branch = new Dictionary<string, object>();
                data[s] = branch;
                data = branch;
            }
        }
        // An existing leaf or whole branch at the last segment is overwritten.
        if (data.ContainsKey(keySplit.Last()))
        {
            data[keySplit.Last()] = value;
        }
        else
        {
            data.Add(keySplit.Last(), value);
        }
        // Fires with the full dotted key after every set, even when the value did not change.
        OnUserDataChanged?.Invoke(key, value);
    }

    public static GameDataManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameDataManager();

            }
            return _instance;
        }
    }

    public PayParams GeneratePayParams(String productId, String productName, int price, int buyNum, String ext, String productFullName)
    {
        // Logs and returns null when role or server data is missing. The guild name is fetched
        // through a Lua module call and cast to string.
        if (Instance.roleData == null || Instance.roleData.roleView == null || GameSession.Instance.server == null)
        {
            Debuger.LogError("The roleData is null or The GameSession server is null. pay failed.");
            return null;
        }
        return new PayParams()
        {
            roleId = Instance.roleData.roleView.id,
            roleName = Instance.roleData.roleView.name,
            roleLevel = Instance.roleData.roleView.level,
            vip = Instance.roleData.roleView.vip + string.Empty,
            roleCreateTime = string.Empty + Instance.roleData.roleView.createDate,
            serverId = string.Empty + GameSession.Instance.server.ID,
            serverName = GameSession.Instance.server.Name,
            GuildName = (string)LuaSupport.CallLuaModuleMethod("GuildSession", "GetMyGuildName"),
            coinNum = Instance.roleData.roleView.yuanbao,
            productId = productId,
            productName = productName,
            productFullName = productFullName,
            price = price,
            buyNum = buyNum,
            extension = ext
        };
    }

    public UserExtraData GenerateUserExtraData()
    {
        return GenerateUserExtraData(2);
    }
    public UserExtraData GenerateUserExtraData(int dataType)
    {
        if (Instance.roleData == null || Instance.roleData.roleView == null || GameSession.Instance.server == null)
        {
            Debuger.LogError("The roleData is null or The GameSession server is null. generate extra failed.");
            return null;
        }
        // The server name pads show IDs below 10 with one leading zero, so 7 becomes "07". A
        // localized separator and the server's name follow.
        return new UserExtraData()
        {
            dataType = dataType,
            roleID = Instance.roleData.roleView.id,
            roleName = Instance.roleData.roleView.name,
            roleLevel = Instance.roleData.roleView.level,
            serverID = GameSession.Instance.server.ID,
            serverName = (GameSession.Instance.server.showId < 10 ? "0" + GameSession.Instance.server.showId : string.Empty + GameSession.Instance.server.showId) + LangManager.GetMsg(LangMsgType.Data, "data_13") + GameSession.Instance.server.Name,
            VipLevel = Instance.roleData.roleView.vip,
            GameRoleBalance = Instance.roleData.roleView.yuanbao,
            GuildName = (string)LuaSupport.CallLuaModuleMethod("GuildSession", "GetMyGuildName"),
            roleCreateTime = string.Empty + Instance.roleData.roleView.createDate,
            roleLevelUpTime = string.Empty + Instance.roleData.roleView.levelUpDate
        };
    }

    public void Dispose()
    {
        // The instance itself survives. pveData and formationData are disposed before being
        // dropped, while roleData, itemData and equipData are only released. Event subscribers,
        // flags and timeDiff are left as they are.
        showRename = false;
        userData.Clear();
        roleData = null;
        itemData = null;
        equipData = null;
        if (pveData != null)
        {
            pveData.Dispose();
            pveData = null;
        }
        if (formationData != null)
        {
            formationData.Dispose();
            formationData = null;
        }
    }

    public HeroVoiceLinesConfig getHeroVoiceLinesConfig(int heroId)
    {
        HeroVoiceLinesConfig config = null;
        // Returns null when heroId has no voice-line entry.
        GameConfigManager.Instance.roleConfig.heroVoiceLinesDicConfig.TryGetValue(heroId, out config);
        return config;
    }

    /// <summary>
    /// Carries the role name, icon and VIP level passed to OnGuildCopyChange subscribers.
    /// </summary>
    public class GuildCopyInfos
    {
        public string roleName;
        public string icon;
        public int vipLevel;
        public GuildCopyInfos(string roleName, string icon, int vipLevel)
        {
            this.roleName = roleName;
            this.icon = icon;
            this.vipLevel = vipLevel;
        }
    }
}
