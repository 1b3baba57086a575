/*
 * Holds one player's profile fields together with a formation and that player's heroes keyed by
 * position string, so the details of several players can be carried side by side. Two static
 * builders fill it: GenerateMyDetailInfo reads the local RoleInfo and FormationInstance
 * singletons, and FromPvpOpponentFormationView reads an opponent view plus header values passed
 * in. Every position lookup goes through GetHeroData, which turns an int position into its decimal
 * string key. The solo helpers read the PVP single slot first and fall back to the single slot.
 * heros may be null, in which case lookups give null and the list properties give empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.GardeVan.Protocol;
using Debuger;
using FormationManage;
using XSangoCommon.Plugin;

/// <summary>
/// 阵型详细信息
/// 这样设计的目的：一次拉取多人的详细信息用
/// </summary>
public class FormationDetail
{
    /// <summary>
    /// 用户ID昵称头像
    /// </summary>
    public string roleID;
    public string roleName;
    public string roleHead;      //头像id
    public string roleHeadFrame; //头像框id
    public int roleVip;//vip
    public int roleSex;
    public int roleLevel; //等级
    public int roleFightVal;
    /// <summary>
    /// Display ID of the server, filled from RoleInfo.serverId for the local player or from
    /// serverView.showServerId for an opponent.
    /// </summary>
    public int roleServerShowID; //服务器显示ID
    public string roleServerName; // 区服名称
    public string roleGuildName;

    /// <summary>
    /// 阵型数据
    /// </summary>
    public Formation formation;

    /// <summary>
    /// 武将数据（这个是记录位置信息，全量的，存的时候不要直接存这个）
    /// </summary>
    public Dictionary<string, HeroData> heros = null;

    /// <summary>
    /// Builds a new list from the dictionary values on every read, so editing the result never
    /// changes heros. Order follows dictionary enumeration rather than position, and a null heros
    /// gives an empty list.
    /// </summary>
    public List<HeroData> heroList {
        get { return heros == null ? new List<HeroData>() : heros.Values.ToList(); }
    }

    /// <summary>
    /// 阵型武将数据（这个数据只会用到阵型武将main数据而已）
    /// </summary>
    /// <returns>The hero data list.</returns>
    public List<HeroData> formationHeroList {
        // Walks positions 0 through 5 in order and keeps only filled slots. For example, keys "0",
        // "2" and "7" yield two heroes, position 0 then position 2, and the hero at "7" is left
        // out.
        get {
            List<HeroData> heros = new List<HeroData>();

            // The local list shadows the field, so the field is reached through this.heros; a null
            // field returns the empty list.
            if (this.heros == null) return heros;

            for (int i = 0; i < 6; i++) {
                HeroData heroData = this.GetHeroData(i);
                if (heroData != null) {
                    heros.Add(heroData);
                }
            }

            return heros;
        }
    }

    /// <summary>
    /// 根据武将ID获取武将信息
    /// </summary>
    /// <returns>The hero data by hero identifier.</returns>
    /// <param name="heroId">Hero identifier.</param>
    public HeroData GetHeroDataByHeroId(String heroId)
    {
        // Linear scan over a fresh copy of the values, matching heroId with an ordinal
        // case-insensitive comparison, so "ab" finds "AB". The first match in dictionary order
        // wins, and null comes back when nothing matches or heros is null.
        foreach (var item in this.heroList)
        {
            if (item.heroId.Equals(heroId, StringComparison.OrdinalIgnoreCase)) {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取武将数据
    /// </summary>
    /// <param name="position">Position.</param>
    public HeroData GetHeroData(int position) {
        if (heros == null) return null;

        // Keys are the decimal text of the position, so position 3 looks up "3"; a position with
        // no entry returns null instead of throwing.
        if (heros.ContainsKey(position.ToString())) {
            return heros[position.ToString()];
        } else {
            return null;
        }
    }



    #region solo

    /// <summary>
    /// 判断单挑
    /// </summary>
    /// <param name="heroIdOrFeId">Hero or fe identifier.</param>
    /// <returns><c>true</c>, if solo pos was ined, <c>false</c> otherwise.</returns>
    public bool inSoloPos(string heroIdOrFeId)
    {
        // Prefers the PVP single slot and uses the single slot, passed through
        // HeroData2FormationHeroData, only when the PVP slot is empty. The match is against heroId
        // only, with case-sensitive string equality, unlike GetHeroDataByHeroId.
        var heroData = GetHeroData(ExtraFormationInstance.POSITION_PVP_SINGLE) ??
                       ExtraFormationInstance.HeroData2FormationHeroData(GetHeroData(ExtraFormationInstance.POSITION_SINGLE));

        return heroData != null && heroIdOrFeId == heroData.heroId;
    }

    /// <summary>
    /// 获得pvp武将
    /// </summary>
    /// <returns>The solo hero.</returns>
    public HeroData GetSoloHero()
    {
        // Same two-slot fallback as inSoloPos, returning the slot entry itself instead of a bool.
        return GetHeroData(ExtraFormationInstance.POSITION_PVP_SINGLE) ??
               ExtraFormationInstance.HeroData2FormationHeroData(GetHeroData(ExtraFormationInstance.POSITION_SINGLE));
    }

    /// <summary>
    /// 据武将ID获取pvp武将
    /// </summary>
    /// <returns>The solo hero by I.</returns>
    public HeroData GetSoloHeroByID(int id)
    {
        // Matches on the integer HeroId. Unlike GetSoloHero, it returns the single slot entry as
        // stored, without HeroData2FormationHeroData.
        var heroData = GetHeroData(ExtraFormationInstance.POSITION_PVP_SINGLE);
        if (heroData != null && heroData.HeroId == id) {
            return heroData;
        }

        heroData = GetHeroData(ExtraFormationInstance.POSITION_SINGLE);
        if (heroData != null && heroData.HeroId == id) {
            return heroData;
        }

        return null;
    }

    /// <summary>
    /// 获取stage对应的 武将ids
    /// </summary>
    /// <returns>The solo hero I ds.</returns>
    public List<int> GetSoloHeroIDs()
    {
        // Always returns two entries, the PVP single slot first and the single slot second, with 0
        // for an empty slot. For example, an empty PVP slot and a single-slot hero with HeroId 105
        // give [0, 105].
        List<int> ret = new List<int>();

        var heroData = GetHeroData(ExtraFormationInstance.POSITION_PVP_SINGLE);
        ret.Add(heroData == null ? 0 : heroData.HeroId);

        heroData = GetHeroData(ExtraFormationInstance.POSITION_SINGLE); 
        ret.Add(heroData == null ? 0 : heroData.HeroId);

        return ret;
    }

    /// <summary>
    /// 获得单挑武将战斗单位
    /// </summary>
    /// <returns>The one solo hero unit.</returns>
    /// <param name="position">Position.</param>
    /// <param name="heroData">Hero data.</param>
    public DuelUnitView GetOneSoloHeroUnit(int position, HeroData heroData)
    {
        // Both property sets come from getSoloHeroProp: prop includes hero relationship properties
        // and secondProp leaves them out. The FromFightVal fields below are read from prop and the
        // FromLevel fields from secondProp through the same getters. The remaining fields are
        // copied straight from heroData.
        XSangoUnitProperties prop = this.getSoloHeroProp(heroData);
        XSangoUnitProperties secondProp = this.getSoloHeroProp(heroData, false);

        return new DuelUnitView() {
            totalWuLiFromFightVal = prop.GetWuliFromFightVal(),
            totalZhiLiFromFightVal = prop.GetZhiliFromFightVal(),
            totalSpeedFromFightVal = prop.GetSpeedFromFightVal(),
            totalAdditionDamageFromFightVal = prop.GetAddDamageFromFightVal(),
            totalReduceDamageFromFightVal = prop.GetReduceDamageFromFightVal(),
            totalCriticalFromFightVal = prop.GetCriticalFromFightVal(),
            totalCritResistFromFightVal = prop.GetCritResistFromFightVal(),
            totalDuelFromFightVal = prop.GetDuelFromFightVal(),
            totalDuelResistFromFightVal = prop.GetDuelResistFromFightVal(),
            totalCriticalDamageFromFightVal = prop.GetCriticalDamageFromFightVal(),
            totalDuelDamageFromFightVal = prop.GetDuelDamageFromFightVal(),

            totalWuLiFromLevel = secondProp.GetWuliFromFightVal(),
            totalZhiLiFromLevel = secondProp.GetZhiliFromFightVal(),
            totalSpeedFromLevel = secondProp.GetSpeedFromFightVal(),
            totalAdditionDamageFromLevel = secondProp.GetAddDamageFromFightVal(),
            totalReduceDamageFromLevel = secondProp.GetReduceDamageFromFightVal(),
            totalCriticalFromLevel = secondProp.GetCriticalFromFightVal(),
            totalCritResistFromLevel = secondProp.GetCritResistFromFightVal(),
            totalDuelFromLevel = secondProp.GetDuelFromFightVal(),
            totalDuelResistFromLevel = secondProp.GetDuelResistFromFightVal(),
            totalCriticalDamageFromLevel = secondProp.GetCriticalDamageFromFightVal(),
            totalDuelDamageFromLevel = secondProp.GetDuelDamageFromFightVal(),

            position = position,
            id = heroData.id,
            heroId = heroData.heroId,
            feId = heroData.feId,
            level = heroData.level,
            star = heroData.star,
            strength = heroData.strength,
            curStrength = heroData.curStrength,
            recoverTime = heroData.strengthRecoverTimeAmount,
            equip = heroData.equip,           // 装备 1
            book = heroData.book,            // 兵符 1
            treasures = heroData.treasures,   // 宝物 1
            horses = heroData.horses,         // 战马 1
            warpersonality = heroData.warpersonality,  // 战法 1
            recruit = heroData.recruit,       // 招募印 1
            stuntStates = heroData.stuntStates         // 绝技开启状态 star>10 1
        };
    }

    /// <summary>
    /// 武将属性
    /// </summary>
    /// <returns>The solo hero property.</returns>
    /// <param name="heroData">Hero data.</param>
    public XSangoUnitProperties getSoloHeroProp(HeroData heroData, bool includeHeroRelationshipProp = true)
    {
        // Delegates to ExtraFormationInstance.getOneHeroDataProp; callers that omit the flag get
        // relationship properties included.
        return ExtraFormationInstance.getOneHeroDataProp(heroData, includeHeroRelationshipProp);
    }

    #endregion


    #region 组装数据

    /// <summary>
    /// Returns null for a null formation; otherwise profile fields are copied from the RoleInfo
    /// singleton at call time.
    /// </summary>
    public static FormationDetail GenerateMyDetailInfo(Formation formation) {
        if (formation == null) {
            return null;
        }

        FormationDetail ret = new FormationDetail();

        ret.roleID = RoleInfo.getInstance().roleId;
        ret.roleName = RoleInfo.getInstance().roleName;
        ret.roleHead = RoleInfo.getInstance().CurrentHeadIcon;
        ret.roleHeadFrame = RoleInfo.getInstance().headFrame;
        ret.roleVip = RoleInfo.getInstance().VipLevel;
        ret.roleSex = RoleInfo.getInstance().Sex;
        ret.roleLevel = RoleInfo.getInstance().level;
        ret.roleFightVal = RoleInfo.getInstance().fightVal;
        ret.roleServerShowID = RoleInfo.getInstance().serverId;
        ret.roleServerName = RoleInfo.getInstance().batheName;
        ret.roleGuildName = RoleInfo.getInstance().guildName;  

        ret.formation = formation;
        // The hero dictionary comes from FormationInstance and is not derived from the formation
        // argument, so both must describe the same lineup for lookups to agree with formation.
        ret.heros = FormationInstance.getInstance().getHeroByPositionDic();
        return ret;
    }
        
    /// <param name="pvpView">Pvp view.</param>
    /// <param name="roleHead">Role head.</param>
    /// <param name="roleHeadFram">Role head fram.</param>
    /// <param name="guildName">Guild name.</param>
    /// <param name="roleVip">Role vip.</param>
    /// <param name="roleSex">Role sex.</param>
    /// <param name="roleFightVal">Role fight value.</param>
    public static FormationDetail FromPvpOpponentFormationView(PvpOpponentFormationView pvpView, string roleHead, string roleHeadFram, string guildName, int roleVip, int roleSex, int roleFightVal) {
        // Returns null for a null view. Head, head frame, guild name, VIP level and fight value
        // come from the parameters, while name, level and server come from the view.
        if (pvpView == null) {
            return null;
        }

        FormationDetail ret = new FormationDetail();

        ret.roleID = pvpView.roleId;
        ret.roleName = pvpView.roleName;
        ret.roleHead = roleHead;
        ret.roleHeadFrame = roleHeadFram;
        ret.roleVip = roleVip;
        ret.roleSex = pvpView.sex;
        ret.roleLevel = pvpView.lvl;
        ret.roleFightVal = roleFightVal;
        ret.roleServerShowID = pvpView.serverView.showServerId;
        ret.roleServerName = pvpView.serverView.batheName;
        ret.roleGuildName = guildName;

        // Formation and hero dictionary are both built from pvpView.formation by FormationService,
        // so they describe the same lineup.
        ret.formation = FormationService.BuildFormationFromPvpOpponentFormationView(pvpView.formation);
        ret.heros = FormationService.BuildHeroDataHashMapFromPvpOpponentFormationView(pvpView.formation);

        return ret;
    }


       
    #endregion

}
