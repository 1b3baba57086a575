/*
 * Holds one lineup: which hero sits in which position, its break levels, its master skills keyed
 * by skill slot, the chosen formation buff and a snapshot of heroes taken before a fight. Entries
 * whose position index is below 9 count as fighting slots, and index 9 and above are treated as
 * helper slots by GetHelpHeros. Hero details are always fetched from GameDataManager's role data
 * by hero id, so queries that read heroes depend on that data being loaded. PosInfo and
 * MasterSkillConfigs create their dictionaries on first read, while TotalHeroNum and
 * RecordHeroInfo read the backing field mPosInfo directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.GardeVan.Protocol;
using CommonLang;

public class Formation
{
    /// <summary>
    /// 方向1
    /// </summary>
    public const int ARMY_TYPE_1 = 0;
    /// <summary>
    /// 方向2
    /// </summary>
    public const int ARMY_TYPE_2 = 1;
    /// <summary>
    /// 方向3
    /// </summary>
    public const int  ARMY_TYPE_3 = 2;
    /// <summary>
    /// 技能位置，最多4个
    /// </summary>
    public const int MASTER_SKILL_POS_1 = 0;
    /// <summary>
    /// Slot keys for MasterSkillConfigs; UpdateMasterSkill ignores any config whose Pos lies
    /// outside 0..3.
    /// </summary>
    public const int MASTER_SKILL_POS_2 = 1;
    public const int MASTER_SKILL_POS_3 = 2;
    public const int MASTER_SKILL_POS_4 = 3;

    /// <summary>
    /// Set by FormationData.LoadConfig from FormationBreakConfig, using the break level of the
    /// current break type together with that type.
    /// </summary>
    public FormationBreakConfig formationBreak = null;

    /// <summary>
    /// Defaults to 5 and can be changed through CurrMaxHeroNum; IsFullHeros compares the number of
    /// fighting slots against it.
    /// </summary>
    private int currMaxHeroNum = 5;

    /// <summary>
    /// 突破次数
    /// </summary>
    public Dictionary<int, int> BreakLevels { set; get; }

    //获取突破等级
    public int GetBreakLevel( int direction)
    {
        // BreakLevels must already be assigned; a direction with no entry reads as break level 0.
        if (BreakLevels.ContainsKey(direction))
            return BreakLevels[direction];
        return 0;     
    }

    /// <summary>
    /// 突破类型, 方向1,2,3. 主要存现一个战阵 5种阵型。
    /// </summary>
    public int currBreakType { set; get; }

    /// <summary>
    /// 战力
    /// </summary>
    public int CompositeCombat
    {
        get;
        set;
    }
    
    /// <summary>
    /// 编队唯一ID
    /// </summary>
    public string id
    {
        get;
        set;
    }
    
    /// <summary>
    /// 当前编队的唯一标示
    /// </summary>
    public int index
    {
        get;
        set;
    }

    /// <summary>
    /// 获取所有
    /// </summary>
    private Dictionary<Constants.HeroPositionType, FormationPosView> mPosInfo;
    public Dictionary<Constants.HeroPositionType, FormationPosView> PosInfo
    {
        get
        {
            if (mPosInfo == null)
            {
                mPosInfo = new Dictionary<Constants.HeroPositionType, FormationPosView>();
            }
            return mPosInfo;
        }
       
    }
    /// <summary>
    /// 是否填满
    /// </summary>
    /// <returns></returns>
    public bool IsFullHeros()
    {
        // Only fighting slots (index below 9) are counted, so helpers never fill the lineup: with
        // a maximum of 5, five fighters plus one helper gives 5 >= 5, which is true.
        return GetHeroPosNum() >= currMaxHeroNum;
    }

    public int ValidPosNum
    {
        get
        {
            // Base of 5 positions plus one for each of the three extra positions that
            // Formation3DManager reports as opened, so the result ranges from 5 to 8.
            int valid = 5;
            // 镇守武将的位置。
            if (Formation3DManager.Instance.IsPosOpened(Constants.HeroPositionType.H_UP))
            {
                valid++;
            }

            // 主将的位置。
            if (Formation3DManager.Instance.IsPosOpened(Constants.HeroPositionType.H_CENTER))
            {
                valid++;
            }

            // 副将的位置。
            if (Formation3DManager.Instance.IsPosOpened(Constants.HeroPositionType.H_DOWN))
            {
                valid++;
            }

            return valid;
        }
    }

    /// <summary>
    /// 位置是否够用
    /// </summary>
    /// <returns></returns>
    public bool IsPosValid()
    {

        // Needs both a free position and an owned hero not yet placed; TotalHeroNum includes
        // helper entries. Example: 6 placed, ValidPosNum 7 and 10 owned heroes gives 6 < 7 and 10
        // > 6, so true.
        return TotalHeroNum < ValidPosNum && GameDataManager.Instance.roleData.heroList.Count > TotalHeroNum;
    }
    
    
    /// <summary>
    /// 是否一个都没占位
    /// </summary>
    /// <returns></returns>
    public bool IsNoneHeros()
    {
        // A lineup holding only helper entries still counts as having no heroes.
        return GetHeroPosNum() <= 0;
    }

    /// <summary>
    /// 站位武将数量
    /// </summary>
    /// <returns></returns>
    public int GetHeroPosNum()
    {
        int num = 0;
        foreach(FormationPosView itemView in PosInfo.Values)
        {
            // Index below 9 marks a fighting slot; the same test appears in GetLastFightHero and
            // GetRandomHeroPos.
            if (itemView.index < 9)
            {
                num += 1;
            }
 
        }

        return num;
    }

    /// <summary>
    /// 检查当前阵法中是否只有一个无双武将上阵
    /// </summary>
    /// <returns></returns>
    public bool IsSoloFormation()
    {
        // Exactly one entry is required, and that entry must sit in a fighting slot, so a lone
        // helper entry returns false.
        if (PosInfo.Count != 1)
        {
            return false;
        }
        Constants.HeroPositionType key = PosInfo.Keys.First();

        return (int)key < 9;
    }


    /// <summary>
    /// 检查当前阵法中的武将是否为无双武将
    /// </summary>
    /// <returns></returns>
    public bool IsSoloHero()
    {
        if (!IsSoloFormation())
        {
            return false;
        }

        // IsSoloFormation has already confirmed exactly one entry, so First() reads the only hero.
        HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(PosInfo.Values.First().heroId);

        return hero.heroConfig.IsSolo == 1;
    }
    /// <summary>
    /// 获取阵容中战斗力最低(攻略下战斗中，剩余来防守的)的武将
    /// </summary>
    /// <returns></returns>
    public HeroData GetLastFightHero()
    {
        // Stays null when there are no fighting slots; because the comparison is strict, a tie
        // keeps the hero met first in dictionary enumeration.
        HeroData resultHero = null;
        foreach (FormationPosView itemView in PosInfo.Values)
        {
            if (itemView.index < 9)
            {
                HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(itemView.heroId);
                if (resultHero == null || hero.heroView.compositeCombat < resultHero.heroView.compositeCombat)
                {
                    resultHero = hero;
                }
            }

        }
       
        return resultHero;
    }

    /// <summary>
    /// 获取阵容里一个随机的位置
    /// </summary>
    /// <returns></returns>
    public FormationPosView GetRandomHeroPos()
    {
        
        int num = GetHeroPosNum();
        if (num > 0)
        {
            // A rank from 0 to num-1 is drawn and the loop walks the values, advancing tempIndex
            // only on fighting slots, so helpers are skipped. Example: num 3 and a draw of 2
            // return the third fighting entry enumerated.
            System.Random rd = new System.Random();
            int index =  rd.Next(num);
            int tempIndex = 0;
            foreach (FormationPosView itemView in PosInfo.Values)
            {
                if (itemView.index < 9)
                {
                    if (tempIndex == index)
                    {
                        return itemView;
                    }
                    tempIndex += 1;
                }

            }
        }
       
        return null;
    }

    /// <summary>
    /// Gathers heroes in helper slots (index 9 and up), skipping ids that role data cannot resolve.
    /// </summary>
    public List<HeroData> GetHelpHeros()
    {
        List<HeroData> result = new List<HeroData>();

        foreach (FormationPosView itemView in PosInfo.Values)
        {
            if (itemView.index >= 9)
            {
                HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(itemView.heroId);
                if (hero != null)
                {
                    result.Add(hero);
                }
            }
        }

        return result;
    }



    /// <summary>
    /// 已经使用的位置个数
    /// </summary>
    public int TotalHeroNum
    {
        get
        {
            // Returns 0 without creating the dictionary; the count includes helper entries, unlike
            // GetHeroPosNum.
            if (mPosInfo == null)
            {
                return 0;
            }
            else
            {
                return mPosInfo.Count;
            }
        }
    }

    public int CurrMaxHeroNum
    {
        get
        {
            return currMaxHeroNum;
        }

        set
        {
            currMaxHeroNum = value;
        }
    }
   

    /// <summary>
    /// Keyed by skill slot (MasterSkillConfig.Pos), not by skill ID.
    /// </summary>
    private Dictionary<int, MasterSkillConfig> mMasterSkills;
    public Dictionary<int, MasterSkillConfig> MasterSkillConfigs
    {
        get
        {
            if (mMasterSkills == null)
            {
                mMasterSkills = new Dictionary<int, MasterSkillConfig>();
            }
            return mMasterSkills;
        }
        set
        {
            mMasterSkills = value;
        }
    }

    /// <summary>
    /// 更新主将技能配置
    /// </summary>
    public void UpdateMasterSkill(MasterSkillConfig config)
    {
        try
        {
            // Null configs and slots outside 0..3 are ignored silently.
            if (config == null)
            {
                return;
            }
            if (config.Pos < MASTER_SKILL_POS_1 || config.Pos > MASTER_SKILL_POS_4)
            {
                return;
            }
            // Every slot already holding a skill with the same ID is cleared, so one skill sits in
            // at most one slot; keys are gathered first because removing while enumerating Keys
            // would throw. Example: skill 7 in slot 0, then an update placing skill 7 at Pos 2,
            // clears slot 0 and fills slot 2.
            List<int> temp = new List<int>();
            foreach (int key in MasterSkillConfigs.Keys)
            {
                if (MasterSkillConfigs[key].ID == config.ID)
                {
                    temp.Add(key);
                }
            }

            foreach (int key in temp)
            {
                MasterSkillConfigs.Remove(key);
            }

            if (MasterSkillConfigs.ContainsKey(config.Pos))
            {
                MasterSkillConfigs.Remove(config.Pos);
            }

            MasterSkillConfigs[config.Pos] = config;
        }
        catch (Exception e)
        {
            // Errors are logged and not rethrown, so a failed update leaves the dictionary in
            // whatever state it reached.
            Debuger.LogError(e.Message);
        }

    }

    /// <summary>
    /// 位置有改变
    /// </summary>
    /// <returns>true:位置有改变 false:位置没变化</returns>
    public bool IsPosChange(FormationView formation)
    {
        // A different entry count means a change; otherwise each incoming position is looked up by
        // its index, and a missing slot or a different hero id also counts as a change.
        if (formation.postions.Length != PosInfo.Values.Count)
        {
            return true;
        }

        foreach (FormationPosView pos in formation.postions)
        {
            FormationPosView temp = GetFormationPos((Constants.HeroPositionType)pos.index);
            if (temp == null)
            {
                return true;
            }
            if (temp.heroId != pos.heroId)
            {
                return true;
            }

        }
        return false;
    }

    /// <summary>
    /// get config by direction
    /// </summary>
    /// <param name="pos">0,1,2</param>
    /// <returns></returns>
    public MasterSkillConfig GetMasterSkillByPos(int pos)
    {
        // An empty slot returns null.
        if (MasterSkillConfigs.ContainsKey(pos))
        {
            return MasterSkillConfigs[pos];
        }
        return null;
    }

    /// <summary>
    /// Get MasterSkillConfigs List
    /// </summary>
    public List<MasterSkillConfig> MasterSkillList
    {
        get
        {
            // A new list each call, so callers may modify it without touching the dictionary;
            // order follows dictionary enumeration.
            return new List<MasterSkillConfig>(MasterSkillConfigs.Values);
        }
    }

    /// <summary>
    /// format for break skill
    /// </summary>
    public string FormateMasterSkillIDs
    {
        get
        {
            // Joins skill IDs with commas and strips the trailing one: IDs 3 and 5 give "3,5", and
            // no skills give an empty string.
            string result = string.Empty;
            foreach (MasterSkillConfig item in MasterSkillConfigs.Values)
            {
                result = result + item.ID + ",";
            }

            if (result.Length > 0)
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
    }
    /// <summary>
    /// 突破技能模板ID列表
    /// </summary>
    public List<int> MasterSkillTemplateIDList
    {
        get
        {
            List<int> result = new List<int>();
            foreach (MasterSkillConfig item in MasterSkillConfigs.Values)
            {
                // Each template ID is the skill ID plus 100, so skill 12 yields 112.
                result.Add(item.ID + 100);
            }

            return result;
        }
    }

    /// <summary>
    /// 按pos方向(1,2,3,4)的顺序排列
    /// 从左排到右侧
    /// </summary>
    /// <returns></returns>
    public List<FormationPosView> GetFormationPosList()
    {
        // Sorted ascending by position index; helper entries (index 9 and up) land after all
        // fighting slots.
        List<FormationPosView> list = new List<FormationPosView>(PosInfo.Values);
        list.Sort(delegate(FormationPosView item1, FormationPosView item2)
            {
                return item1.index - item2.index;
            });
        return list;
    }


    /// <summary>
    /// 按pos升序排列的武将数据
    /// </summary>
    public List<HeroData> GetFormationHeroList()
    {
        List<FormationPosView> poss = GetFormationPosList();
        List<HeroData> list = new List<HeroData>();
        foreach (FormationPosView pos in poss)
        {
            // Heroes that role data cannot resolve are skipped, so the list can be shorter than
            // the position list.
            HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(pos.heroId);
            if (hero != null)
            {
                list.Add(hero);
            }
        }
        return list;
    }

    /// <summary>
    /// 当前使用的阵纹
    /// </summary>
    public FormationBuffItem currFormationBuff
    {
        set;
        get;
    }

    /// <summary>
    /// 通过武将ID取得位置信息
    /// 如果武将没上阵，返回null
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public FormationPosView GetFormationPosByHeroID(string heroID)
    {
        foreach (FormationPosView posItem in PosInfo.Values)
        {
            // Returns the first match in enumeration order, skipping null entries.
            if (posItem != null && posItem.heroId == heroID)
            {
                return posItem;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取指定位置的位置信息
    /// 如果没有，返回Null
    /// </summary>
    /// <param name="pos">点击位置</param>
    /// <returns></returns>
    public FormationPosView GetFormationPos(Constants.HeroPositionType pos)
    {
        if (PosInfo.ContainsKey(pos))
        {
            return PosInfo[pos];
        }
        return null;
    }

    /// <summary>
    /// 移除指定战阵位置的武将
    /// </summary>
    /// <param name="pos"></param>
    public void RemoveFormationPos(Constants.HeroPositionType pos)
    {
          // Only the given slot is cleared; FormationData.UpdateHeroPos relies on this to free a
          // target slot before placing a hero.
          FormationPosView temp = GetFormationPos(pos);
            if (temp != null)
            {
                PosInfo.Remove(pos);
            }
    }

    /// <summary>
    /// 战斗前武将信息数据
    /// </summary>
    public Dictionary<string, HeroSimpleInfo> HerosBeforeFight { get; set; }

    /// <summary>
    /// 记下当前战阵武将的战斗前属性
    /// </summary>
    public void RecordHeroInfo()
    {
        // Any previous snapshot is cleared and replaced. Entries are keyed by hero id, helper
        // slots included, and ids missing from role data are skipped.
        if (HerosBeforeFight != null)
        {
            HerosBeforeFight.Clear();
            HerosBeforeFight = null;
        }

        HerosBeforeFight = new Dictionary<string, HeroSimpleInfo>();
        foreach (FormationPosView form in mPosInfo.Values)
        {
            HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(form.heroId);
            if (hero != null)
            {
                HerosBeforeFight[form.heroId] = new HeroSimpleInfo(hero.heroView.id, hero.heroConfig.ID, hero.heroView.level,hero.heroView.exp,hero.heroView.levelupExp);
            }
        }
    }

}
