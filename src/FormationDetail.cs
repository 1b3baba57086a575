/*
 * Holds one player's formation together with hero data keyed by hero id. It is built either from
 * the local player's own data or from a PVP opponent's server view. The formation's position map
 * ties slot indices to hero ids, which formationHeroList resolves through heros. The solo lookups
 * then keep only heroes whose config has IsSolo == 1 and whose slot passes Util.inSoloPos.
 * GetOneSoloHeroUnit turns a chosen solo hero into a DuelUnitView, taking most numbers from
 * getSoloHeroProp and brave/calm from the raw property list.
 */
using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using UnityEngine;
using XSangoCommon.Plugin;

public class FormationDetail
{
    public FormationDetail()
    {
        // heros is created here so both factory methods can Add into it at once.
        this.heros = new Dictionary<string, HeroData>();
    }
    public string roleID { get; set; }
    public string roleName { get; set; }
    public string roleHead { get; set; }
    public string roleHeadFrame { get; set; }
    public int roleVip { get; set; }
    public int roleSex { get; set; }
    public int roleLevel { get; set; }
    public int roleFightVal { get; set; }

    public int roleServerShowID { get; set; }
    public string roleServerName { get; set; }
    public string roleGuildName { get; set; }
    public Formation formation { get; set; }
    /// <summary>
    /// Keyed by hero view id. formationHeroList indexes this dictionary with
    /// FormationPosView.heroId, so every hero placed below index 9 needs an entry here, or the
    /// indexer throws KeyNotFoundException.
    /// </summary>
    public Dictionary<string, HeroData> heros { get; set; }
    public List<HeroData> heroList
    {
        get
        {
            // Each access copies all values into a new list, so callers can change the list
            // without touching heros.
            return new List<HeroData>(heros.Values);
        }
    }
    public List<HeroData> formationHeroList // 布阵出战的武将
    {
        get
        {

            // Only slots with index below 9 count as fighting heroes; the order follows the
            // PosInfo dictionary's enumeration.
            List<HeroData> unitHerolst = new List<HeroData>();
            foreach (FormationPosView pos in formation.PosInfo.Values)
            {
                if (pos.index < 9)
                {
                    HeroData heroData = heros[pos.heroId];
                    unitHerolst.Add(heroData);
                }
            }
            return unitHerolst;
        }
    }

    public HeroData GetHeroDataByHeroId(string heroId)
    {
        // Linear scan over the keys. When heroId is absent it logs an error and returns null.
        foreach (String key in heros.Keys)
        {
            if (key == heroId)
            {
                return heros[key];
            }
        }
        Debuger.LogError("can't find heroData by heroId = " + heroId);
        return null;
    }
    public HeroData GetHeroData(int templeteID)
    {
        // Matches on the config's template ID, not on the hero's own id. The first match in
        // heroList wins, and no match logs an error and returns null.
        foreach (HeroData key in heroList)
        {
            if (key.heroConfig.ID == templeteID)
            {
                return key;
            }
        }
        Debuger.LogError("can't find heroData by templeteID = " + templeteID);
        return null;
    }

    /// <summary>
    /// 判断武将是否在单挑位置
    /// </summary>
    public bool inSoloPos(string id)
    {
        // find the pos;
        foreach (FormationPosView pos in formation.PosInfo.Values)
        {
            // The first slot holding this hero decides the result; a hero with no slot gives
            // false.
            if (pos.heroId == id)
            {
                return Util.inSoloPos(pos.index);
            }
        }
        return false;
    }

    /// <summary>
    /// 根据单挑位置 查找单挑武将
    /// </summary>

    public HeroData GetSoloHero()
    {
        // Makes two passes over formationHeroList. The first counts the qualifying solo heroes,
        // and the second returns the one at a random position among them. With 3 candidates,
        // Range(0, 3) yields 0, 1 or 2. With none, Range(0, 0) returns 0, the second pass matches
        // nothing, and the method returns null. Both passes rely on PosInfo keeping the same order
        // in between.
        int i = 0;
        foreach (HeroData hero in formationHeroList)
        {
            if (hero.heroConfig.IsSolo == 1 && inSoloPos(hero.heroView.id))
            {
                ++i;
            }
        }
        int index = UnityEngine.Random.Range(0, i);

        i = 0;
        foreach (HeroData hero in formationHeroList)
        {
            if (hero.heroConfig.IsSolo == 1 && inSoloPos(hero.heroView.id))
            {
                if (i == index)
                {
                    return hero;
                }
                ++i;
            }
        }
        return null;
    }

    public HeroData GetSoloHeroByID(int id)
    {
        // Searches all heroes, placed or not, and requires both IsSolo == 1 and a matching
        // template ID.
        foreach (HeroData hero in heroList)
        {
            if (hero.heroConfig.IsSolo == 1 && hero.heroConfig.ID == id)
            {
                return hero;
            }
        }
        return null;
    }

    /// <summary>
    /// 查找上阵的单挑武将id
    /// </summary>
    public List<int> GetSoloHeroIDs()
    {
        // Uses the same filter as GetSoloHero, collecting template IDs in formation order.
        List<int> list = new List<int>();
        foreach (HeroData hero in formationHeroList)
        {
            if (hero.heroConfig.IsSolo == 1 && inSoloPos(hero.heroView.id))
            {
                list.Add(hero.heroConfig.ID);
            }
        }
        return list;
    }



    /// <summary>
    /// 获得一个单挑武将的玩家，非本人调用
    /// </summary>
    public DuelUnitView GetOneSoloHeroUnit(int identity, HeroData soloHero)
    {
        // A null hero gives null instead of a unit.
        if (soloHero == null)
        {
            return null;
        }

        DuelUnitView unit = new DuelUnitView();

        unit.identity = identity;
        unit.type = DuelTemplateType.DuelTemplateTypeHero;
        unit.templateId = soloHero.TemplateID;
        unit.name = soloHero.heroView.name;

        // Stats come from the computed property set, while star, color, quality, level and break
        // level come directly from the hero view.
        XSangoUnitProperties prop = getSoloHeroProp(soloHero);

        unit.hp = prop.HP;
        unit.maxHp = prop.HPMax;
        unit.sp = prop.MP;
        unit.maxSp = prop.MPMax;
        // lastHp starts equal to the computed current HP.
        unit.lastHp = prop.HP;
        unit.power = prop.PhysicsAttack;

        unit.star = soloHero.heroView.star;
        unit.colorLevel = soloHero.heroView.qColor;
        unit.quality = soloHero.heroView.qualityLevel;
        unit.level = soloHero.heroView.level;

        // brave and calm are read raw from the view's properties, with no grow added, unlike the
        // stats that getSoloHeroProp sums.
        unit.brave = this.getHeroPro(soloHero, "brave");
        unit.calm = this.getHeroPro(soloHero, "calm");

        // The unit's intel field takes the computed magic attack.
        unit.intel = prop.MagicAttack;

        unit.dodge = prop.DodgeRate;
        unit.critRate = prop.CriticalStrikeRate;
        unit.critResRate = prop.CriticalStrikeDefenseRate;
        unit.damageRes = prop.defPoro;

        unit.breakLevel = soloHero.heroView.breakLevel;

        // When no solo skill config is found, unit.skill stays unset.
        SoloSkillConfig scfg = SoloSkillConfig.GetSoloSkillConfig(soloHero.heroConfig.SoloSkill);
        if (scfg != null)
        {
            unit.skill = new DuelSkillTemplateView();
            unit.skill.id = scfg.ID;
            unit.skill.target = scfg.Target;
            unit.skill.effectProperty = scfg.Prop;
            unit.skill.effectValue = scfg.Value;
            unit.skill.time = scfg.Time;
            unit.skill.desc = scfg.BuffName;
            unit.skill.icon = scfg.Icon;
        }

        return unit;
    }

    private int getHeroPro(HeroData hero, string key)
    {
        // Returns the value of the first non-null property whose code equals key, or 0 when none
        // matches. key must be non-null because Equals is called on it.
        foreach (GrowableProperty p in hero.heroView.properties)
        {
            if (p != null && key.Equals(p.code))
            {
                return p.value;
            }
        }
        return 0;
    }

    // 这个方法还在用 先保留
    public XSangoUnitProperties getSoloHeroProp(HeroData hero)
    {
        HeroConfig heroConfig = hero.heroConfig;
        HeroView heroView = hero.heroView;

        // Starts from a new property set whose skill interval defaults to the config's ActSpace,
        // then sets fields for each recognized property code. Unlisted codes and "move_speed%"
        // change nothing. A later property with the same code overwrites an earlier one.
        XSangoUnitProperties prop = new XSangoUnitProperties();
        prop.LaunchSkillInterval = heroConfig.ActSpace;
		if (prop.rebirthTimes > 0)
        {
            prop.rebirthTimeMS = Util.BattleMgr.GetUnitProp(heroConfig.ID).rebirthTimeMS;
        }
        else
        {
            prop.rebirthTimeMS = 0;
        }
        prop.LaunchSkillQueue = heroConfig.getSkillQueue(prop.LaunchSkillActive);
        prop.combatValue = heroView.compositeCombat;
        for (int i = 0; i < heroView.properties.Length; ++i)
        {
            GrowableProperty p = heroView.properties[i];
            // A null entry is logged and skipped, so the remaining properties are still applied.
            if (p == null)
            {
                Debug.Log(string.Format("server error ! heroData.heroView.properties[{0}] is null !", i));
                continue;
            }
            GrowableProperty growP = null;
            if (p is GrowableProperty)
            {
                growP = (GrowableProperty)p;
            }

            // Each stat is the base value plus the grow part cast to int. For example, a value of
            // 100 with a grow of 12 gives 112.
            int value = p.value + (growP == null ? 0 : (int)growP.grow);

            switch (p.code)
            {
                case "hp":
                    // HP is scaled by the battle HP rate and truncated, and HP and HPMax start
                    // equal. For example, 1000 at a rate of 1.5 gives 1500.
                    prop.HPMax = prop.HP = (int)(value * Util.BattleMgr.GetBattleHPRate());
                    break;
                case "power":
                    prop.PhysicsAttack = value;
                    break;
                case "magic":
                    prop.MagicAttack = value;
                    break;
                case "armor":
                    prop.PhysicsDefense = value;
                    break;
                case "defPoro%":
                    // defPoro is clamped to the range 0 to 6600, so 7000 becomes 6600 and -5
                    // becomes 0.
                    int tempDef1 = value;
                    if (tempDef1 < 0)
                        tempDef1 = 0;
                    if (tempDef1 > 6600)
                        tempDef1 = 6600;
                    prop.defPoro = tempDef1;
                    break;
                case "resist":
                    prop.MagicDefence = value;
                    break;
                case "magicDefPoro%":
                    // magicDefPoro takes only the grow part, without the base value.
                    prop.magicDefPoro = growP == null ? 0 : (int)growP.grow;
                    break;
                case "crit":
                    prop.CriticalStrike = value;
                    break;
                case "crit%":
                    prop.CriticalStrikeRate = value;
                    break;
                case "crit_res":
                    prop.CriticalStrikeDefense = value;
                    break;
                case "crit_res%":
                    prop.CriticalStrikeDefenseRate = value;
                    break;
                case "hp_rec":
                    prop.RecoverHPStage = value;
                    break;
                case "dodge%":
                    prop.DodgeRate = value;
                    break;
                case "att_speed%":
                    // One value sets both the skill-interval rate and the attack-speed rate.
                    prop.LaunchSkillIntervalRate = value;
                    prop.AttackSpeedRate = value;
                    break;
                case "armor_pierce%":
                    prop.ReducePhysicsDefense = value;
                    break;
                case "resist_pierce%":
                    prop.ReduceMagicDefense = value;
                    break;
                case "anger":
                    prop.MP = value;
                    break;
                case "anger_rec":
                    prop.RecoverMPStage = value;
                    break;
                case "anger_save%":
                    prop.MPMaxReduceRate = value;
                    break;
                case "crit_damage%":
                    prop.CricalStrikeDamageAddRate = value;
                    break;
                case "hp_cure%":
                    prop.CureAllAddRate = value;
                    break;
                case "healPoro%":
                    prop.healPoro = value;
                    break;
                case "hurtPoro%":
                    prop.hurtPoro = value;
                    break;
                case "magicHurtPoro%":
                    prop.magicHurtPoro = value;
                    break;
                case "move_speed%":
                    break;
                case "crit_redamage%":
                    prop.CricalStrikeDamageReduceRate = value;
                    break;
                case "ll%":
                    prop.AbsorbHP = value;
                    break;
                case "al%":
                    prop.StealMP = value;
                    break;
                case "ref":
                    prop.ReboundPhyAtt = value;
                    break;
                case "psh":
                    prop.AbsorbPhyAtt = value;
                    break;
                case "msh":
                    prop.AbsorbMagAtt = value;
                    break;
                case "skills":
                    prop.AddAllSkillLv = value;
                    break;
                case "span":
                    // "span" overrides the ActSpace default set before the loop.
                    prop.LaunchSkillInterval = value;
                    break;
                case "ChangeBuffLifetime%":
                    // Stores 10000 minus the value as a short, so 2500 becomes 7500; DeadAwardMP
                    // below works the same way.
                    prop.ChangeBuffLifetime = (short)(10000 - value);
                    break;
                case "DeadAwardMP%":
                    prop.DeadAwardMP = (short)(10000 - value);
                    break;
                default:
                    break;
            }
        }

        // Runs after the loop so that the "anger_save%" rate is already in place. Max MP is
        // reduced by that rate in parts of 10000: a battle max of 1000 with a rate of 2000 gives
        // (int)(1000 * 8000 / 10000f) = 800.
        prop.MPMax = (int)(Util.BattleMgr.GetBattleMaxMP() * (10000 - prop.MPMaxReduceRate) / 10000f);
        return prop;
    }




    public static FormationDetail GenerateMyDetailInfo(Formation f)
    {
        FormationDetail info = new FormationDetail();
        info = new FormationDetail();
        // Role fields come from the logged-in player's RoleData. Head and frame are the first two
        // entries returned by UIUtils.GetMineHeadImgBorder, which is called once for each.
        info.roleID = GameDataManager.Instance.roleData.roleView.id;
        info.roleName = GameDataManager.Instance.roleData.roleView.name;
        info.roleSex = GameDataManager.Instance.roleData.roleView.sex;
        info.roleHead = UIUtils.GetMineHeadImgBorder()[0];
        info.roleHeadFrame = UIUtils.GetMineHeadImgBorder()[1];
        info.roleVip = GameDataManager.Instance.roleData.roleView.vip;
        info.roleLevel = GameDataManager.Instance.roleData.roleView.level;
        // The fight value comes from the default formation, not from f.
        info.roleFightVal = GameDataManager.Instance.formationData.GetDefaultFormation().CompositeCombat;
        info.formation = f;
        // Each placed hero is looked up in the player's roster and added under its view id. A hero
        // placed twice makes Add throw.
        foreach (FormationPosView v in f.PosInfo.Values)
        {
            HeroData onheroData = GameDataManager.Instance.roleData.GetHeroByID(v.heroId);
            info.heros.Add(onheroData.heroView.id, onheroData);
        }
        return info;
    }

    public static FormationDetail FromPvpOpponentFormationView(PvpOpponentFormationView v, string roleID, string roleName, string roleHead, int vip, int sex, int lv)
    {
        FormationDetail tempInfo = new FormationDetail();
        tempInfo.roleID = roleID;
        tempInfo.roleName = roleName;
        // roleHead may hold the head and the frame joined by '~'. "a~b" gives head "a" and frame
        // "b", while a string with no '~' becomes the head alone and leaves the frame unset.
        string[] strs = roleHead.Split(new char[] { '~' });
        if (strs.IsNotEmpty())
        {
            tempInfo.roleHead = strs[0];
            if (strs.Length > 1)
            {
                tempInfo.roleHeadFrame = strs[1];
            }
        }
        else
        {
            tempInfo.roleHead = roleHead;
        }
        tempInfo.roleVip = vip;

        tempInfo.roleSex = sex;
        tempInfo.roleLevel = lv;

        tempInfo.formation = new Formation();
        tempInfo.formation.id = v.view.id;
        tempInfo.formation.index = v.view.index;
        // The break data is looked up from the view's advanced-buff type and that type's level.
        tempInfo.formation.formationBreak = Singleton<FormationBreakConfig>.Instance.GetData(v.view.GetBuffAdvancedLevel(v.view.buffAdvancedType), v.view.buffAdvancedType);
        if (v.view.postions != null)
        {
            foreach (FormationPosView view in v.view.postions)
            {
                // Each slot index is cast straight to HeroPositionType and used as the PosInfo
                // key, so a later view with the same index replaces an earlier one.
                Constants.HeroPositionType type = (Constants.HeroPositionType)view.index;
                tempInfo.formation.PosInfo[type] = view;
            }
        }
        // The buff is resolved through the local player's formation data by buffItemId.
        tempInfo.formation.currFormationBuff = GameDataManager.Instance.formationData.GetFormationBuff(v.view.buffItemId);
        if (v.heros != null)
        {
            foreach (HeroView view in v.heros)
            {
                // Each hero view becomes a HeroData with skill levels converted from pairs and its
                // config found by templateId. A repeated view id makes Add throw.
                HeroData onheroData = new HeroData();
                onheroData.heroView = view;
                onheroData.heroSkillLevels = IceConvertHelper.ConvertIntIntPairs(view.skills);
                onheroData.heroConfig = GameConfigManager.Instance.heroConfig.QueryHeroById(view.templateId);
                tempInfo.heros.Add(view.id, onheroData);
            }
        }
        // The opponent's fight value is taken from the view's battlePower.
        tempInfo.roleFightVal = v.view.battlePower;
        return tempInfo;
    }
}
