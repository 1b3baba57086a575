/*
 * Wraps one hero's server state (heroView) and its static config (heroConfig) so the client can
 * ask about it: awakening, soul cost for the next star, stats, which skills are open, related
 * equipment and heroes, and the hero's battle unit properties. getXSangoHeroProp ties most of this
 * together: it builds the active skill string, derives rebirth count and skill queue from it, adds
 * per-skill info, then copies every stat code into the unit. Most members read heroView,
 * heroConfig or heroSkillLevels without null checks, so these need assigning first. The two
 * relation lists are built on first request and then reused until set back to null. HeroSkillData
 * keeps a hero's extra skill point counters and refresh timing.
 */
using System;
using System.Collections.Generic;
using CommonAI.Zone;
using XSangoCommon.Plugin;
using com.GardeVan.Protocol;

//武将信息类
public class HeroData {
	private static Dictionary<string, int> afv;

	public com.GardeVan.Protocol.HeroView heroView{get;set;}

	public HeroConfig heroConfig;
	/// <summary>
	/// Fixed six slots; slots that hold no item stay null and are passed through as null by
	/// GetHeroEquips.
	/// </summary>
	public EquipsItemData[] equips = new EquipsItemData[6];

	public bool IsAwaken{
		get{
			// An awakenState of 2 counts as awakened; every other value does not.
			return heroView.awakenState == 2;
		}
	}

	/// <summary>
	/// Switches to the awakened template ID once IsAwaken is true, so callers get the model that
	/// matches the hero's current form.
	/// </summary>
	public int TemplateID{
		get{
			if (IsAwaken) {
				return heroConfig.Awaken3DID;
			}
			return heroConfig.ID;
		}
	}

	public int AwakenTemID{
		get{
			return heroConfig.Awaken3DID;
		}
	}

	public QualityColor Color {
		get {
			return (QualityColor)heroView.qColor;
		}
	}

	public int HeroColorInt
	{
		get{
			return heroView.qColor;
		}
	}

	public Dictionary<int,int> heroSkillLevels{get;set;}
	public PropsItemData soul{get;set;}

	public bool isEnoughSoul {
		get {
			if(soul!=null)
			{
				// Compares the soul item count held against the cost for the current star; with no
				// soul item the answer is false.
				return soul.itemView.num >= getNeedSoulNum();
			}
			return false;
		}
	}

	/// <summary>
	/// The current star is used as an index into the star-up table, and stars at or past its end
	/// use the last entry; for example, with 5 entries and star 7 the cost comes from index 4.
	/// Without a heroView the cost comes from heroConfig instead.
	/// </summary>
	public int getNeedSoulNum()
	{
		List<StarUpConfig> starupConfig = GameConfigManager.Instance.roleConfig.starupConfig;
		if (heroView != null) {
			if (heroView.star < starupConfig.Count) {
				return starupConfig [(int)heroView.star].StarUp;
			} else {
				return starupConfig [starupConfig.Count - 1].StarUp;
			}
		} else {
			return heroConfig.getNeedSoulNum ();
		}
	}

	/// <summary>
	/// Linear search by code; returns null for a null or empty code and when no property matches.
	/// </summary>
	public GrowableProperty getHeroProperty(string code)
	{
		if(string.IsNullOrEmpty(code))
			return null;
		for (int i = 0; i < heroView.properties.Length; i++) {
			GrowableProperty heroProp = heroView.properties[i];
			if(heroProp.code.Equals(code))
			{
				return heroProp;
			}
		}
		return null;
	}

	/// <summary>
	/// A skill counts as open only if it has a valid opening level and the hero's level has reached
	/// it.
	/// </summary>
	public bool IsSkillOpen(int skillID)
	{
		int skillLevel = GetOpenLevel (skillID);
		if (skillLevel < 0) {
			return false;
		}
		return heroView.level >= skillLevel;
	}

	/// <summary>
	/// Returns the skill's position in heroConfig.SkillParsed, or -1 when the ID is not there.
	/// </summary>
	private int GetSkillIndex(int skillID)
	{
		int skillIndex =- 1;
		for(int i = 0; i < heroConfig.SkillParsed.Count; i++)
		{
			SkillConfig skillConfig = heroConfig.SkillParsed[i];
			if(skillConfig.ID == skillID)
			{
				skillIndex = i;
				break;
			}
		}
		return skillIndex;
	}
	//获取开启技能等级
	private int GetOpenLevel(int skillID)
	{
		// The slot index and the current skill level together select the level-up row; a skill
		// missing from heroSkillLevels reads as level 0.
		int skillIndex = GetSkillIndex (skillID);
		int curSkillLevel = 0;
		heroSkillLevels.TryGetValue (skillID, out curSkillLevel);
		SkillLevelUpConfigItem skillLevelUpConfig = GameConfigManager.Instance.skillConfig.GetSkillLevelUpConfig (curSkillLevel, skillIndex);
		// Level 0 or below, or no matching row, yields -1, which IsSkillOpen treats as closed;
		// otherwise the row's required hero level is returned.
		if(skillLevelUpConfig == null || curSkillLevel <= 0)
		{
			return -1;
		}
		return skillLevelUpConfig.HeroLv;
	}

	/* 获取缘分装备 */
	public List<string> list_relation_equips{get;set;}
	/// <summary>
	/// Built once and cached in list_relation_equips; a later call returns the same list without
	/// reading config again.
	/// </summary>
	public List<string> GetRelationEquip(){
		if (list_relation_equips == null) {
			list_relation_equips = new List<string> ();
			List<YuanfenBuffConfig> pairConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByYuanfenID(heroConfig.YuanfenAll.ToString());
			if(pairConfig != null)
			{
				for(int k = 0 ; k < pairConfig.Count ; k++)
				{
					// Entries are told apart by comparing Type with localized UI text, so this
					// split depends on the language table matching the config.
					if(pairConfig[k].Type.Equals(LangManager.GetMsg (LangMsgType.ui_lang, "equip_equip")))
					{
						list_relation_equips.Add(pairConfig[k].Class1);
						// Follows the Next links up to three steps, adding the first entry found
						// at each step; a link with no entries ends the chain, so each matching
						// pair gives one to four IDs.
						List<YuanfenBuffConfig> uni1Config = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(pairConfig[k].Next.ToString());
						if (uni1Config != null && uni1Config.Count > 0) {
							list_relation_equips.Add(uni1Config[0].Class1);
						}
						List<YuanfenBuffConfig> uni2Config = null;
						if (uni1Config != null && uni1Config.Count > 0) {
							uni2Config = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID (uni1Config [0].Next.ToString ());
							if(uni2Config != null && uni2Config.Count > 0)
							{
								list_relation_equips.Add(uni2Config[0].Class1);
							}
						}
						if(uni2Config != null && uni2Config.Count > 0)
						{
							List<YuanfenBuffConfig> uni3Config = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID (uni2Config [0].Next.ToString ());
							if(uni3Config != null && uni3Config.Count > 0)
							{
								list_relation_equips.Add(uni3Config[0].Class1);
							}
						}
					}
				}
			}
		}
		return list_relation_equips;
	}

	/* 获取缘分武将 */
	public List<YuanfenBuffConfig> list_relation_heros{get;set;}
	/// <summary>
	/// Mirrors GetRelationEquip but keeps the entries whose Type is not the equipment text, and
	/// stores the whole config objects instead of their Class1 IDs.
	/// </summary>
	public List<YuanfenBuffConfig> GetRelationHeros(){
		if (list_relation_heros == null) {
			list_relation_heros = new List<YuanfenBuffConfig> ();
			List<YuanfenBuffConfig> pairConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByYuanfenID(heroConfig.YuanfenAll.ToString());
			if(pairConfig != null)
			{
				for(int k = 0 ; k < pairConfig.Count ; k++)
				{
					if(!pairConfig[k].Type.Equals(LangManager.GetMsg (LangMsgType.ui_lang, "equip_equip")))
					{
						list_relation_heros.Add(pairConfig[k]);
						List<YuanfenBuffConfig> uni1Config = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(pairConfig[k].Next.ToString());
						if (uni1Config != null && uni1Config.Count > 0) {
							list_relation_heros.Add(uni1Config[0]);
						}
						List<YuanfenBuffConfig> uni2Config = null;
						if (uni1Config != null && uni1Config.Count > 0) {
							uni2Config = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID (uni1Config [0].Next.ToString ());
							if(uni2Config != null && uni2Config.Count > 0)
							{
								list_relation_heros.Add(uni2Config[0]);
							}
						}
						if(uni2Config != null && uni2Config.Count > 0)
						{
							List<YuanfenBuffConfig> uni3Config = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID (uni2Config [0].Next.ToString ());
							if(uni3Config != null && uni3Config.Count > 0)
							{
								list_relation_heros.Add(uni3Config[0]);
							}
						}
					}
				}
			}
		}
		return list_relation_heros;
	}
	/* 判断是否属于缘分装备 */
	public bool isYuanfenEquip(EquipsItemData equip){
		// Builds or reuses the cached relation list, then tests the equipment's config ID against
		// each entry.
		List<string> list_equip_id = GetRelationEquip ();
		foreach (string equip_id in list_equip_id) {
			if (equip.equipsConfig.ID.Equals (equip_id)) {
				return true;
			}
		}
		return false;
	}
	public List<EquipsItemData> GetHeroEquips()
	{
		UnityEngine.Debug.LogError("The equips is count is "+ equips.Length);
		// Returns a new list, so adding or removing items in it leaves the equips array unchanged.
		return new List<EquipsItemData>(equips);
	}

	//获取技能基本信息，和彩蛋有关
	public List<XSangoCommon.Plugin.SkillLevelData> getSkillInfoList()
	{
		List<XSangoCommon.Plugin.SkillLevelData> list = new List<XSangoCommon.Plugin.SkillLevelData>();

		if(heroSkillLevels == null)
		{
			return list;
		}

		foreach (KeyValuePair<int,int> skillLv in heroSkillLevels)
		{
			XSangoCommon.Plugin.SkillLevelData item = new XSangoCommon.Plugin.SkillLevelData();
			item.skillID = skillLv.Key;
			item.skillLv = skillLv.Value;
			item.skillOpenLv = GetOpenLevel(skillLv.Key);
			list.Add (item);
		}
		
		return list;
	}
	/// <summary>
	/// 取得技能序列
	/// </summary>
	/// <returns>The active skill.</returns>
	public string getActiveSkill() {
		string activeSkill = string.Empty;
		if (heroConfig.SkillDic[0] > 0) {
			if (!string.IsNullOrEmpty (activeSkill)) {
				activeSkill += ",";
			}
			activeSkill += heroConfig.SkillDic[0].ToString();
		}
		if (heroSkillLevels != null) {
			foreach (KeyValuePair<int,int> skill in heroSkillLevels) {
				if (IsSkillOpen (skill.Key)) {
					if (!string.IsNullOrEmpty (activeSkill)) {
						activeSkill += ",";
					}
					activeSkill += skill.Key;
				}
			}
		}
		if (IsAwaken) {
			if (!string.IsNullOrEmpty (activeSkill)) {
				activeSkill += ",";
			}
			activeSkill += heroConfig.SkillAwaken;
		}
		return activeSkill;
	}

	/// <summary>
	/// Picks the same skills in the same order as getActiveSkill but as a list; the two need to
	/// stay in step.
	/// </summary>
	public List<int> GetActiveSkillIDList(){
		List<int> activeSkill = new List<int>();
		if (heroConfig.SkillDic[0] > 0) {
			activeSkill.Add (heroConfig.SkillDic[0]);
		}
		if (heroSkillLevels == null) {
			return activeSkill;
		}
		foreach (KeyValuePair<int,int> skill in heroSkillLevels) {
			if (IsSkillOpen (skill.Key)) {
				activeSkill.Add(skill.Key);
			}
		}
		if (IsAwaken) {
			activeSkill.Add(heroConfig.SkillAwaken);
		}
		return activeSkill;
	}

	/// <summary>
	/// 取得复活次数
	/// </summary>
	/// <returns>The rebirth times.</returns>
	public int getRebirthTimes(string activeSkill) {
		int rebirthTimes = 0;
		if(!string.IsNullOrEmpty(activeSkill)) {
			foreach(string sID in activeSkill.Split(new char[]{','})) {
				if(string.IsNullOrEmpty(sID)) continue;
				int id = Convert.ToInt32(sID);
				SkillTemplate tpl = Util.BattleMgr.TemplatesMgr.getSkill(id);
				if(tpl != null) {
					XSangoSkillProperties skillProp = tpl.Properties as XSangoSkillProperties;
					if(skillProp.SkillAbility == XSangoSkillAbility.Rebirth) {
						rebirthTimes += skillProp.SkillEffectValue1;
					}
				}
			}
		}
		return rebirthTimes;
	}

	public XSangoUnitProperties getXSangoHeroProp()
	{
		XSangoUnitProperties heroProp =  new XSangoUnitProperties();
		
		// Default auto-cast interval; a "span" property met in the loop below replaces it.
		heroProp.LaunchSkillInterval = heroConfig.ActSpace;

		heroProp.LaunchSkillActive = getActiveSkill();
		heroProp.rebirthTimes = getRebirthTimes(heroProp.LaunchSkillActive);
		if (heroProp.rebirthTimes > 0) {
			// HP回复时间不可设置为0
			heroProp.rebirthTimeMS = Util.BattleMgr.GetUnitProp(heroConfig.ID).rebirthTimeMS;
		} else {
			heroProp.rebirthTimeMS = 0;
		}

		// The queue comes from the same active skill string, so it lists the same skills as the
		// rebirth count above.
		heroProp.LaunchSkillQueue =  heroConfig.getSkillQueue (heroProp.LaunchSkillActive);

		heroProp.SkillInfo = getSkillInfoList ();
		// Runs before the stat loop, so every value the loop assigns is written after this setup.
		heroProp.InitUnitPropertiesData ();
		heroProp.combatValue = heroView.compositeCombat;
		for (int i = 0; i < heroView.properties.Length; i++) {
			GrowableProperty heroProp1 = heroView.properties[i];
			if(heroProp1 == null)
			{
				if(Util.BattleMgr.isShowLog)
					UnityEngine.Debug.Log (string.Format("server error ! heroData.heroView.properties[{0}] is null !", i));
				continue;
			}
			GrowableProperty newheroProp = heroView.properties[i];
			// Base value plus growth, truncated to int; for example, value 100 and grow 20.7 give
			// 120.
			int value = heroProp1.value + (newheroProp == null?0:(int)newheroProp.grow);
			switch (heroProp1.code) {
			case "hp":
				// Scaled by the battle HP rate and truncated, and written to both HP and HPMax, so
				// the hero starts at full health; 1000 at a rate of 1.5 gives 1500.
				heroProp.HPMax = heroProp.HP = (int)(value * Util.BattleMgr.GetBattleHPRate());
				break;
			case "power":
				heroProp.PhysicsAttack = value;
				break;
			case "magic":
				heroProp.MagicAttack = value;
				break;
			case "armor":
				heroProp.PhysicsDefense = value;
				break;
			case "defPoro%":
				// This code, magicDefPoro%, crit% and crit_res% take only the growth part, not the
				// base value.
				heroProp.defPoro = newheroProp == null?0:(int)newheroProp.grow;
				break;
			case "resist":
				heroProp.MagicDefence = value;
				break;
			case "magicDefPoro%":
				heroProp.magicDefPoro = newheroProp == null?0:(int)newheroProp.grow;
				break;
			case "crit":
				heroProp.CriticalStrike = value;
				break;
			case "crit%":
				heroProp.CriticalStrikeRate = newheroProp == null?0:(int)newheroProp.grow;
				break;
			case "crit_res":
				heroProp.CriticalStrikeDefense = value;
				break;
			case "crit_res%":
				heroProp.CriticalStrikeDefenseRate = newheroProp == null?0:(int)newheroProp.grow;
				break;
			case "hp_rec":
				heroProp.RecoverHPStage = value;
				break;
			case "dodge%":
				heroProp.DodgeRate = value;
				break;
			// Attack speed sets both the auto-cast interval rate and the attack speed rate from
			// one value.
			case "att_speed%":
				heroProp.LaunchSkillIntervalRate = value;
				heroProp.AttackSpeedRate = value;
				break;
			case "armor_pierce%":
				heroProp.ReducePhysicsDefense = value;
				break;
			case "resist_pierce%":
				heroProp.ReduceMagicDefense = value;
				break;
			case "anger":
				heroProp.MP = value;
				break;
			case "anger_rec":
				heroProp.RecoverMPStage = value;
				break;
			case "anger_save%":
				heroProp.MPMaxReduceRate = value;
				break;
			case "crit_damage%":
				heroProp.CricalStrikeDamageAddRate = value;
				break;
			case "hp_cure%":
				heroProp.CureAllAddRate = value;
				break;
			case "healPoro%":
				heroProp.healPoro = value;
				break;
			case "hurtPoro%":
				heroProp.hurtPoro = value;
				break;
			case "magicHurtPoro%":
				heroProp.magicHurtPoro = value;
				break;
			case "move_speed%":
				break;
			case "crit_redamage%":
				heroProp.CricalStrikeDamageReduceRate = value;
				break;
			case "ll%":
				// 吸血
				heroProp.AbsorbHP = value;
				break;
			case "al%":
				// 吸蓝
				heroProp.StealMP = value;
				break;
			case "ref":
				// 反伤比例
				heroProp.ReboundPhyAtt = value;
				break;
			case "psh":
				// 加物理伤害
				heroProp.AbsorbPhyAtt = value;
				break;
			case "msh":
				// 加魔法伤害
				heroProp.AbsorbMagAtt = value;
				break;
			case "skills":
				// 增加技能等级
				heroProp.AddAllSkillLv = value;
				break;
			case "span":
				// 自动释放技能间隔 / 单位 毫秒
				heroProp.LaunchSkillInterval = value;
				break;
			case "ChangeBuffLifetime%":
				// Stored as 10000 minus the value; a value of 2000 gives 8000, then cast to short.
				heroProp.ChangeBuffLifetime = (short) (10000 - value);
				break;
			case "DeadAwardMP%":
				// 重伤怒气
				heroProp.DeadAwardMP = (short) (10000 - value);
				break;
			default:
				break;
			}
		}
		// Runs after the loop so anger_save% has been read; for example, a battle max of 1000 and
		// a reduce rate of 2500 give 1000 * 7500 / 10000 = 750.
		heroProp.MPMax = (int)(Util.BattleMgr.GetBattleMaxMP() * (10000 - heroProp.MPMaxReduceRate) / 10000f);
		return heroProp;
	}

	/// <summary>
	/// These three lookups pass the hero's quality color, plus quality and break level for the
	/// advance sprite, to the quality map config.
	/// </summary>
	public string getVIPQuality() {
		return GameConfigManager.Instance.qualityMapConfig.GetVIPQuality(Color);
	}

	public string GetQualitySpriteName(){
		return GameConfigManager.Instance.qualityMapConfig.GetQualityColorName (heroView.qColor);
	}

	/// <summary>
	/// 获取品质和进阶后的平台牌子的的sprite名字
	/// </summary>
	/// <returns>The quality advance sprite name.</returns>
	public string GetQualityAdvanceSpriteName(){
		return GameConfigManager.Instance.qualityMapConfig.GetQualityPlusName (heroView.qColor, heroView.qualityLevel, heroView.breakLevel);
	}
}

/// <summary>
/// 技能信息
/// </summary>
public class HeroSkillData
{
	public HeroSkillData(){}
	/// <summary>
	/// Copies all six counters; since they are int and float values, later changes to either object
	/// do not affect the other.
	/// </summary>
	public HeroSkillData (HeroSkillData data)
	{
		InitSkillPoint = data.InitSkillPoint;
		SkillPoint = data.SkillPoint;
		LeftTimeSecsNow = data.LeftTimeSecsNow;
		LeftTimeSecs = data.LeftTimeSecs;
		AlreadyBuyCount = data.AlreadyBuyCount;
		LastRefreshTime = data.LastRefreshTime;
	}
    /// <summary>
    /// 额外技能点初始值 不会改变
    /// </summary>
    public int InitSkillPoint{get;set;}
    /// <summary>
    /// 技能点恢复剩余值 会改变
    /// </summary>
	public float LeftTimeSecs{get;set;}
    /// <summary>
    /// 当前额外技能点的数量
    /// </summary>
	public int SkillPoint{get;set;}

    /// <summary>
    /// 从服务器接收的剩余时间 每个客户端都不一样
    /// </summary>
    public int LeftTimeSecsNow { get; set; }
    /// <summary>
    /// 已经购买了几次 不会改变
    /// </summary>
    public int AlreadyBuyCount { get; set; }
    /// <summary>
    /// 最近一次刷新额外技能点的时间（服务器时间）
    /// </summary>
    public float LastRefreshTime { get; set; }
}
