/*
 * Keeps the player's lineups and their formation-buff items (阵纹), loading both from the role view
 * at login and updating them afterwards. Lineups sit in a dictionary keyed by Formation.index,
 * with index 0 used as the default; buff items sit in one list shared by every lineup, and a
 * lineup refers to at most one of them through currFormationBuff. Several methods read mFormations
 * or mFormationBuffList directly, so they rely on LoadConfig or the lazy properties having created
 * those collections. FormationChange applies server count updates to buff items and raises the C#
 * delegates and Lua events so views can refresh. Hero placement edits go through UpdateHeroPos and
 * the Remove methods, which change Formation.PosInfo in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.GardeVan.Protocol;

/// <summary>
/// 玩家战阵数据
/// </summary>
public class FormationData : IDisposable
{

    #region Event

    /// <summary>
    /// 阵法数量改变
    /// </summary>
    /// <param name="item"></param>
    public delegate void FormationBuffChangeHandler(FormationBuffItem item);

    /// <summary>
    /// 阵法数量改变
    /// </summary>
    public FormationBuffChangeHandler OnFormationBuffChanged;

    /// <summary>
    /// 有新的阵法获得的处理函数类型
    /// </summary>
    /// <param name="item"></param>
    public delegate void FormationBuffAddHandler(FormationBuffItem item);

    /// <summary>
    /// 获得新的阵法
    /// </summary>
    public FormationBuffAddHandler OnFormationBuffAdd;

    /// <summary>
    /// 阵法移除的处理函数类型
    /// </summary>
    /// <param name="item"></param>
    public delegate void FormationBuffRemoveHandler(FormationBuffItem item);

    /// <summary>
    /// 阵法移除回调
    /// </summary>
    public FormationBuffRemoveHandler OnFormationBuffRemoved;

    /// <summary>
    /// 战阵更换 或者 排列太变化等
    /// </summary>
    public delegate void FormationChangeHandler(Formation f, bool heroChange = false);
    public FormationChangeHandler OnFormationChange;

    /// <summary>
    /// Lua侧的通用事件。
    /// </summary>
    public LuaEvent LuaOnFormationGot = new LuaEvent();
    /// <summary>
    /// Raised at the end of every FormationChange call with the affected item, which may be null.
    /// </summary>
    public LuaEvent LuaOnFormationChange = new LuaEvent();
    public LuaEvent LuaOnRoleFormationChange = new LuaEvent();

    #endregion

    /// <summary>
    /// 上次战阵战斗力更新时间
    /// </summary>
    public float LastFightUpdateTime
    {
        get;
        set;
    }

    /// <summary>
    /// 缓存下来的进入编辑战阵前的初始化战斗力
    /// </summary>
    public int FormationFight
    {
        // Set by LoadConfig to the default lineup's combat value, or 0 when index 0 was not
        // loaded.
        get;
        set;
    }

    #region Params

    /// <summary>
    /// 阵法列表
    /// </summary>
    private List<FormationBuffItem> mFormationBuffList;

    /// <summary>
    /// Keyed by Formation.index; LoadConfig overwrites the earlier entry when two views share an
    /// index.
    /// </summary>
    private Dictionary<int, Formation> mFormations;

    /// <summary>
    /// 当前玩家所有阵法列表
    /// key为阵法模板ID,value为阵法数据
    /// </summary>
    public Dictionary<int, Formation> FormationList
    {
        get
        {
            if (mFormations == null)
            {
                mFormations = new 
                    Dictionary<int, Formation>();
            }
            return mFormations;
        }
    }

    public List<FormationBuffItem> FormationBuffList
    {
        get
        {
            if (mFormationBuffList == null)
            {
                mFormationBuffList = new List<FormationBuffItem>();
            }
            return mFormationBuffList;
        }
    }


    /// <summary>
    /// 可用阵纹
    /// </summary>  
    public List<FormationBuffItem> FormationLevelableList
    {
        // Builds a new list on each read that leaves out Orange-quality items; the stored list
        // stays unchanged.
        get
        {
            if (mFormationBuffList == null)
            {
                mFormationBuffList = new List<FormationBuffItem>();
            }

            List<FormationBuffItem> list = new List<FormationBuffItem>();
            foreach (FormationBuffItem item in mFormationBuffList)
            {
                if (item.config.QualityType != QualityColor.Orange)
                {
                    list.Add(item);
                }
            }

            return list;
        }

    }

    /// <summary>
    /// 获取默认的阵
    /// </summary>
    /// <returns></returns>
    public Formation GetDefaultFormation()
    {
        // Index 0 is the default lineup; returns null when it was not loaded.
        return GetFormationByIndex(0);
    }


    /// <summary>
    /// 获取指定的阵
    /// </summary>
    /// <param name="index">阵对应的index,也就是模板ID</param>
    /// <returns></returns>
    public Formation GetFormationByIndex(int index)
    {
        Formation formation = null;
        // TryGetValue leaves formation null when the index is absent.
        FormationList.TryGetValue(index, out formation);
        return formation;
    }

    //检查formation是否存在
    public Formation GetFormationByID(string id)
    {
        // Linear scan comparing the string id, returning the first match.
        foreach (Formation formation in mFormations.Values)
        {
            if (formation.id.Equals(id))
            {
                return formation;
            }
        }
        return null;
    }

    /// <summary>
    /// 当前使用的阵法，由此索引映射到具体的阵法数据。
    /// </summary>
    public int CurrFormationIndex
    {
        get;
        set;
    }

    /// <summary>
    /// 当前使用的阵法包括，由此索引映射到具体的阵法数据。(临时)
    /// </summary>
    public int CurrTabIndex
    {
        get;
        set;
    }
    

    #endregion


    /// <summary>
    /// 加载战阵配置
    /// 登录时调用
    /// </summary>
    public void LoadConfig()
    {
      
        // Only role items of the formation-buff type become buff items; a stored level of 0 or
        // less is raised to 1.
        foreach (ItemView currentItem in GameDataManager.Instance.roleData.roleView.items)
        {
            if (currentItem.iType == ItemType.FormationBuffItemType)
            {
                FormationBuffItem item = new FormationBuffItem();
                item.info = new FormationBuffView(currentItem);
                if (item.info.level <= 0)
                {
                    item.info.level = 1;
                }
                item.config = GameConfigManager.Instance.formationConfig.GetFormationBuffByID(item.info.templateId);
                FormationBuffList.Add(item);
            }
        }

        // Each lineup is built inside its own try, so a bad view is logged and skipped while the
        // rest still load.
        foreach (FormationView currFormationData in GameDataManager.Instance.roleData.roleView.formations)
        {
            try
            {
                Formation formation = new Formation();
                formation.id = currFormationData.id;
                formation.index = currFormationData.index;
                //战斗力不由服务器自动计算，暂时由服务器返回
                formation.CompositeCombat = currFormationData.battlePower;
                // Break levels come from the view's pairs, and the break config is chosen from the
                // current break type and that type's level.
                formation.BreakLevels = IceConvertHelper.ConvertIntIntPairs(currFormationData.buffAdvanced);
                formation.currBreakType = currFormationData.buffAdvancedType;
                formation.formationBreak = Singleton<FormationBreakConfig>.Instance.GetData(currFormationData.GetBuffAdvancedLevel(currFormationData.buffAdvancedType), currFormationData.buffAdvancedType);
                Dictionary<int, int> currMasterSkills = IceConvertHelper.ConvertIntIntPairs(currFormationData.skills);
                // For each slot-to-skill pair the config's Pos is set to the slot key before
                // UpdateMasterSkill, which keeps slots within 0..3 and each skill ID in one slot;
                // unknown skill IDs are logged and skipped.
                if (currMasterSkills.Count>0)
                {
                    foreach (int skey in currMasterSkills.Keys)
                    {
                        int skillID = currMasterSkills[skey];
                        MasterSkillConfig currMasterSKill = FormationConfigManager.Instance.GetMasterSkill(skillID);
                        if (currMasterSKill != null)
                        {
                            currMasterSKill.Pos = skey;
                            formation.UpdateMasterSkill(currMasterSKill);
                        }
                        else
                        {
                            Debuger.LogError("The master skill is not exists. skill id:" + skillID);
                        }
                    }
                }

                if (currFormationData.postions!=null)
                {
                    foreach (FormationPosView item in currFormationData.postions)
                    {
                        // The view's index is cast to the position enum; a later view with the
                        // same index overwrites the earlier one.
                        Constants.HeroPositionType posType = (Constants.HeroPositionType)item.index;
                        formation.PosInfo[posType] = item;
                    }
                }

                // Resolved by buff item id against the list filled above, so buff items must load
                // before lineups; an empty id gives null.
                formation.currFormationBuff = GetFormationBuff(currFormationData.buffItemId);

                FormationList[formation.index] = formation;
            }
            catch (Exception ex)
            {
                Debuger.LogError(ex.ToString());
            }
        }

        // Stays 0 if no formation with index 0 was loaded.
        Formation defaultFormation = GetDefaultFormation();
        FormationFight = defaultFormation != null ? defaultFormation.CompositeCombat : 0;

        // Position-level and buff configs are loaded only after all lineups are built.
        FormationConfigManager.Instance.LoadPosLevelConfigs();
        FormationConfigManager.Instance.LoadFormationBuffconfigs();
    }
    
    /// <summary>
    /// 从阵法里移除武将
    /// </summary>
    /// <param name="heroId">武将ID</param>
    public FormationPosView RemoveFormationPosByHero(string heroId)
    {
        // Null or empty ids return null. Only the first lineup found holding the hero loses that
        // entry, and the removed view is returned, or null if the hero was not placed.
        if (string.IsNullOrEmpty(heroId))
        {
            return null;
        }

        Formation neededFormation = null;
        FormationPosView formationPos = null;
        foreach (Formation currentFormaiton in mFormations.Values)
        {
            FormationPosView temp =currentFormaiton.GetFormationPosByHeroID(heroId);
            if (temp != null)
            {
                neededFormation = currentFormaiton;
                formationPos = temp;
                break;
            }            
        }
        if (neededFormation != null && formationPos != null)
        {
            Constants.HeroPositionType posType = (Constants.HeroPositionType)formationPos.index;
            neededFormation.PosInfo.Remove(posType);
        }
       
        return formationPos;
    }

    /// <summary>
    /// 移除指定战阵位置的武将
    /// </summary>
    /// <param name="pos"></param>
    public void RemoveFormationPos(Constants.HeroPositionType pos)
    {
        // Clears the position in the first lineup that has it and stops; other lineups keep their
        // entry at that position.
        foreach (Formation currentFormaiton in mFormations.Values)
        {
            FormationPosView temp = currentFormaiton.GetFormationPos(pos);
            if (temp != null)
            {
                currentFormaiton.PosInfo.Remove(pos);
                break; 
            }
           
            
        }
    }
    
    /// <summary>
    /// 更新武将位置
    /// </summary>
    /// <param name="formation"></param>
    /// <param name="heroId"></param>
    /// <param name="pos"></param>
    public void UpdateHeroPos(Formation formation, string heroId, Constants.HeroPositionType pos)
    {
        //更新所有数据-
        formation.RemoveFormationPos(pos);
        // The target slot is cleared first, then the hero's old slot in this formation, so the hero
        // ends up in only one place here; other formations keep theirs.
        FormationPosView oldPos = formation.GetFormationPosByHeroID(heroId);
        if (oldPos != null)
        {
            formation.RemoveFormationPos((Constants.HeroPositionType)oldPos.index);
        }
        // A fresh view holding only index and heroId is stored, so no other field of a former view
        // in that slot carries over.
        FormationPosView formationPos = new FormationPosView();
        formationPos.index = (byte)pos;
        formationPos.heroId = heroId;
        formation.PosInfo[pos] = formationPos;
    }
    
    /// <summary>
    /// 从阵法埋纹列表里移除一批阵纹
    /// </summary>
    /// <param name="buff"></param>
    public void RemoveFormationBuffs(List<FormationBuffItem> buff)
    {
        // Null or empty input does nothing; items not in the list are ignored by List.Remove.
        if(buff == null || buff.Count ==0)
            return;

        foreach (FormationBuffItem currItem in buff)
        {
            mFormationBuffList.Remove(currItem);
        }
    }

    /// <summary>
    /// 根据武将ID获取所在阵法里的位置数据
    /// </summary>
    /// <param name="heroID">武将ID</param>
    /// <returns></returns>
    public FormationPosView GetFormationPosByHero(string heroId)
    {
        // Searches every lineup and returns the first match; the inner break ends the scan of one
        // lineup and the outer check returns at once.
        if (string.IsNullOrEmpty(heroId))
        {
            return null;
        }

        FormationPosView result = null;
        foreach (Formation currFormation in mFormations.Values)
        {
            foreach (FormationPosView formationPosInfo in currFormation.PosInfo.Values)
            {
                if (formationPosInfo.heroId.Equals(heroId))
                {
                    result = formationPosInfo;
                    break;
                }
            }

            if (result != null)
            {
                return result;
            }
        }

        return result;
    }

    /// <summary>
    /// 根据阵纹ID获取它被哪个阵法使用了
    /// </summary>
    /// <param name="formationBuffID">阵纹ID</param>
    /// <returns></returns>
    public Formation GetFormationByBuff(string formationBuffID)
    {
        // Matching uses the buff item's instance id (info.id), not its template.
        if (string.IsNullOrEmpty(formationBuffID))
        {
            return null;
        }

        if (mFormations == null)
        {
            return null;
        }

        foreach (Formation currFormation in mFormations.Values)
        {
            if (currFormation.currFormationBuff != null && currFormation.currFormationBuff.info.id.Equals(formationBuffID))
            {
                return currFormation;
            }
        }

    
        return null;
    }

    /// <summary>
    /// 获取可用的阵纹列表
    /// 如果exclusiveTemplateIDs为null，则返回整个阵纹列表
    /// 否则排除contains中的ID的条目
    /// </summary>
    /// <param name="exclusiveTemplateIDs"></param>
    /// <returns></returns>
    public List<FormationBuffItem> GetFormationBuffList(List<string> exclusiveTemplateIDs)
    {
        // With no exclusions the stored list itself is returned, so changes by the caller alter
        // it; otherwise a new list drops items whose info.id is excluded.
        if (exclusiveTemplateIDs == null || exclusiveTemplateIDs.Count == 0)
        {
            return FormationBuffList;
        }

        List<FormationBuffItem> list = new List<FormationBuffItem>();
        foreach (FormationBuffItem item in mFormationBuffList)
        {
            if (!exclusiveTemplateIDs.Contains(item.info.id))
            {
                list.Add(item);
            }
        }
        return list;
    }

    /// <summary>
    /// 返回没有被使用过的阵纹
    /// </summary>
    /// <returns></returns>
    public List<FormationBuffItem> GetFormationBuffNotUsed(string[] exclusiveIDs)
    {
        // An item is kept only if no lineup uses it and its id is not in exclusiveIDs; each item
        // triggers a scan of all lineups through GetFormationByBuff.
        List<FormationBuffItem> list = new List<FormationBuffItem>();

        if (mFormationBuffList != null)
        {
            foreach (FormationBuffItem item in mFormationBuffList)
            {
                Formation formation = GetFormationByBuff(item.info.id);

                if (formation != null || (exclusiveIDs != null && exclusiveIDs.Contains(item.info.id)))
                {

                }
                else
                {
                    list.Add(item);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// 通过阵纹ID取得阵纹信息
    /// </summary>
    public FormationBuffItem GetFormationBuff(string id)
    {
        // Compares the item's instance id; null or empty returns null.
        if (string.IsNullOrEmpty(id))
        {
            return null;
        }

        foreach (FormationBuffItem item in FormationBuffList)
        {
            if (item.info.id.Equals(id))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Matches config.Code against the given id, skipping null items and items without config.
    /// </summary>
    public List<FormationBuffItem> GetFormationBuffsByTemplateID(string id)
    {
        List<FormationBuffItem> list = new List<FormationBuffItem>();

        foreach (FormationBuffItem item in FormationBuffList)
        {
            if(item == null || item.config == null)
                continue;

            if (item.config.Code.Equals(id))
            {
                list.Add(item);
            }
        }
        return list;
    }

    /// <summary>
    /// 阵法变化
    /// </summary>
    /// <param name="buffView"></param>
    public void FormationChange(FormationBuffView buffView)
    {
        // A count of 0 or less removes the cached item and raises OnFormationBuffRemoved, doing
        // nothing if no item is cached.
        FormationBuffItem itemCache = GetFormationBuff(buffView.id);
        if (buffView.num <= 0)
        {
            if (itemCache != null)
            {
                mFormationBuffList.Remove(itemCache);
                if (OnFormationBuffRemoved != null)
                {
                    OnFormationBuffRemoved(itemCache);
                }
            }
        }
        else
        {
            if (itemCache != null)
            {
                // Only a rise is reported to Lua: going from 2 to 5 reports 3, and a drop reports
                // nothing; the whole info is then replaced.
                int changeNum = buffView.num - itemCache.info.num;
                if(changeNum > 0 && LuaOnFormationGot != null)
                    LuaOnFormationGot.Invoke(new object[] { buffView, changeNum });
                itemCache.info = buffView;
                if (OnFormationBuffChanged != null)
                {
                    OnFormationBuffChanged(itemCache);
                }
            }
            else
            {
                // A new item looks up its config by template ID, is appended, and reports its full
                // count to Lua as gained.
                itemCache = new FormationBuffItem();
                itemCache.info = buffView;
                itemCache.config = GameConfigManager.Instance.formationConfig.GetFormationBuffByID(itemCache.info.templateId);
                mFormationBuffList.Add(itemCache);
                if (OnFormationBuffAdd != null)
                {
                    OnFormationBuffAdd(itemCache);
                }
                // Remind add num (the num add into bag container directly)
                if(LuaOnFormationGot != null)
                    LuaOnFormationGot.Invoke(new object[] { buffView, itemCache.info.num });
            }
        }
        // Runs on every path, including a removal with no cached item, when it passes null.
        LuaOnFormationChange.Invoke(new object[] { itemCache });
    }


    /// <summary>
    /// 取得阵纹碎片包含的大阵纹列表
    /// </summary>
    /// <returns></returns>
    public List<FormationBuffConfig> GetFormationBuffsInFragment()
    {
        // Collects distinct, non-empty PropValue strings from bag items that have a props config;
        // these are used as keys to find buff configs.
        List<string> itemIDList = new List<string>();
        //先从背包里面获取当前角色拥有的阵纹碎片(因为阵纹只能通过碎片获得)
        foreach (PropsItemData propsItem in GameDataManager.Instance.itemData.items)
        {
            if (propsItem == null || propsItem.propsConfig == null)
            {
                continue;
            }

            string tempID = propsItem.propsConfig.PropValue;
            if (string.IsNullOrEmpty(tempID)||itemIDList.Contains(tempID))
            {
                continue;
            }

            itemIDList.Add(tempID);
        }

        //根据碎片去获取它对应的阵纹
        Dictionary <string, FormationBuffConfig> buffConfigList = GameConfigManager.Instance.formationConfig.GetFormationBuffMapByIDs(itemIDList);
        
        // Returns null rather than an empty list when no configs match.
        if(buffConfigList != null && buffConfigList.Count > 0)
        {
            List<FormationBuffConfig> list = new List<FormationBuffConfig>(buffConfigList.Values);
            //排序
            list.Sort(delegate(FormationBuffConfig config1, FormationBuffConfig config2)
                {
                    // Composable configs sort before others; within the same group higher qColorId
                    // comes first, so a composable 5 precedes a composable 3. int.Parse throws if
                    // pieceCtNo is not numeric text.
                    bool isConfig1Composable = GameDataManager.Instance.itemData.IsComposable(config1.Code,int.Parse(config1.pieceCtNo), config1.pieceCount);
                    bool isConfig2Composable = GameDataManager.Instance.itemData.IsComposable(config2.Code, int.Parse(config2.pieceCtNo), config2.pieceCount);
                    if (isConfig1Composable && isConfig2Composable)
                    {
                        return config2.qColorId - config1.qColorId;
                    }
                    else if (isConfig1Composable && !isConfig2Composable)
                    {
                        return -1;
                    }
                    else if (!isConfig1Composable && isConfig2Composable)
                    {
                        return 1;
                    }
                    else
                    {
                        return config2.qColorId - config1.qColorId;
                    }

                });
          
            return list;
        }
        return null;
    }




    /// <summary>
    /// 获取当前角色的编队信息
    /// </summary>
    /// <param name="currSelectedFormation">当前选中的编队</param>
    /// <returns></returns>
    public FormationDetail GetMyFormationDetail(Formation currSelectedFormation)
    {
        // The fight value always comes from the default lineup, not from currSelectedFormation;
        // heroes are keyed by hero view id, and Dictionary.Add throws if the same id appears
        // twice.
        FormationDetail detail = new FormationDetail();

        //role information
        detail.roleID = GameDataManager.Instance.roleData.roleView.id;
        detail.roleName = GameDataManager.Instance.roleData.roleView.name;
        // The head border array is read twice: element 0 is the head image and element 1 the
        // frame.
        detail.roleHead = UIUtils.GetMineHeadImgBorder()[0];
        detail.roleHeadFrame = UIUtils.GetMineHeadImgBorder()[1];
        detail.roleVip = GameDataManager.Instance.roleData.roleView.vip;
        detail.roleLevel = GameDataManager.Instance.roleData.roleView.level;
        detail.roleFightVal = GameDataManager.Instance.formationData.GetDefaultFormation().CompositeCombat;

       
        //出战阵容
        detail.formation =currSelectedFormation;

        List<HeroData> heroList = detail.formation.GetFormationHeroList();
        if (heroList != null)
        {
            foreach(HeroData hero in heroList)
            {
                detail.heros.Add(hero.heroView.id, hero);
            }
        }
        return detail;
    }

    /// <summary>
    /// 获取战阵最大战力
    /// </summary>
    /// <returns></returns>
    public int GetMaxFormationFightValue()
    {
         // Returns the highest CompositeCombat, or 0 when there are no lineups or none is above 0.
         Dictionary<int, Formation> list =FormationList;
         int maxFight = 0;
        foreach(Formation temp in list.Values)
        {
            if (maxFight < temp.CompositeCombat)
            {
                maxFight = temp.CompositeCombat;
            }
        }
        return maxFight;
    }


    public  void Dispose()
    {
        // Clears both collections but keeps the objects; delegates and Lua events are left
        // attached.
        if (mFormationBuffList != null)
        {
            mFormationBuffList.Clear();
        }

        if (mFormations != null)
        {
            mFormations.Clear();
        }
    }
}
