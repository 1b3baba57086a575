using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using SLua;
using UnityEngine;

/// <summary>
/// The player's role as the client keeps it (GameDataManager.Instance.roleData): the server's
/// RoleView, the heroes built from it, the items by id, the skill-point state, and what follows
/// from them and the config tables (rank, level limits, opened modules). The role servant's pushes
/// (rolePropertyChange, strPropertyChange, heroChange) update it and raise its events: the C#
/// ones first, then the Lua ones.
/// </summary>
public class RoleData
{
    public delegate void DelegatePropertyChange();
    public delegate void DelegateHeroChange();
    public delegate void DelegateCurrentHeroChange(HeroView view);
    public delegate void DelegateHeroAdd();
    public delegate void DelegateRankList(LoadingRankList list);

    public DelegatePropertyChange OnNameChange;
    public DelegatePropertyChange OnRmbyChange;
    public DelegatePropertyChange OnGoldChange;
    public DelegatePropertyChange OnExpChange;
    public DelegatePropertyChange OnRoleLevelChange;
    public DelegatePropertyChange OnRoleVIPChange;
    public DelegatePropertyChange OnRoleRankChange;
    public DelegatePropertyChange OnRoleFirstCharge;
    public DelegateHeroChange OnHeroChange;
    /// <summary>Raised with a hero's new view before OnHeroChange and OnCurrentHeroChange.</summary>
    public DelegateCurrentHeroChange OnCurrentHeroChangeFront;
    public DelegateCurrentHeroChange OnCurrentHeroChange;
    /// <summary>Raised when the equipment a hero wears has changed.</summary>
    public DelegateCurrentHeroChange OnEquipeChange;
    public DelegateHeroAdd OnHeroAdd;
    /// <summary>Raised after any change of the hero list, a new hero included.</summary>
    public DelegateHeroChange eventHeroChange;
    /// <summary>Shows the loading screen's ranking when the server sends it.</summary>
    public DelegateRankList showRankList;

    /// <summary>Lua listeners of a role property: (code, value); LuaOnRoleChangeFirst runs before the C# events.</summary>
    public LuaEvent LuaOnRoleChange = new LuaEvent();
    public LuaEvent LuaOnRoleChangeFirst = new LuaEvent();
    /// <summary>Lua listeners of the extend data: (extendData).</summary>
    public LuaEvent LuaOnExtendChange = new LuaEvent();
    /// <summary>Lua listeners of a hero: (HeroView).</summary>
    public LuaEvent LuaOnHeroChange = new LuaEvent();

    public RoleView roleView;
    /// <summary>The role's extend data, the Lua table the server sends as text.</summary>
    public LuaTable extendData;
    /// <summary>Whether the hero screens show the atlas of all heroes rather than the owned ones.</summary>
    public bool isAtlas;
    public List<HeroData> heroList;
    public Dictionary<string, HeroData> heroIndexMap = new Dictionary<string, HeroData>();
    public Dictionary<string, ItemView> items = new Dictionary<string, ItemView>();
    /// <summary>Hero changes the server pushed before the hero list was built; LoadAllConfig applies them.</summary>
    public List<HeroView> pendingHeroChange = new List<HeroView>();
    public HeroSkillPointConfig skillPointConfig;
    public HeroSkillData skillData;

    private System.Random random = new System.Random();

    private static RoleConfigManager RoleConfig
    {
        get { return GameConfigManager.Instance.roleConfig; }
    }

    /// <summary>
    /// Loads the config tables the role needs and builds the heroes and items from roleView.
    /// </summary>
    public void LoadAllConfig()
    {
        RoleConfig.LoadRoleLvConfigs();
        RoleConfig.LoadLevelOpenConfig();
        RoleConfig.LoadRanks();
        RoleConfig.LoadStarupConfig();
        RoleConfig.LoadHeroExp();
        RoleConfig.LoadHeroVoiceConfig();
        RoleConfig.loadRoleHeadConfig(roleView.sex);
        RoleConfig.loadRoleHeadFrameConfig();

        items.Clear();
        if (roleView.items != null)
        {
            foreach (ItemView item in roleView.items)
            {
                if (item != null)
                    items[item.id] = item;
            }
        }

        heroList = new List<HeroData>();
        heroIndexMap.Clear();
        if (roleView.heroList != null)
        {
            foreach (HeroView view in roleView.heroList)
                AddHero(view);
        }
        List<HeroView> pending = pendingHeroChange;
        pendingHeroChange = new List<HeroView>();
        foreach (HeroView view in pending)
            heroChange(view);
    }

    HeroData AddHero(HeroView view)
    {
        HeroData hero = new HeroData();
        hero.heroView = view;
        hero.heroSkillLevels = IceConvertHelper.ConvertIntIntPairs(view.skills);
        hero.heroConfig = GameConfigManager.Instance.heroConfig.QueryHeroById(view.templateId);
        heroList.Add(hero);
        heroIndexMap[view.id] = hero;
        return hero;
    }

    public List<HeroData> GetHeroList()
    {
        return heroList;
    }

    public HeroData GetHeroByID(string id)
    {
        HeroData hero;
        if (id != null && heroIndexMap.TryGetValue(id, out hero))
            return hero;
        return null;
    }

    public HeroData GetHeroByTemplateId(int templateId)
    {
        if (heroList == null)
            return null;
        return heroList.Find(h => h.heroView.templateId == templateId);
    }

    /// <summary>Heroes that may be put into a formation: all but those attending another hero.</summary>
    public List<HeroData> GetFormatableHeros()
    {
        return heroList.FindAll(h => h.heroView.state != HeroState.Attendant);
    }

    /// <summary>Heroes doing nothing: not in the formation, not supporting, not attending.</summary>
    public List<HeroData> getFreeHeroList()
    {
        return heroList.FindAll(h => h.heroView.state == HeroState.Default);
    }

    public List<HeroData> getFormationHeroList()
    {
        return heroList.FindAll(h => h.heroView.state == HeroState.InTheFormation);
    }

    public HeroData RandomHero()
    {
        return RandomOf(heroList);
    }

    public HeroData RandomHeroInFormation()
    {
        return RandomOf(getFormationHeroList());
    }

    HeroData RandomOf(List<HeroData> heroes)
    {
        if (heroes == null || heroes.Count == 0)
            return null;
        return heroes[random.Next(heroes.Count)];
    }

    /// <summary>Whether a hero's awakening is under way.</summary>
    public bool HasHeroIsWaking()
    {
        return heroList.Exists(h => h.heroView.awakenState == Constants.CONST_AWAKESTATE_ING);
    }

    /// <summary>The level table's row for a role level; null for a level it lacks.</summary>
    public RoleLevelUpConfig GetRoleLevelUpConfig(int level)
    {
        RoleLevelUpConfig config;
        RoleConfig.LoadRoleLvConfigs().TryGetValue(level, out config);
        return config;
    }

    /// <summary>Experience the role needs for its next level.</summary>
    public int GetLevelupNeedExp()
    {
        RoleLevelUpConfig config = GetRoleLevelUpConfig(roleView.level);
        return config != null ? config.RoleExp : roleView.levelupExp;
    }

    /// <summary>Highest level a hero may reach at the role's level.</summary>
    public int GetMaxHeroLevel()
    {
        RoleLevelUpConfig config = GetRoleLevelUpConfig(roleView.level);
        return config != null ? config.HerolvMax : 0;
    }

    /// <summary>Below AutoMaxLvl the role levels up by itself; from there on the player does it.</summary>
    public bool IsAutoLevelUp()
    {
        return roleView.level < RoleConfig.levelOpenConfig.AutoMaxLvl;
    }

    RankConfig Rank
    {
        get
        {
            RankConfig rank;
            RoleConfig.LoadRanks().TryGetValue(roleView.rank, out rank);
            return rank;
        }
    }

    public string getRankName()
    {
        RankConfig rank = Rank;
        return rank != null ? rank.Name : string.Empty;
    }

    public string getRankIcon()
    {
        RankConfig rank = Rank;
        return rank != null ? rank.Icon : null;
    }

    /// <summary>The rank's salary: the amount of its first salary item.</summary>
    public int getRankMoney()
    {
        RankConfig rank = Rank;
        return rank != null ? rank.Salary : 0;
    }

    public DropItemInfo getRankSalaryItem()
    {
        RankConfig rank = Rank;
        return rank != null ? SalaryItem(rank.ItemID, rank.Salary) : null;
    }

    public DropItemInfo getRankSalaryItem2()
    {
        RankConfig rank = Rank;
        return rank != null ? SalaryItem(rank.ItemID2, rank.Salary2) : null;
    }

    static DropItemInfo SalaryItem(string itemId, int num)
    {
        if (string.IsNullOrEmpty(itemId))
            return null;
        DropItemInfo info = GameConfigManager.Instance.pveConfig.GetDropItemInfo(itemId);
        if (info != null)
            info.num = num;
        return info;
    }

    /// <summary>The module a screen belongs to, or null when the screen is not a module.</summary>
    public ModuleConfig GetModuleConfigByStateName(string stateName)
    {
        foreach (ModuleConfig config in RoleConfig.ModuleConfig.Values)
        {
            if (config.stateName == stateName)
                return config;
        }
        return null;
    }

    /// <summary>Modules that open on the way from role level fromLevel to toLevel.</summary>
    public List<ModuleConfig> GetOpenedModules(int fromLevel, int toLevel)
    {
        List<ModuleConfig> opened = new List<ModuleConfig>();
        foreach (ModuleConfig config in RoleConfig.ModuleConfig.Values)
        {
            if (config.isOpen != 0 && config.needLevel > fromLevel && config.needLevel <= toLevel)
                opened.Add(config);
        }
        return opened;
    }

    public void Rename(string name)
    {
        roleView.name = name;
        if (OnNameChange != null)
            OnNameChange();
    }

    public void showRenameUI()
    {
        GameDataManager.Instance.showRename = false;
        new PlayerRenameUI().Show();
    }

    public void SetActivityReaded(ActivityAnnounceView activity)
    {
        if (roleView.activities == null)
            return;
        foreach (ActivityAnnounceView a in roleView.activities)
        {
            if (a.id == activity.id)
                a.read = activity.read;
        }
    }

    public void rankList(LoadingRankList list)
    {
        if (showRankList != null)
            showRankList(list);
    }

    public void InitSkillData(HeroSkillPointView view)
    {
        skillData = new HeroSkillData();
        skillData.InitSkillPoint = view.heroSkillPoint;
        skillData.SkillPoint = view.heroSkillPoint;
        skillData.LeftTimeSecs = view.skillPointRemainSecond;
        skillData.LeftTimeSecsNow = view.skillPointRemainSecond;
        skillData.AlreadyBuyCount = view.buyTime;
        skillData.LastRefreshTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Brings the skill points up to now: one point comes back each time the wait runs out, the
    /// first wait being what was left, each next one skillPointConfig.cdSeconds, up to maxPoint.
    /// </summary>
    public void RefreshSkillData()
    {
        if (skillData == null || skillPointConfig == null)
            return;
        float now = Time.realtimeSinceStartup;
        float elapsed = now - skillData.LastRefreshTime;
        float left = skillData.LeftTimeSecs;
        int points = skillData.SkillPoint;
        while (points < skillPointConfig.maxPoint && elapsed >= left)
        {
            elapsed -= left;
            points++;
            left = skillPointConfig.cdSeconds;
            if (left <= 0)
                points = skillPointConfig.maxPoint;
        }
        left = points < skillPointConfig.maxPoint ? left - elapsed : 0;
        skillData.SkillPoint = points;
        skillData.LeftTimeSecs = left;
        skillData.LeftTimeSecsNow = (int)Math.Ceiling(left);
        skillData.LastRefreshTime = now;
    }

    /// <summary>
    /// A numeric role property changed (codes as in Constants.V_*).
    /// </summary>
    public void rolePropertyChange(Property property)
    {
        int value = property.value;
        LuaOnRoleChangeFirst.Invoke(property.code, value);
        DelegatePropertyChange changed = null;
        if (property.code == Constants.V_ITEM_RMBY)
        {
            roleView.yuanbao = value;
            changed = OnRmbyChange;
        }
        else if (property.code == Constants.V_ITEM_GOLD)
        {
            roleView.jinbi = value;
            changed = OnGoldChange;
        }
        else if (property.code == Constants.V_ITEM_EXP)
        {
            roleView.exp = value;
            changed = OnExpChange;
        }
        else if (property.code == Constants.V_LEVEL)
        {
            roleView.level = (short)value;
            changed = OnRoleLevelChange;
        }
        else if (property.code == Constants.V_VIP)
        {
            roleView.vip = value;
            changed = OnRoleVIPChange;
        }
        else if (property.code == Constants.V_VIP_EXP)
            roleView.topupYuanbao = value;
        else if (property.code == Constants.V_VIT)
            roleView.vit = value;
        else if (property.code == Constants.V_VITNUM)
            roleView.vitNum = value;
        else if (property.code == Constants.V_RANK_ID)
        {
            roleView.rank = (short)value;
            changed = OnRoleRankChange;
        }
        else if (property.code == Constants.V_FACTION)
            roleView.hasFaction = value != 0;
        else if (property.code == Constants.V_FIRST_CHARGE)
        {
            roleView.hasFirstCharge = value != 0;
            changed = OnRoleFirstCharge;
        }
        else if (property.code == Constants.V_FIGHT)
            roleView.compositeCombat = value;
        if (changed != null)
            changed();
        LuaOnRoleChange.Invoke(property.code, value);
    }

    /// <summary>
    /// A text role property changed: the name, the head image, or the extend data (as Lua text).
    /// </summary>
    public void strPropertyChange(string key, string value)
    {
        if (key == "name")
        {
            Rename(value);
        }
        else if (key == Constants.V_HEAD_IMAGE)
        {
            roleView.headImg = value;
        }
        else if (key == "extend")
        {
            roleView.extend = value;
            extendData = XSanguoLuaEngine.Lua.doString("DataManager.extendData= " + value + ";return DataManager.extendData") as LuaTable;
            LuaOnExtendChange.Invoke(extendData);
        }
        LuaOnRoleChange.Invoke(key, value);
    }

    /// <summary>
    /// The server sent a hero's new view; a hero the role did not have yet is added.
    /// </summary>
    public void heroChange(HeroView view)
    {
        if (heroList == null)
        {
            pendingHeroChange.Add(view);
            return;
        }
        HeroData hero = GetHeroByID(view.id);
        if (hero == null)
        {
            heroAdd(view);
            return;
        }
        bool equipChanged = !SameEquips(hero.heroView.equips, view.equips);
        hero.heroView = view;
        hero.heroSkillLevels = IceConvertHelper.ConvertIntIntPairs(view.skills);
        if (OnCurrentHeroChangeFront != null)
            OnCurrentHeroChangeFront(view);
        if (OnHeroChange != null)
            OnHeroChange();
        if (OnCurrentHeroChange != null)
            OnCurrentHeroChange(view);
        if (equipChanged && OnEquipeChange != null)
            OnEquipeChange(view);
        if (eventHeroChange != null)
            eventHeroChange();
        LuaOnHeroChange.Invoke(view);
    }

    public void heroAdd(HeroView view)
    {
        if (heroList == null)
        {
            pendingHeroChange.Add(view);
            return;
        }
        AddHero(view);
        if (OnHeroAdd != null)
            OnHeroAdd();
        if (eventHeroChange != null)
            eventHeroChange();
        LuaOnHeroChange.Invoke(view);
    }

    static bool SameEquips(string[] a, string[] b)
    {
        if (a == null || b == null)
            return a == b;
        if (a.Length != b.Length)
            return false;
        for (int i = 0; i < a.Length; i++)
        {
            if (a[i] != b[i])
                return false;
        }
        return true;
    }
}
