/*
 * Holds one battle unit's setup and running state for the client: template, level, force,
 * formation index, properties, quality, loot and battle statistics. AddUnit links an XSangoUnit
 * and syncs HP in either direction. SetZoneUnit wraps a ZoneUnit in a U3DZoneUnit and hooks its
 * big-skill and statistics callbacks. Many getters fall back to stored fields or defaults while
 * these links are null. Each Exc method updates a flag and raises its delegate only on a change,
 * and SaveSyncData and FreshUnitStatistic copy HP and MP back into fields so they outlive Reset.
 */
using System;
using System.Collections.Generic;
using CommonUI_Unity3D.Impl;
using CommonUI.Display;
using com.GardeVan.Protocol;
using XSangoCommon.Plugin;
using XSangoCommon.Zone;
using CommonAI.Zone.Instance;
using CommonAI.ZoneClient;
using SLua;

public class XSanguoUnitDimic 
{
	/// <summary>
	/// When true, TemplateID reports AwakenTemID instead of templateID.
	/// </summary>
	public bool IsAwaken = false;
    public int AwakenTemID;
    /// <summary>
    /// 静态数据, 不要现实修改数据.
    /// </summary>
    public int templateID;
	public int level;
    /// <summary>
    /// 0 left player
    /// 1 right player
    /// 2 left support
    /// 3 right support
    /// 4 left monster
    /// 5 right monster
    /// </summary>
	public byte force;
    /// <summary>
    /// 1 ~ 24 index表示角色在阵法内位置
    /// </summary>
    public int index;
    /// <summary>
    /// 动态数据， 战斗中实时改变。
    /// </summary>
    public XSangoUnitProperties prop;
    private List<int> activeSkillList;
    [DoNotToLua]
    public event Action<int> OnBuffEnd;
    [DoNotToLua]
    public event Action OnClearAllEffect;

    private float modelScale;

    /// <summary>
    /// Prefers the zone unit's ID, then the XSangoUnit's ID, and returns -1 when neither is linked.
    /// </summary>
    public int ID
    {
        get
        {
            if (unit == null)
            {
                if (XUnit != null)
                {
                    return XUnit.ID;
                }
                return -1;
            }

            return unit.ID;
        }
    }

    public int TemplateID
    {
        get
        {
            if (IsAwaken)
            {
                return AwakenTemID;
            }
            return templateID;
        }
    }
    [DoNotToLua]
    public bool inSoloPos()
    {
       return  Util.inSoloPos(index);
    }
    [DoNotToLua]
    public List<int> ActiveSkillList
    {
        // Parsed from prop.LaunchSkillActive on the first read and cached. It stays null while
        // prop is null, and the setter replaces the cache.
        get
        {
            if (activeSkillList == null
                && prop != null)
            {
                activeSkillList = new List<int>();
                activeSkillList = StringUtils.ParseIntList(prop.LaunchSkillActive, false);
            }
            return activeSkillList;
        }
        set { activeSkillList = value; }
    }

    [DoNotToLua]
    public int GetIndexSkillID(int index)
    {
        if (index < ActiveSkillList.Count)
        {
            return ActiveSkillList[index];
        }
        
        return -1;
    }

    [DoNotToLua]
    public List<int> GetSkillIDQueue()
    {
        List<int> skillIDQueue = new List<int>();

        if (prop != null)
        {
            skillIDQueue = StringUtils.ParseIntList(prop.LaunchSkillQueue, true);
        }

        return skillIDQueue;
    }

    public float ModelScale
    {
        // A scale that is unset or zero or less reads as 1.
        get { return modelScale > 0 ? modelScale : 1; }
        set { modelScale = value; }
    }

    private bool isFormate = false;
    public bool IsFormate
    { 
        get { return isFormate; }
    }
    public XSangoUnit XUnit;

    public U3DZoneUnit unit;
    public bool isEnableFeature;
	[DoNotToLua]
    public void AddUnit(XSangoUnit unit, bool isAutoLaunchBigSkill, bool isEnableFeature)
    {
        if (unit == null)
        {
            Debuger.LogError("AddUnit error !");
        }

        isFormate = true;
        XUnit = unit;

        if (InitHP <= 0)
        {
            InitHP = XUnit.CurrentHP;
        }

        if (MaxHP > 0)
        {
            XUnit.set_max_hp(MaxHP);
            XUnit.set_current_hp(InitHP);
        }
        else
        {
            MaxHP = XUnit.MaxHP;
        }
        this.isEnableFeature = isEnableFeature;
        SetAutoLaunchSkill(isAutoLaunchBigSkill);
        SetEnableFeature(isEnableFeature);

        //处理加速战力的提升
        SetFormateOffsetSpeed();
    }
    [DoNotToLua]
    public void PreLoadHeadIcon()
    {
        try
        {
            if (Util.BattleMgr.isRunTimeBattle)
            {
                return;
            }

            if (string.IsNullOrEmpty(iconName))
            {
                if (monsterID > 0)
                {
                    HeroMonsterConfig monsterConfig = HeroMonsterConfig.QueryHeroMonsterByID(monsterID);
                    if (monsterConfig != null)
                    {
                        iconName = monsterConfig.Template.icon;
                    }
                }
                else
                {
                    HeroConfig heroConfig = GameConfigManager.Instance.heroConfig.QueryHeroById(templateID);
                    if (heroConfig != null)
                    {
                        iconName = heroConfig.icon;
                    }
                }
            }
            GetIconImage();
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    #region unit logic

    /// <summary>
    /// Last value read from the zone unit. It is returned unchanged once Reset clears the unit.
    /// </summary>
    private float mHPPercecent;
    [DoNotToLua]
    public float HPPercent
    {
        get
        {
            if (unit != null)
            {
                mHPPercecent = unit.HPPercent;
            }

            return mHPPercecent;
        }
    }
    private float mMPPercecent;
    [DoNotToLua]
    public float MPercent
    {
        get
        {
            if (unit != null)
            {
                mMPPercecent = unit.MPPercent;
            }
            return mMPPercecent;
        }
    }
    [DoNotToLua]
    public void AddMaxMP()
    {
        if (XUnit != null)
        {
            XUnit.AddMP(1000);
        }
    }

    [DoNotToLua]
    public bool IsInFeature
    {
        get
        {
            if (unit == null)
            {
                return false;
            }

            return unit.IsBigSkillInFeature;
        }
    }
    [DoNotToLua]
    private void SetEnableFeature(bool isEnable)
    {
        if (XUnit != null)
        {
            XUnit.SetBulletTimeEnable(isEnable);
        }
    }
	[DoNotToLua]
    public void SetAutoLaunchSkill(bool isAuto)
    {
        if (XUnit != null)
        {
            // A rescueIndex of 12 or more forces automatic launch, whatever the argument says.
            if (rescueIndex >= 12)
            {
                isAuto = true;
            }
            XUnit.SetAutoLaunchSkill(isAuto);
        }
    }

    private float formateSpeed;

    [DoNotToLua]
    public float FormateSpeed
    {
        get { return formateSpeed; }
        set
        {
            formateSpeed = value;
        }
    }
    [DoNotToLua]
    public void SetFormateOffsetSpeed()
    {
        if (XUnit != null && FormateSpeed > 0)
        {
            XUnit.speedFormateOffset = FormateSpeed - XUnit.MoveSpeedSEC;
        }
    }

    /// <summary>
    /// 怪物ID
    /// </summary>
    public int monsterID;

    public int rescueIndex;

    /// <summary>
    /// 是否单排
    /// </summary>
    public bool isSolo;
    [DoNotToLua]
    public bool isShowSoloIcon
    {
        get
        {
            // True only for solo units at index 3, 4 or 5.
            return isSolo && (index > 2 && index < 6);
        }
    }

    [DoNotToLua]
    public bool IsHasLoot
    {
        get
        {
            // A null or empty list is fetched again from the client battle on every read, so an
            // empty result keeps querying.
            if (lootList == null || lootList.Count <= 0)
            {
                lootList = Util.BattleMgr.clientBattle.GetLootList();
            }

            return lootList != null && lootList.Count > 0;
        }
    }

    [DoNotToLua]
    public List<ItemView> lootList = new List<ItemView>();

    /// <summary>
    /// Static, so these lists are shared by every instance.
    /// </summary>
    [DoNotToLua]
    public static List<ItemView> lootFirstMonstterList = new List<ItemView>();
    [DoNotToLua]
    public static List<ItemView> lootBossList = new List<ItemView>();

    [DoNotToLua]
    public bool isStageWin;

    [DoNotToLua]
    public bool isBattleWin;

    public int qualityColor;
    public int qualityPlus;
    public byte qualityBreakLevel;
    private string qualityColorName = string.Empty;
    private string qualityPlusName;
    private List<string> unitResName = new List<string>();

    public string iconName;
    public byte starCount;
    public int exp;
    public string name;

    [DoNotToLua]
    public int combateScore
    {
        get
        {
            if (prop != null)
            {
                return prop.combatValue;
            }

            return 0;
        }
    }

    #endregion

    #region 事件处理

    // 死亡时的处理
    [DoNotToLua]
    public delegate void OnDeadEvent();
    [DoNotToLua]
    public OnDeadEvent OnDead;

    [DoNotToLua]
    public bool isRealDead;
    [DoNotToLua]
    public void ExcOnDead()
    {
        // Records whether the death is final before notifying. It is final when the unit cannot be
        // reborn, which includes having no zone unit.
        isRealDead = !IsCanRebirth;
        if (OnDead != null)
        {
            OnDead();
        }
    }

    // 是否可正常出队的处理
    [DoNotToLua]
    public delegate void OnCanFormateEvent();
    [DoNotToLua]
    public OnCanFormateEvent OnCanFormate;

    private bool isCanFormate;
    [DoNotToLua]
    public bool IsCanFormate
    {
        // Both the control flag and the formation flag must be set.
        get { return isCanControl && isCanFormate; }
    }
    [DoNotToLua]
    public void ExcOnCanFormate(bool isCanFormate)
    {
        // Repeating the current value does not raise OnCanFormate.
        if (this.isCanFormate == isCanFormate)
        {
            return;
        }

        this.isCanFormate = isCanFormate;
        if (OnCanFormate != null)
        {
            OnCanFormate();
        }
    }

    // 是否可客户端手动释放大招的处理
    [DoNotToLua]
    public delegate void OnCanLaunchBigSkillEvent();
    [DoNotToLua]
    public OnCanLaunchBigSkillEvent OnCanLaunchBigSkill;

    [DoNotToLua]
    public bool isCanLaunchBigSkill;
    [DoNotToLua]
    public bool IsCanLaunchBigSkill
    {
        // IsActive is false without a zone unit, so evaluation stops before
        // unit.IsBigSkillCanLaunch is read.
        get { return isCanControl && IsActive && unit.IsBigSkillCanLaunch; }
    }
    [DoNotToLua]
    public void ExcOnCanLaunchBigSkill(bool isCanLaunchBigSkill)
    {
        if (this.isCanLaunchBigSkill == isCanLaunchBigSkill)
        {
            return;
        }

        this.isCanLaunchBigSkill = isCanLaunchBigSkill;
        if (OnCanLaunchBigSkill != null)
        {
            OnCanLaunchBigSkill();
        }
    }

    // 是否可操纵大招的处理
    [DoNotToLua]
    public delegate void OnCanControlChanggeEvent();
    [DoNotToLua]
    public OnCanControlChanggeEvent OnCanControlChangge;
    [DoNotToLua]
    public bool isCanControl;
    [DoNotToLua]
    public void ExcOnCanControlChanggeEvent(bool isCanControl)
    {
        if (this.isCanControl == isCanControl)
        {
            return;
        }

        this.isCanControl = isCanControl;
        if (OnCanControlChangge != null)
        {
            OnCanControlChangge();
        }
    }

    #endregion


    #region 战胜数据
    /// <summary>
    /// 初始血量
    /// </summary>
    public int InitHP;
    /// <summary>
    /// 血量上限
    /// </summary>
	public int MaxHP;
    /// <summary>
    /// boss 剩余血量多少时送宝箱
    /// </summary>
    [DoNotToLua]
    public int[] targetRemainPercent;
    /// <summary>
    ///  加血条件， 按100%..0%分 在100%~0%区间段中 包含的数组值，进行加血条件判断。
    /// </summary>
    public bool isBoss;

    [DoNotToLua]
    public int[] rewardCondition;

    /// <summary>
    /// 是否死亡， killed 事件
    /// </summary>
    [DoNotToLua]
    public bool isBossDead;

    [DoNotToLua]
    public void AddStageWinData()
    {
        if (XUnit != null)
        {
            XUnit.AddStageHP();
            XUnit.AddStageMP();
        }
    }

	[DoNotToLua]
    public void SaveSyncData()
    {
        //IsDead 判断是否为死亡.剩余血量复活也死亡
        prop.rebirthTimes = XUnit.GetVirtual().mMirrorProp.rebirthTimes;
        if (prop.rebirthTimes <= 0)
        {
            prop.rebirthTimeMS = 0;
        }
        InitHP = XUnit.CurrentHP;
        prop.HP = XUnit.CurrentHP;
        prop.MP = XUnit.CurrentMP;
    }

    [DoNotToLua]
    public bool IsMeetRewardCondition
    {
        get
        {
            // True when HP has crossed any threshold since InitHP. With MaxHP 1000, an InitHP of
            // 800 (80%) and a current HP of 450 (45%), threshold 50 matches because 80 > 50 and 45
            // <= 50; threshold 90 would not match. XUnit must be linked.
            if (isBoss && rewardCondition != null)
            {
                int initPrecent = GetPercent(InitHP);

                int currentPercent = GetPercent(XUnit.CurrentHP);

                foreach (var z in rewardCondition)
                {
                    if (initPrecent > z
                        && currentPercent <= z)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }

    [DoNotToLua]
    public bool IsContentBossPercent(int[] percentArray)
    {
        if (isBoss)
        {
            int initPrecent = GetPercent(InitHP);

            int currentPercent = GetPercent(XUnit.CurrentHP);

            foreach (var z in percentArray)
            {
                if (initPrecent > z && currentPercent <= z)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Percent of MaxHP truncated by integer division, so 999 of 1000 gives 99. Returns 0 when
    /// MaxHP is not set.
    /// </summary>
    private int GetPercent(int hp)
    {
        if (MaxHP <= 0)
        {
            return 0;
        }

        return 100 * hp / MaxHP;
    }

    [DoNotToLua]
    public bool IsDead
    {
        // && binds tighter than ||, so the unit is dead when it is in formation with HP at or
        // below 0, or when it is a boss flagged dead, even outside formation.
        get { return isFormate && RemainHP <= 0 || (isBoss && isBossDead); }
    }

    private int remainHP;
    public int RemainHP
    {
        // Live HP while XUnit is linked; otherwise the value last saved by FreshUnitStatistic.
        get
        {
            if (XUnit != null)
            {
                return XUnit.CurrentHP;
            }

            return remainHP;
        }
    }

    private int remainMP;
    public int RemainMP()
    {
        if (XUnit != null)
        {
            return XUnit.CurrentMP;
        }

        return remainMP;
    }

    [DoNotToLua]
    public void FreshUnitStatistic()
    {
        if (isHasXSGUnit)
        {
            remainHP = XUnit.CurrentHP;
            remainMP = XUnit.CurrentMP;
            // The 1.0f factor makes this a float division, so 250 of 1000 gives 0.25.
            remainPercent = 1.0f * XUnit.CurrentHP / MaxHP;
            XUnit.SendStatisticEvent();
        }
    }

    /// <summary>
    /// 每段伤害
    /// </summary>
    public long selfDamage;
    public long enemyDamage;
    public long generateHealing;
    public long receiveHealing;
    public int killUnitCount;
    /// <summary>
    /// 剩余血量百分比
    /// </summary>
    public float remainPercent;

    #endregion

    #region 辅助

    public bool isEnterAddBuff; // 是否进入战斗
    [DoNotToLua]
    public bool isValidateTemplateID
    {
        get
        {
            // Clone() is called only when the lookup finds a template, so a missing template
            // reaches the log.
            var template = Util.BattleMgr.TemplatesMgr.getUnit(templateID);
            // Returns false as well when the clone is not a UnitInfo.
            var unit = template != null ? template.Clone() as global::CommonAI.Zone.UnitInfo : null;
            if (unit == null)
            {
                Debuger.LogError("can't find unit by templateID = " + this.templateID);
                return false;
            }

            return true;
        }
    }

    [DoNotToLua]
    public void SetZoneUnit(ZoneUnit zoneUnit)
    {
        // Each call builds a new wrapper, replacing the previous one. The callbacks are hooked
        // before the Lua OnUnitEnter call, which runs only when isEnterAddBuff is set and XUnit is
        // linked.
        unit = new U3DZoneUnit(zoneUnit, prop, XUnit);
        unit.OnBigSkillLaunchChange = OnBigSkillLaunchChange;
        unit.OnStatistic = OnStatistic;
        if (isEnterAddBuff && XUnit != null)
        {
            LuaState clientBattle = XSGLuaManager.GetInstance().Load("ClientBattle");
            if (clientBattle != null)
            {
                LuaFunction f = clientBattle.GetFunction("OnUnitEnter");
                f.Call(this);
            }
        }
    }

    /// <summary>
    /// Raises OnCanLaunchBigSkill directly, without the change check in ExcOnCanLaunchBigSkill.
    /// </summary>
    private void OnBigSkillLaunchChange()
    {
        if (OnCanLaunchBigSkill != null)
        {
            OnCanLaunchBigSkill();
        }
    }

    /// <summary>
    /// Overwrites the stored totals with the event's values.
    /// </summary>
    private void OnStatistic(XSGStatisticEvent statistic)
    {
        selfDamage = statistic.selfDamage;
        enemyDamage = statistic.enemyDamage;
        generateHealing = statistic.generateHealing;
        receiveHealing = statistic.receiveHealing;
        killUnitCount = statistic.killUnitCount;
    }

    [DoNotToLua]
    public bool IsCanRebirth
    {
        get
        {
            if (unit == null)
            {
                return false;
            }

            return unit.IsCanRebirth;
        }
    }
    [DoNotToLua]
    public bool IsActive
    {
        get
        {
            if (unit == null)
            {
                return false;
            }

            return unit.zoneUnit.IsActive;
        }
    }
    [DoNotToLua]
    public string QualityColorName
    {
        get
        {
            if (string.IsNullOrEmpty(qualityColorName))
            {
                qualityColorName = GameConfigManager.Instance.qualityMapConfig.GetQualityColorName(qualityColor);
            }

            return qualityColorName;
        }
    }
    [DoNotToLua]
    public string QualityPlusName
    {
        get
        {
            // The name is cached after the first lookup and is not rebuilt if the quality fields
            // change later.
            if (string.IsNullOrEmpty(qualityPlusName))
            {
                qualityPlusName = GameConfigManager.Instance.qualityMapConfig.GetQualityPlusName(qualityColor, qualityPlus, qualityBreakLevel);
            }

            return qualityPlusName;
        }
    }
    private UnityImage iconImage = null;
    [DoNotToLua]
    public UnityImage IconImage
    {
        get
        {
            // Reloads when nothing is cached or when the cached image has lost its texture.
            if (iconImage == null || iconImage.Texture == null)
            {
                iconImage = LoaderUtils.LoadImage("/icons/spicon/", iconName) as UnityImage;
            }
            return iconImage;
        }
    }
    [DoNotToLua]
    private Image GetIconImage()
    {
        return IconImage;
    }

    public float SkillInterval
    {
        get
        {
            if (unit == null)
            {
                // Returns 2000 when no zone unit is linked.
                return 2000;
            }

            return (unit.zoneUnit.Info.Properties as XSangoUnitProperties).LaunchSkillInterval;
        }
    }

    private bool isHasXSGUnit
    {
        get { return XUnit != null; }
    }

    /// <summary>
    /// Drops both links, after which the getters fall back to stored fields.
    /// </summary>
    public void Reset()
    {
        XUnit = null;
        unit = null;
    }

    [DoNotToLua]
    public void ExcBuffEnd(int buffID)
    {
        if (OnBuffEnd != null)
        {
            OnBuffEnd(buffID);
        }
    }

    [DoNotToLua]
    public void ExcClearAllEffect()
    {
        if (OnClearAllEffect != null)
        {
            OnClearAllEffect();
        }
    }
    [DoNotToLua]
    public XSGFormationUnitInfo GetFormationUnitInfo()
    {
        // Copies the formation fields, but writes a fixed qualityBreakLevel of 1 and an exp of 0.
        // activeSkillList is passed by reference and is null if it was never read or set.
        var unitInfo = new XSGFormationUnitInfo();
        unitInfo.templateID = templateID;
        unitInfo.index = index;
        unitInfo.qualityColor = qualityColor;
        unitInfo.qualityPlus = qualityPlus;
        unitInfo.qualityBreakLevel = 1;
        unitInfo.iconName = iconName;
        unitInfo.starCount = starCount;
        unitInfo.exp = 0;
        unitInfo.level = (short)level;
        unitInfo.isSolo = isSolo;
        unitInfo.activeSkillList = activeSkillList;
        return unitInfo;
    }
    public bool IsScudRescue
    {
        get
        {
            // True only when StringExtensions.IsNotNull(XUnit) is false, the unit is not in
            // formation and prop.ExtraData1 equals 1. prop must be set whenever the first two
            // checks pass.
            if (StringExtensions.IsNotNull(XUnit)
                || isFormate
                || prop.ExtraData1 != 1)
            {
                return false;
            }

            return true;
        }
    }

    #endregion
}
