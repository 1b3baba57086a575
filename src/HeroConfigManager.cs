/*
 * Caches the static database's hero tables. All heroes are keyed by ID, along with the opened
 * subset (IsOpen > 0). Level-up consumption rows are grouped by QLevel, star-up rows by QColor,
 * and yuanfen_unlock rows are keyed by CLevel. `LoadAllHeroConfig` fills everything at once,
 * guarded by `openedHeroConfigs`, and the getters call it on first use.
 * `GetBreakLvUpConfigByBreakLv` does not load anything itself. `QueryHeroFromDB` skips the caches
 * entirely.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CommonUI.Display;



public class HeroConfigManager{

    /// <summary>
    /// 武将等级上限
    /// </summary>
    public const byte QUALITY_LEVEL_MAX = 1;
    /// <summary>
    /// 武将突破等级上限
    /// </summary>
    public const byte BREAK_LEVEL_MAX = 2;

    /// <summary>
    /// 当前武将可以进行突破操作
    /// </summary>
    public const byte QUALITY_LEVEL_CANUP = 0;

    // 武将配置
    private Dictionary<int, HeroConfig> openedHeroConfigs;
    // 所有武将配置
    private Dictionary<int, HeroConfig> allHeroConfigs;

    // 升级消耗配置
    private Dictionary<int, List<LevelUpConsumeConfig>> consumeConfigs;
    // 升星配置
    private Dictionary<int, List<StarUpConfig>> startUpConfigs;
    // 元分配置
    private Dictionary<int, YuanfenUnLock> break_config;
	
	/// <summary>
	/// The maximum break level is the number of yuanfen_unlock rows, which are loaded on demand.
	/// </summary>
	public int GetBreakMaxLv()
    {
        if (break_config == null)
        {
            InitBreakConfig();
        }
        return break_config.Count();
    }

    private void InitBreakConfig()
    {
        List<YuanfenUnLock> configs = YuanfenUnLock.QueryAll();
        if (configs == null)
        {
            // On a failed query break_config stays null, so later lookups by break level log an
            // error and return null.
            Debuger.LogError("SELECT * FROM yuanfen_unlock error.......");
            return;
        }

        break_config = new Dictionary<int, YuanfenUnLock>();
        foreach (YuanfenUnLock config in configs)
        {
            // Add throws on a duplicate CLevel.
            break_config.Add(config.CLevel, config);
        }
    }

    public void LoadAllHeroConfig()
    {
        // Loading happens only once; after openedHeroConfigs is set, every table is considered
        // loaded.
        if (openedHeroConfigs != null)
        {
            return;
        }

        string querystring = string.Format("SELECT * FROM hero");
        List<HeroConfig> configList = StaticDatabase.Instance.queryData<HeroConfig>(querystring);

        openedHeroConfigs = new Dictionary<int, HeroConfig>();
        allHeroConfigs = new Dictionary<int, HeroConfig>();
        foreach (var config in configList)
        {
            // Skill strings are resolved into SkillParsed before the config is cached, so cached
            // heroes already have it filled.
            HeroConfig.ParseHeroConfig(config);
            // Add throws on a duplicate hero ID; every row goes into allHeroConfigs, and only rows
            // with IsOpen > 0 also go into openedHeroConfigs.
            allHeroConfigs.Add(config.ID, config);
            if (config.IsOpen > 0)
            {
                openedHeroConfigs.Add(config.ID, config);
            }
        }

        // Groups consumption rows by QLevel, keeping the order the query returned them in.
        consumeConfigs = new Dictionary<int, List<LevelUpConsumeConfig>>();
        List<LevelUpConsumeConfig> bodiers = LevelUpConsumeConfig.GetBoeders();
        foreach(LevelUpConsumeConfig bodier in bodiers )
        {
            if(!consumeConfigs.ContainsKey(bodier.QLevel))
            {
                consumeConfigs.Add(bodier.QLevel,new List<LevelUpConsumeConfig>());
            }
            consumeConfigs[bodier.QLevel].Add(bodier);
        }

        // Groups star-up rows by QColor, in query order; QueryStarUpsByQColor and
        // HeroConfig.getNeedSoulNum read from this.
        startUpConfigs = new Dictionary<int, List<StarUpConfig>>();
        List<StarUpConfig> starups = StarUpConfig.QueryStarUps();
        foreach (StarUpConfig starup in starups )
        {
            if(!startUpConfigs.ContainsKey(starup.QColor))
            {
                startUpConfigs.Add(starup.QColor,new List<StarUpConfig>());
            }
            startUpConfigs[starup.QColor].Add(starup);
       }
        InitBreakConfig();
    }

    /// <summary>
    /// 通过突破等级从突破经验表读取等级上限
    /// </summary>
    /// <param name="breakLv"></param>
    /// <returns></returns>
    public YuanfenUnLock GetBreakLvUpConfigByBreakLv(int breakLv)
    {
        // This lookup does not load on demand: it returns null until LoadAllHeroConfig or
        // GetBreakMaxLv has filled break_config.
        if (break_config == null)
        {
            Debuger.LogError(LangManager.GetMsg(LangMsgType.lmtDataConfig,"config_117"));
            return null;
        }
        if (break_config.ContainsKey(breakLv))
        {
            return (YuanfenUnLock)break_config[breakLv];
        }
        else
        {
            Debuger.LogError(LangManager.GetMsg(LangMsgType.lmtDataConfig,"config_118") + breakLv);
            return null;
        }
    }

    /// <summary>
    /// 根据品阶获取消耗表的配置
    /// </summary>
    /// <param name="QLevel"></param>
    /// <returns></returns>
    public List<LevelUpConsumeConfig> GetLevelUpConsumeConfigByQLevel(int QLevel)
    {
        if (consumeConfigs == null)
        {
            LoadAllHeroConfig();
        }
        List<LevelUpConsumeConfig> result;
        // For a known level this returns the cached list itself, so any change the caller makes
        // alters the cache.
        bool isSuccess = consumeConfigs.TryGetValue(QLevel, out result);
        // An unknown quality level gives an empty list. The table is loaded on first use.
        if(result == null)
        {
            result = new List<LevelUpConsumeConfig>();
        }
        return result;
    }

    /// <summary>
    /// 根据品阶拿到升级星级消耗
    /// </summary>
    /// <param name="QColor"></param>
    /// <returns></returns>
    public List<StarUpConfig> QueryStarUpsByQColor(int QColor)
    {
        if (startUpConfigs == null)
        {
            LoadAllHeroConfig();
        }
        List<StarUpConfig> result;
        // As with the consumption table, a known QColor returns the shared cached list.
        bool isSuccess = startUpConfigs.TryGetValue(QColor, out result);
        // An unknown QColor gives an empty list; startUpConfigs is loaded on first use.
        if (result == null)
        {
            result = new List<StarUpConfig>();
        }
        return result;
    }

    public Dictionary<int, HeroConfig> GetOpenedHeroConfig()
    {
        if (openedHeroConfigs == null)
        {
            LoadAllHeroConfig();
        }
        return openedHeroConfigs;
    }

    public Dictionary<int, HeroConfig> GetAllHeroConfig()
    {
        if (allHeroConfigs == null)
        {
            LoadAllHeroConfig();
        }
        return allHeroConfigs;
    }

    /// <summary>
    /// 获取配置表中的武将，包含未开放的
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public HeroConfig QueryAllHeroById(int id)
    {
        // Includes heroes whose IsOpen is 0; QueryHeroById searches only the opened ones.
        Dictionary<int, HeroConfig> heroConfigs = GetAllHeroConfig();
        HeroConfig target;
        heroConfigs.TryGetValue(id, out target);
        return target;
    }
    
    /// <summary>
    /// 获取已开启的武将配置
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public HeroConfig QueryHeroById(int id)
    {
        Dictionary<int, HeroConfig> heroConfigs = GetOpenedHeroConfig();
        HeroConfig target;
        Boolean isSuccess = heroConfigs.TryGetValue(id, out target);
        return target;
    }

    /// <summary>
    /// 不走缓冲，直接在DB读取某ID的武将
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public HeroConfig QueryHeroFromDB(int id)
    {
        // Queries and parses the skills on every call, and neither reads nor fills the caches.
        string querystring = string.Format("SELECT * FROM hero where ID="+id);
        List<HeroConfig> configList = StaticDatabase.Instance.queryData<HeroConfig>(querystring);
        if (configList.Count > 0)
        {
            HeroConfig result = configList.First();
            HeroConfig.ParseHeroConfig(result);
            return result;
        }else
        {
            return null;
        }
        
    }


    public List<HeroConfig> QueryHeros()
    {
        Dictionary<int, HeroConfig> heroConfigs = GetOpenedHeroConfig();
        // Builds a new list on each call from the opened heroes only.
        return heroConfigs.Values.ToList();
    }

    public Image GetHeroTypeImage(int type)
	{
		// Type 1 and any type outside 1..6 both get this default icon name.
		string name = "ui_common_roudun";
		switch(type)
		{
		case 1:
			name = "ui_common_roudun";
			break;
		case 2:
			name = "ui_common_jinzhanshuchu";
			break;
		case 3:
			name = "ui_common_jinzhanfuzhu";
			break;
        case 4:
            name = "ui_common_yuanchengfuzhu";
            break;
        case 5:
            name = "ui_common_faxishuchu";
            break;
        case 6:
            name = "ui_common_wulishuchu";
            break;
		}
        return LoaderUtils.LoadImage("/common/",name);
	}
    
}
