/*
 * Holds role-related tables loaded from the static database: modules, ranks, star-up values, role
 * levels, level-open data, head and head-frame images, hero voice lines and hero experience. Most
 * loaders cache their result in a public field and return early once it is non-null, so later
 * calls never query again. The head, head-frame and hero-experience loaders rebuild their data on
 * every call. The head loaders also merge extra entries from Lua tables in the role's extendData,
 * and GetHeroSoul depends on LoadStarupConfig having run first.
 */
using System.Linq;
using SLua;
using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using CommonUI;

/// <summary>
/// One RoleLevelUpConfig row, stored under its RoleLv by LoadRoleLvConfigs.
/// </summary>
public class RoleLevelUpConfig
{
    public RoleLevelUpConfig()
    {
    }

    public int RoleLv { get; set; }
    public int RoleExp { get; set; }
    public int HerolvMax { get; set; }
    public int StrengMax { get; set; }
    public int PhyMax { get; set; }
    public int GetExp { get; set; }
    public string ID { get; set; }
    public int Med1Max { get; set; }
    public int Med1Rec { get; set; }
}

public class RoleHeadConfig
{
    public RoleHeadConfig()
    {
    }

    public string ID { get; set; }
    public string Headicon { get; set; }
    public string Depict { get; set; }
    public string BornGet { get; set; }
}

public class RoleHeadFrameConfig
{
    public RoleHeadFrameConfig()
    {
    }

    public string ID { get; set; }
    public string HeadBorder { get; set; }
    public string Depict { get; set; }
}

public class HeroExpConfig
{
    public HeroExpConfig()
    {

    }

    public int HeroLv { get; set; }

    public int HeroExp { get; set; }

    public int GetExp { get; set; }
}

public class RoleConfigManager
{
    public Dictionary<System.Int32, HeroVoiceLinesConfig> heroVoiceLinesDicConfig;
    private Dictionary<System.String, ModuleConfig> moduleConfig;

    /// <summary>
    /// Loads the gongneng table on first access and caches it keyed by ID. A null query result
    /// still leaves an empty dictionary cached, so the table is not queried again.
    /// </summary>
    public Dictionary<System.String, ModuleConfig> ModuleConfig
    {
        get
        {
            if (this.moduleConfig != null)
                return this.moduleConfig;

            this.moduleConfig = new Dictionary<System.String, ModuleConfig>();

            string sql = "SELECT * FROM gongneng";
            List<ModuleConfig> list = StaticDatabase.Instance.queryData<ModuleConfig>(sql);
            if (list != null)
                foreach (ModuleConfig config in list)
                {
                    this.moduleConfig[config.ID] = config;
                }

            return this.moduleConfig;
        }
    }

    public Dictionary<System.Int32, RankConfig> rankConfig;

    /// <summary>
    /// Builds RankConfig entries from MonthBattleLevelConfig rows, keyed by Lv. LevelStart,
    /// LevelEnd, HegemonyStart and HegemonyEnd are left at 0. Later calls return the cached
    /// dictionary.
    /// </summary>
    public Dictionary<System.Int32, RankConfig> LoadRanks()
    {
        if (this.rankConfig != null)
            return this.rankConfig;

        string sql = "SELECT * FROM MonthBattleLevelConfig";
        List<MonthBattleLevelConfig> list = StaticDatabase.Instance.queryData<MonthBattleLevelConfig>(sql);
        this.rankConfig = new Dictionary<System.Int32, RankConfig>();
        if (list != null)
        {
            foreach (MonthBattleLevelConfig config in list)
            {
                RankConfig rankc = new RankConfig();
                rankc.ID = config.Lv;
                rankc.Name = config.Name;
                rankc.ItemID = config.ItemID1;
                rankc.Salary = config.Salary1;
                rankc.ItemID2 = config.ItemID2;
                rankc.Salary2 = config.Salary2;
                // One extra WelfareConfig query per rank supplies the Icon; when no row matches,
                // Icon stays null.
                string wsql = string.Format("select * from WelfareConfig where Lv = {0}", rankc.ID);
                List<MonthBattleLevelConfig> wLevelUpConfigs = StaticDatabase.Instance.queryData<MonthBattleLevelConfig>(wsql);
                if (null != wLevelUpConfigs && wLevelUpConfigs.Count > 0)
                {
                    rankc.Icon = wLevelUpConfigs[0].Icon;
                }
                // Rows sharing a Lv overwrite earlier ones.
                this.rankConfig[rankc.ID] = rankc;
            }
        }
        return this.rankConfig;
    }

    public LevelOpenConfig levelOpenConfig;

    public List<StarUpConfig> starupConfig;

    public void LoadStarupConfig()
    {
        if (this.starupConfig != null)
            return;

        // ToList materialises the star-up rows into a list once, so GetHeroSoul can scan it on
        // every call.
        this.starupConfig = StarUpConfig.QueryStarUps().ToList();
    }

    /// <summary>
    /// Returns the StarUp value of the first entry whose Star equals the hero template's Star.
    /// Returns 0 when the hero is unknown or no entry matches, and starupConfig must already have
    /// been loaded by LoadStarupConfig.
    /// </summary>
    public int GetHeroSoul(int heroTemplateId)
    {
        HeroConfig heroData = GameConfigManager.Instance.heroConfig.QueryHeroById(heroTemplateId);
        if (heroData != null)
        {
            int starLevel = heroData.Star;

            foreach (StarUpConfig item in starupConfig)
            {
                if (starLevel == item.Star)
                {
                    return item.StarUp;
                }
            }
        }
        return 0;
    }

    public Dictionary<System.Int32, RoleLevelUpConfig> levelupConfig;

    public Dictionary<System.Int32, RoleLevelUpConfig> LoadRoleLvConfigs()
    {
        if (this.levelupConfig != null)
            return this.levelupConfig;

        string sql = "SELECT * FROM RoleLevelUpConfig";
        List<RoleLevelUpConfig> LevelUpConfigs = StaticDatabase.Instance.queryData<RoleLevelUpConfig>(sql);
        this.levelupConfig = new Dictionary<System.Int32, RoleLevelUpConfig>();
        if (null != LevelUpConfigs && LevelUpConfigs.Count > 0)
        {
            foreach (RoleLevelUpConfig item in LevelUpConfigs)
            {
                this.levelupConfig[item.RoleLv] = item;
            }
        }
        return this.levelupConfig;
    }

    public void LoadLevelOpenConfig()
    {
        if (this.levelOpenConfig != null)
            return;

        string sql = "SELECT * FROM LevelOpenDay";
        List<LevelOpenConfig> list = StaticDatabase.Instance.queryData<LevelOpenConfig>(sql);
        // Keeps only the first LevelOpenDay row, so the query must return at least one row.
        this.levelOpenConfig = list[0];
    }

    public List<RoleHeadConfig> roleHeadConfig;

    public List<RoleHeadFrameConfig> roleHeadFrameConfig;

    public List<System.String> roleExtHeadConfig;

    public List<System.String> roleExtHeadFrameConfig;

    /// <summary>
    /// Not cached: every call queries head_img again for the given sex and rebuilds the extra-head
    /// list.
    /// </summary>
    public void loadRoleHeadConfig(int sex)
    {
        string sql = "SELECT * FROM head_img WHERE `sex` = " + sex;
        roleHeadConfig = StaticDatabase.Instance.queryData<RoleHeadConfig>(sql);

        roleExtHeadConfig = new System.Collections.Generic.List<System.String>();

        LuaTable extraHeadTable = GameDataManager.Instance.roleData.extendData["extraHeadImage"] as LuaTable;
        if (extraHeadTable != null)
        {
            // Lua tables are 1-based, so indices run from 1 to length inclusive; each entry is
            // stored as its string form.
            for (int i = 1; i <= extraHeadTable.length; i++)
            {
                roleExtHeadConfig.Add(extraHeadTable[i].ToString());
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as loadRoleHeadConfig without the sex filter, reading
    /// extraHeadBorder instead.
    /// </summary>
    public void loadRoleHeadFrameConfig()
    {
        string sql = "SELECT * FROM headframe_img";
        roleHeadFrameConfig = StaticDatabase.Instance.queryData<RoleHeadFrameConfig>(sql);

        roleExtHeadFrameConfig = new System.Collections.Generic.List<System.String>();
        LuaTable extraHeadFrameTable = GameDataManager.Instance.roleData.extendData["extraHeadBorder"] as LuaTable;
        if (extraHeadFrameTable != null)
        {
            for (int i = 1; i <= extraHeadFrameTable.length; i++)
            {
                roleExtHeadFrameConfig.Add(extraHeadFrameTable[i].ToString());
            }
        }
    }

    public Dictionary<int, HeroVoiceLinesConfig> LoadHeroVoiceConfig()
    {
        if (heroVoiceLinesDicConfig != null)
            return heroVoiceLinesDicConfig;

        // The dictionary is created before the query, so a null or empty result is still cached
        // and never retried.
        heroVoiceLinesDicConfig = new Dictionary<int, HeroVoiceLinesConfig>();

        string sql = "SELECT * FROM diingogue";
        List<HeroVoiceLinesConfig> list = StaticDatabase.Instance.queryData<HeroVoiceLinesConfig>(sql);
        if (list != null)
            foreach (HeroVoiceLinesConfig config in list)
            {
                heroVoiceLinesDicConfig[config.ID] = config;
            }

        return heroVoiceLinesDicConfig;
    }

    public Dictionary<int, HeroExpConfig> HeroLvUpExpMap;

    /// <summary>
    /// Rebuilds the map on every call; Add throws ArgumentException if two rows share a HeroLv.
    /// </summary>
    public void LoadHeroExp()
    {
        HeroLvUpExpMap = new Dictionary<int, HeroExpConfig>();

        string sql = "SELECT * FROM heroExp";
        List<HeroExpConfig> list = StaticDatabase.Instance.queryData<HeroExpConfig>(sql);
        foreach (HeroExpConfig he in list)
        {
            HeroLvUpExpMap.Add(he.HeroLv, he);
        }
    }

    /// <summary>
    /// Returns the Addr of the first ActiveCode row for the channel, or null when none exists.
    /// </summary>
    public string GetActiveAddr(int channel)
    {
        string sql = "select * from ActiveCode where Channel = " + channel;
        List<ActiveCodeConfig> list = StaticDatabase.Instance.queryData<ActiveCodeConfig>(sql);
        if (list != null && list.Count > 0)
        {
            return list.First().Addr;
        }
        return null;
    }
}
