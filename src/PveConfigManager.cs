/*
 * Holds the PVE campaign data: chapters and stages from the Chapter and Stage tables, grouped per
 * difficulty in sorted maps keyed by id, plus the battle buffs. LoadChapter must run before the
 * chapter and stage lookups can find anything. It reloads buffs, clears every map, then links each
 * stage to its chapter through ChapterID, which also sets the stage's difficulty. Award strings
 * become DropItemInfo through GetDropItemInfo, which looks an id up in props, then equipment, then
 * formation buffs. Finding stages by item, challenge costs, scenes and stories query the database
 * on each call instead of the loaded maps.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using CommonUI.Display;
using CommonUI.Gemo;
using com.GardeVan.Protocol;

public class PveConfigManager
{
    /// <summary>
    /// Keyed by SceneID within each difficulty; the sorted map keeps chapters in ascending id
    /// order.
    /// </summary>
    private Dictionary<Constants.PvEDifficultyType, SortedDictionary<int, PvEChapterConfig>> mChapters;
    /// <summary>
    /// Keyed by stage ID within each difficulty; ascending order makes the lowest ID the first
    /// stage.
    /// </summary>
    private Dictionary<Constants.PvEDifficultyType, SortedDictionary<int, PvEStageConfig>> mStages;
    private Dictionary<int, PvEBuffConfig> mBuffs;//战斗中buff;
    /// <summary>
    /// Seeds the three difficulty keys so that indexing by SIMPLE, NORMAL or DIFFICULT finds a map;
    /// any other difficulty value throws KeyNotFoundException on lookup.
    /// </summary>
    public PveConfigManager()
    {
        mChapters = new Dictionary<Constants.PvEDifficultyType, SortedDictionary<int, PvEChapterConfig>>();
        mChapters[Constants.PvEDifficultyType.SIMPLE] = new SortedDictionary<int, PvEChapterConfig>();
        mChapters[Constants.PvEDifficultyType.NORMAL] = new SortedDictionary<int, PvEChapterConfig>();
        mChapters[Constants.PvEDifficultyType.DIFFICULT] = new SortedDictionary<int, PvEChapterConfig>();

        mStages = new Dictionary<Constants.PvEDifficultyType, SortedDictionary<int, PvEStageConfig>>();
        mStages[Constants.PvEDifficultyType.SIMPLE] = new SortedDictionary<int, PvEStageConfig>();
        mStages[Constants.PvEDifficultyType.NORMAL] = new SortedDictionary<int, PvEStageConfig>();
        mStages[Constants.PvEDifficultyType.DIFFICULT] = new SortedDictionary<int, PvEStageConfig>();
        mBuffs = new Dictionary<int, PvEBuffConfig>();
    }

    /// <summary>
    /// Returns the manager held by GameConfigManager rather than a separate object, so every caller
    /// shares the same loaded data.
    /// </summary>
    public static PveConfigManager Instance
    {
        get
        {
            return GameConfigManager.Instance.pveConfig;
        }
    }

    /// <summary>
    /// 当前关卡下一关
    /// </summary>
    public PvEStageConfig GetNextStage(Constants.PvEDifficultyType diffType, int lastStageId)
    {
        // An unknown lastStageId yields the first stage, and a NextID of 0 or less marks the end
        // and yields null. A NextID that names no stage in this difficulty is thrown, logged, and
        // also gives null.
        try
        {
            PvEStageConfig sso = null;
            if (!mStages[diffType].TryGetValue(lastStageId, out sso))
            {
                return GetFirstStage(diffType);
            }
            if (sso.NextID <= 0)
            {
                return null;
            }
            PvEStageConfig nextStage = null;
            if (!mStages[diffType].TryGetValue(sso.NextID, out nextStage))
            {
                throw new Exception("The stage of id " + sso.NextID + " is not exists.");
            }
            return nextStage;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
        return null;
    }

    /// <summary>
    /// Returns the stage with that ID in the given difficulty, or null when it is absent.
    /// </summary>
    public PvEStageConfig GetCurrStage(Constants.PvEDifficultyType diffType, int currStageId)
    {
        try
        {
            PvEStageConfig currStagePanel = null;
            if (!mStages[diffType].TryGetValue(currStageId, out currStagePanel))
            {
                return null;
            }

            return currStagePanel;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
        return null;
    }

    //不区分难度
    public PvEStageConfig GetStage(int stageID)
    {
        // Stage keys equal their IDs, so this returns the first stage with that ID found across
        // the difficulties, in the outer map's enumeration order.
        foreach (SortedDictionary<int, PvEStageConfig> sps in mStages.Values)
        {
            foreach (int i in sps.Keys)
            {
                if (sps[i].ID == stageID)
                {
                    return sps[i];
                }
            }
        }
        return null;
    }

    //寻找buff;
    public PvEBuffConfig GetPvEBuffConfig(int id)
    {
        // Null when loadBuffConfigs loaded no buff with that ID.
        if (mBuffs.ContainsKey(id))
        {
            return mBuffs[id];
        }
        return null;
    }

    /// <summary>
    /// Sorted keys make this the lowest stage ID. An empty difficulty makes ElementAt throw
    /// ArgumentOutOfRangeException, which GetNextStage catches but direct callers do not.
    /// </summary>
    public PvEStageConfig GetFirstStage(Constants.PvEDifficultyType diffType)
    {
        return mStages[diffType].ElementAt(0).Value;
    }

    /// <summary>
    /// Counts 5 stars for each Type 2 stage in the chapter: a chapter with three such stages and
    /// four others gives 15, and an unknown chapter gives 0.
    /// </summary>
    public int GetTotalStar(Constants.PvEDifficultyType diffType, int chapterID)
    {
        try
        {
            PvEChapterConfig pvec = GetPvEChapter(diffType, chapterID);
            if (pvec == null)
            {
                UnityEngine.Debug.Log("The chapterID is not exists. " + chapterID);
                return 0;
            }

            int total = 0;
            foreach (PvEStageConfig pvPanel in pvec.Stages)
            {
                if (pvPanel.Type == 2)
                {
                    total += 5;
                }
            }
            return total;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
        return 0;
    }

    /// <summary>
    /// 通过当前挑战的关卡查找连续关卡
    /// </summary>
    public List<PvEChapterConfig> GetChapterConfigs(Constants.PvEDifficultyType diffType, int currStageId)
    {
        // Returns every chapter of the difficulty whose SceneID is at most the current stage's
        // ChapterID, in ascending order; a stage in chapter 3 gives the loaded chapters numbered 3
        // or below. An unknown stage gives null.
        try
        {
            PvEStageConfig currStage = null;
            mStages[diffType].TryGetValue(currStageId, out currStage);

            if (currStage == null)
            {
                UnityEngine.Debug.Log("The pve config is not exists : " + currStageId);
                return null;
            }

            List<PvEChapterConfig> chapterPanels = new List<PvEChapterConfig>();
            foreach (KeyValuePair<int, PvEChapterConfig> item in mChapters[diffType])
            {
                if (item.Key <= currStage.ChapterID)
                {
                    chapterPanels.Add(item.Value);
                }
            }
            return chapterPanels;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
        return null;
    }

    /// <summary>
    /// 通过 Chapter id 及 难度来查找
    /// </summary>
    public PvEChapterConfig GetPvEChapter(Constants.PvEDifficultyType diffType, int chapterID)
    {
        // Null when the chapter is not loaded for that difficulty.
        PvEChapterConfig chapterPanel = null;
        mChapters[diffType].TryGetValue(chapterID, out chapterPanel);
        return chapterPanel;
    }

    //不区分难度
    public PvEChapterConfig GetPvEChapter(int chapterID)
    {
        // Returns the chapter from the first difficulty map, in enumeration order, that holds the
        // id.
        PvEChapterConfig chapterPanel = null;
        foreach (SortedDictionary<int, PvEChapterConfig> sps in mChapters.Values)
        {
            sps.TryGetValue(chapterID, out chapterPanel);
            if (chapterPanel != null)
            {
                return chapterPanel;
            }
        }
        return null;
    }

    /// <summary>
    /// The chapter with the lowest SceneID in the difficulty, or null when none are loaded.
    /// </summary>
    public PvEChapterConfig GetFirstChapter(Constants.PvEDifficultyType diffType)
    {
        SortedDictionary<int, PvEChapterConfig> chapters = mChapters[diffType];
        if (chapters.Count > 0)
        {
            return chapters.Values.First();
        }
        return null;
    }

    /// <summary>
    /// Buffs load first. Every map is then cleared so that a reload does not keep chapters or
    /// stages that no longer load.
    /// </summary>
    public void LoadChapter()
    {
        try
        {
            loadBuffConfigs();
            mStages[Constants.PvEDifficultyType.SIMPLE].Clear();
            mStages[Constants.PvEDifficultyType.NORMAL].Clear();
            mStages[Constants.PvEDifficultyType.DIFFICULT].Clear();
            mChapters[Constants.PvEDifficultyType.SIMPLE].Clear();
            mChapters[Constants.PvEDifficultyType.NORMAL].Clear();
            mChapters[Constants.PvEDifficultyType.DIFFICULT].Clear();
            // Only rows with IsOpen above 0 are loaded; stages that point to any other chapter are
            // skipped with a warning further down.
            List<PvEChapterConfig> list = StaticDatabase.Instance.queryData<PvEChapterConfig>("select * from Chapter where IsOpen > 0 order by SceneID");

            // A null list returns with every chapter and stage map left empty.
            if (list == null)
            {
                UnityEngine.Debug.Log("There is no chapter data in db.or db is not ready");
                return;
            }
            // Maps SceneID to chapter across all difficulties so a stage can find its chapter
            // without knowing its difficulty. If two difficulties share a SceneID, the later row
            // wins and stages attach to it.
            Dictionary<int, PvEChapterConfig> mMapChapters = new Dictionary<int, PvEChapterConfig>();
            foreach (PvEChapterConfig pvec in list)
            {
                pvec.AwardItems1 = ParseDropAwards(pvec.ItemShow1);//解析出物品
                pvec.AwardItems2 = ParseDropAwards(pvec.ItemShow2);//解析出物品
                pvec.AwardItems3 = ParseDropAwards(pvec.ItemShow3);//解析出物品
                // A Diff outside the three seeded keys makes the next line throw; the outer catch
                // logs it and the load ends with only the earlier rows kept.
                Constants.PvEDifficultyType diff = (Constants.PvEDifficultyType)pvec.Diff;

                // A repeat SceneID in the same difficulty replaces the earlier chapter.
                mChapters[diff][pvec.SceneID] = pvec;
                mMapChapters[pvec.SceneID] = pvec;

                pvec.ThroughParsed = StringUtils.ParseIntArray(pvec.Through);
            }

            // Columns are read by position, so each index below must match this SELECT list.
            string pveStage = "SELECT ID,Name,ChapterID,Type,NamePNG,StagePNG,StagePNG2,Location,Size,StageID,Monster,NextID,Words,Words2,EXP,Gold,ItemShow,FortPng,BattleBuff,BattleBuffDo,BGM FROM Stage ORDER BY ID";
            using (QueryResult result = StaticDatabase.Instance.query(pveStage))
            {
                while (result.Read())
                {
                    PvEStageConfig pvep = new PvEStageConfig();
                    pvep.ID = result.reader.GetInt32(0);
                    pvep.Name = result.reader.GetString(1);
                    pvep.ChapterID = result.reader.GetInt32(2);
                    pvep.Type = result.reader.GetInt32(3);
                    pvep.NamePNG = result.reader.GetString(4);
                    pvep.StagePNG = result.reader.GetString(5);
                    pvep.StagePNG2 = result.reader.GetString(6);
                    pvep.Location = result.reader.GetString(7);
                    pvep.Size = result.reader.GetString(8);
                    pvep.StageID = result.reader.GetString(9);
                    pvep.Monster = result.reader.GetString(10);
                    pvep.NextID = result.reader.GetInt32(11);
                    pvep.Words = result.reader.GetString(12);
                    pvep.Words2 = result.reader.GetString(13);
                    pvep.EXP = result.reader.GetInt32(14);
                    pvep.Gold = result.reader.GetInt32(15);
                    pvep.ItemShow = result.reader.GetString(16);
                    pvep.FortPng = result.reader.GetString(17);
                    pvep.BattleBuff = result.reader.GetInt32(18);
                    pvep.BattleBuffDo = result.reader.GetInt32(19);
                    pvep.BGM = result.reader.GetString(20);

                    // "120,80" becomes a point at (120, 80). Text without exactly two comma parts
                    // leaves LocationParsed unset, and a part that is not a number makes
                    // float.Parse throw, which ends the load.
                    if (pvep.Location != null && pvep.Location.Length > 0)
                    {
                        string[] locs = pvep.Location.Split(new char[] { ',' });
                        if (locs.Length == 2)
                        {
                            pvep.LocationParsed = new Point2D(float.Parse(locs[0]), float.Parse(locs[1]));
                        }
                    }
                    // Size follows the same two-part rule as Location.
                    if (pvep.Size != null && pvep.Size.Length > 0)
                    {
                        string[] szs = pvep.Size.Split(new char[] { ',' });
                        if (szs.Length == 2)
                        {
                            pvep.SizeParsed = new Size2D(float.Parse(szs[0]), float.Parse(szs[1]));
                        }
                    }
                    if (!string.IsNullOrEmpty(pvep.Monster))
                    {
                        pvep.MonsterParsed = StringUtils.ParseIntArray(pvep.Monster);
                    }
                    if (!string.IsNullOrEmpty(pvep.ItemShow))
                    {
                        pvep.ItemShowParsed = pvep.ItemShow.Split(new char[] { ';' });
                    }
                    // The stage takes its difficulty from its chapter and is added both to that
                    // difficulty's map and to the chapter's Stages list, in ID order because the
                    // query sorts by ID.
                    PvEChapterConfig panel = null;
                    mMapChapters.TryGetValue(pvep.ChapterID, out panel);
                    if (panel != null)
                    {
                        pvep.DiffType = (Constants.PvEDifficultyType)panel.Diff;
                        mStages[pvep.DiffType][pvep.ID] = pvep;
                        panel.Stages.Add(pvep);
                    }
                    else
                    {
                        Debuger.LogWarning("The Chapter " + pvep.ChapterID + " of stage " + pvep.ID + " is not exists");
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Any failure is logged and leaves the maps holding whatever loaded before it.
            Debuger.LogError(e.ToString());
        }
    }

    /// <summary>
    /// The four LIKE patterns match the id as the first, a middle, the last or the only entry of
    /// the semicolon-separated ItemShow. Quotes are doubled so the id stays inside the SQL string
    /// literal. No match gives null, not an empty list.
    /// </summary>
    public List<PvEStageConfig> GetStageByItemID(string itemID)
    {
        string safeItemID = itemID == null ? null : itemID.Replace("'", "''");
        List<PvEStageConfig> list = StaticDatabase.Instance.queryData<PvEStageConfig>(
            string.Format("select * from Stage where ItemShow like '{0};%' or ItemShow like  '%;{0};%' or ItemShow like  '%;{0}' or ItemShow like  '{0}'", safeItemID));
        if (list == null || list.Count == 0)
        {
            return null;
        }
        return list;
    }

    /// <summary>
    /// Uses the same match as GetStageByItemID, limited to Type 2 stages. DiffType is filled from
    /// the chapter found across difficulties and keeps its default when that chapter is not loaded.
    /// </summary>
    public List<PvEStageConfig> GetBigStageByItemID(string itemID)
    {
        string safeItemID = itemID == null ? null : itemID.Replace("'", "''");
        List<PvEStageConfig> list = StaticDatabase.Instance.queryData<PvEStageConfig>(
            string.Format("select * from Stage where (ItemShow like '{0};%' or ItemShow like  '%;{0};%' or ItemShow like  '%;{0}' or ItemShow like  '{0}') and Type=2", safeItemID));
        if (list == null || list.Count == 0)
        {
            return null;
        }
        foreach (PvEStageConfig stage in list)
        {
            PvEChapterConfig chapterCfg = Instance.GetPvEChapter(stage.ChapterID);
            if (chapterCfg != null)
            {
                stage.DiffType = (Constants.PvEDifficultyType)chapterCfg.Diff;
            }
        }

        return list;
    }

    /// <summary>
    /// Brackets are stripped and the rest is read as id and count pairs: "[item001,2],[item002,5]"
    /// becomes item001 with 2 and item002 with 5. The loop bound ignores an odd trailing element, a
    /// count that is not a number throws to the caller, and ids that resolve to nothing are logged
    /// and skipped. Empty input gives null.
    /// </summary>
    private List<DropItemInfo> ParseDropAwards(string awardStr)
    {
        if (string.IsNullOrEmpty(awardStr))
        {
            return null;
        }
        string finalStr = awardStr.Replace("[", string.Empty).Replace("]", string.Empty);

        string[] strs = finalStr.Split(new char[] { ',' });

        List<DropItemInfo> ret = new List<DropItemInfo>();

        for (int i = 0; i < strs.Length - 1; i += 2)
        {
            string id = strs[i];
            int num = int.Parse(strs[i + 1]);
            DropItemInfo dii = GetDropItemInfo(id);

            if (dii != null)
            {
                dii.num = num;
                ret.Add(dii);
            }
            else
            {
                UnityEngine.Debug.Log("Chpater Award Item " + id + " is Not Exists.");
            }
        }
        return ret;
    }

    // 解析对应id对应的道具
    public DropItemInfo GetDropItemInfo(string ID)
    {
        // Tables are tried in the order props, equipment, formation buffs, and the first hit wins,
        // so an id found in more than one table resolves as a prop. Each call builds a new
        // DropItemInfo, so a caller can set num without touching other results; null when no table
        // has the id.
        DropItemInfo dropInfo = null;

        //item
        PropsConfig prop = GameConfigManager.Instance.propsConfig.QueryPropsById(ID);
        if (prop != null)
        {
            dropInfo = new DropItemInfo();
            dropInfo.ID = prop.ItemID;
            dropInfo.name = prop.Name;
            dropInfo.icon = prop.Icon;
            dropInfo.ItemType = ItemType.DefaultItemType;
            dropInfo.quality = (QualityColor)prop.ColorId;
            dropInfo.desc = prop.Desc;

            // Only the props branch sets PropsType; equipment and formation results keep the
            // default value.
            dropInfo.PropsType = (PropsType)prop.ItemTypeID;

            return dropInfo;
        }

        //equip
        EquipConfig equip = GameConfigManager.Instance.equipConfig.GetEquipById(ID);
        if (equip != null)
        {
            dropInfo = new DropItemInfo();
            dropInfo.ID = equip.ID;
            dropInfo.name = equip.Name;
            dropInfo.icon = equip.Icon;
            dropInfo.ItemType = ItemType.EquipItemType;
            dropInfo.quality = (QualityColor)equip.qColorId;
            dropInfo.desc = equip.Desc;

            return dropInfo;
        }

        //阵法
        FormationBuffConfig formationBuf = GameConfigManager.Instance.formationConfig.GetFormationBuffByID(ID);
        if (formationBuf != null)
        {
            dropInfo = new DropItemInfo();
            dropInfo.ID = formationBuf.Code;
            dropInfo.name = formationBuf.Name;
            dropInfo.icon = formationBuf.icon;
            dropInfo.ItemType = ItemType.FormationBuffItemType;
            dropInfo.quality = formationBuf.QualityType;
            dropInfo.desc = formationBuf.Desc;

            return dropInfo;
        }

        return null;
    }


    public PvEChallengeConfig GetChallengeConfig(int times)
    {
        // Returns the first row whose time equals times, or null when there is none.
        string sql = "select * from PvEChallengeConfig where time = " + times;
        List<PvEChallengeConfig> list = StaticDatabase.Instance.queryData<PvEChallengeConfig>(sql);
        if (list != null && list.Count > 0)
        {
            return list.First();
        }
        return null;
    }

    public void loadBuffConfigs()
    {
        // The map is cleared before it is refilled, so a null or empty result leaves no buffs; a
        // repeat ID keeps the last row.
        string sql = "select * from PvEBuffConfig";
        List<PvEBuffConfig> list = StaticDatabase.Instance.queryData<PvEBuffConfig>(sql);
        mBuffs.Clear();
        if (list != null && list.Count > 0)
        {
            foreach (PvEBuffConfig pbc in list)
            {
                mBuffs[pbc.ID] = pbc;
            }
        }
    }
}

public class PvEChapterConfig
{
    #region private properties
    private List<DropItemInfo> mAwards;
    private List<PvEStageConfig> mStages;
    private string mStory;
    private string mStory2;
    #endregion
    /// <summary>
    /// Stages starts empty and is filled by LoadChapter as it links each stage to this chapter.
    /// </summary>
    public PvEChapterConfig()
    {
        mAwards = new List<DropItemInfo>();
        mStages = new List<PvEStageConfig>();
    }

    #region public properties
    public int SceneID { get; set; }

    public string SceneName { get; set; }

    public int Diff { get; set; }

    public bool IsOpen { get; set; }

    public string Through { get; set; }

    public int[] ThroughParsed { get; set; }

    public int KingLV { get; set; }

    public int AwardStarLV1 { get; set; }

    public int AwardStarLV2 { get; set; }

    public int AwardStar1 { get; set; }


    public string BackPng { get; set; }

    /// <summary>
    /// Holds a story id; reading it calls GetStory, a database query on every access, and returns
    /// that story's Word1 text, or empty when no story matches.
    /// </summary>
    public string Story
    {
        get
        {
            PvEStoryConfig storyCfg = PvEStoryConfig.GetStory(mStory);
            return storyCfg == null ? string.Empty : storyCfg.Word1;
        }
        set
        {
            mStory = value;
        }
    }

    public string Story2
    {
        get
        {
            PvEStoryConfig storyCfg = PvEStoryConfig.GetStory(mStory2);
            return storyCfg == null ? string.Empty : storyCfg.Word1;
        }
        set
        {
            mStory2 = value;
        }
    }

    public string ItemShow1 { get; set; }

    public string ItemShow2 { get; set; }

    public string ItemShow3 { get; set; }

    public List<DropItemInfo> AwardItems1 { get; set; }

    public List<DropItemInfo> AwardItems2 { get; set; }

    public List<DropItemInfo> AwardItems3 { get; set; }

    public List<PvEStageConfig> Stages { get { return mStages; } }
    #endregion

    //查找
    public PvEStageConfig GetStage(int id)
    {
        // Linear search over this chapter's stages; null when absent.
        foreach (PvEStageConfig pvep in mStages)
        {
            if (pvep.ID == id)
            {
                return pvep;
            }
        }
        return null;
    }
}


/// <summary>
/// DiffType and the Parsed fields are set by LoadChapter from the raw text columns.
/// </summary>
public class PvEStageConfig
{
    public PvEStageConfig() { }

    public int ID { get; set; }

    public string Name { get; set; }

    public int ChapterID { get; set; }

    public Constants.PvEDifficultyType DiffType { get; set; }

    public int Type { get; set; }

    public string NamePNG { get; set; }

    public string StagePNG { get; set; }

    public string StagePNG2 { get; set; }

    public string Location { get; set; }

    public Point2D LocationParsed { get; set; }

    public string Size { get; set; }

    public Size2D SizeParsed { get; set; }

    public int SceneNum { get; set; }

    public string StageID { get; set; }

    public string Monster { get; set; }

    public int[] MonsterParsed { get; set; }

    public int NextID { get; set; }

    public string Words { get; set; }

    public string Words2 { get; set; }

    public int EXP { get; set; }

    public int Gold { get; set; }

    public string ItemShow { get; set; }

    public string[] ItemShowParsed { get; set; }

    public string FortPng { get; set; }

    public int BattleBuff { get; set; }

    public int BattleBuffDo { get; set; }

    public string BGM { get; set; }

    public List<PvESceneConfig> Scenes { get; set; }

    /// <summary>
    /// Type 2 is the same test used by GetTotalStar and GetBigStageByItemID.
    /// </summary>
    public bool IsBigStage { get { return Type == 2; } }
}

//关卡内场景,景
public class PvESceneConfig
{
    public PvESceneConfig()
    { }

    public string StageID { get; set; }

    public int StageNum { get; set; }

    public int NextNum { get; set; }

    public int ResID { get; set; }

    public string Monster { get; set; }

    public bool IsBoss { get; set; }

    public int LordID { get; set; }

    public int IsPK { get; set; }

    public string VSTips { get; set; }

    public string Pose1 { get; set; }

    public string Pose2 { get; set; }

    public int MaxEnergy { get; set; }

    public float Modelscale { get; set; }

    /// <summary>
    /// 根据stageID获取需要的场景
    /// </summary>
    public static List<PvESceneConfig> GetScenesByStage(int stageID)
    {
        // Returns one stage's scenes in StageNum order; the int argument keeps the formatted SQL
        // numeric.
        string sql = "select * from Scene where StageID = {0} order by StageNum";
        return StaticDatabase.Instance.queryData<PvESceneConfig>(string.Format(sql, stageID));
    }
}

//挑战次数
public class PvEChallengeConfig
{
    public PvEChallengeConfig()
    { }

    public int time { get; set; }

    public int Spendingot { get; set; }

    public int Getphysical { get; set; }
}

public class PvEBuffConfig
{
    public PvEBuffConfig()
    { }

    public int ID { get; set; }

    public string Name { get; set; }

    public string note { get; set; }

    public int Buff { get; set; }

    public int Level { get; set; }

    public string ImageName { get; set; }
}

//关卡内插入剧情字段
public class PvEStoryConfig
{
    public PvEStoryConfig()
    { }

    public int ID { get; set; }

    public string Word1 { get; set; }

    public string Voice1 { get; set; }

    public static PvEStoryConfig GetStory(string ID)
    {
        // Only text that parses as an int reaches the query, so empty or non-numeric ids give
        // null, as does an id with no row.
        if (string.IsNullOrEmpty(ID))
        {
            return null;
        }
        int storyId;
        if (!int.TryParse(ID, out storyId))
        {
            return null;
        }
        string sql = "select * from StageStory where ID = " + storyId;
        List<PvEStoryConfig> list = StaticDatabase.Instance.queryData<PvEStoryConfig>(sql);
        if (list != null && list.Count > 0)
        {
            return list.First();
        }
        return null;
    }
}

/// <summary>
/// 掉落道具
/// </summary>
public class DropItemInfo : Item
{
    public DropItemInfo() { }

    public com.GardeVan.Protocol.ItemType ItemType { get; set; }

    /// <summary>
    /// 提供给flash,代码中暂时不要用
    /// </summary>
    public int ItemTypeInt { get { return (int)ItemType; } }

    public string ID { get; set; }

    public string icon { get; set; }

    /// <summary>
    /// 是否为宝箱
    /// </summary>
    public bool IsChest
    {
        get
        {
            return this.PropsType == global::PropsType.PROPS_TYPE_CHESTS;
        }
    }

    /// <summary>
    /// 根据ID获取图片的完整路径
    /// </summary>
    /// <value>The IconParsed.</value>
    public Image IconParsed
    {
        get
        {
            // Loads the image from the spicon folder by icon name on every access.
            return LoaderUtils.LoadImage("/icons/spicon/", icon);
        }
    }

    /// <summary>
    /// 根据道具的类型获取对应的图片,用于显示在icon上面的小图片
    /// </summary>
    /// <value>The prop type image.</value>
    public CommonUI.Display.Image PropTypeImage
    {
        get
        {
            // Fragments and souls get an overlay image from the common folder; every other type
            // gives null.
            string img = string.Empty;
            switch (this.PropsType)
            {
                case global::PropsType.PROPS_TYPE_FRAGMENT:
                    img = "ui_common_suipian";
                    break;
                case global::PropsType.PROPS_TYPE_SOUL:
                    img = "ui_guanka_jianghun";
                    break;
                default:
                    break;
            }

            if (string.IsNullOrEmpty(img))
            {
                return null;
            }
            return LoaderUtils.LoadImage("/common/", img);
        }
    }

    public com.GardeVan.Protocol.QualityColor quality { get; set; }

    public int qualityInt { get { return (int)quality; } }

    public string name { get; set; }

    public int num { get; set; }

    public string desc { get; set; }


    #region 扩大了,道具表里面的类型也往这里放
    /// <summary>
    /// 道具的种类,碎片/... 区别宝箱
    /// </summary>
    public global::PropsType PropsType { get; set; }

    /// <summary>
    /// 枚举类型PropsType的整形值,提供给flahs
    /// </summary>
    public int PropsTypeInt { get { return (int)this.PropsType; } }
    #endregion
}

public class EnemyHero
{
    public EnemyHero()
    {

    }

    public HeroMonsterConfig config { get; set; }

    public bool isBoss { get; set; }

    public com.GardeVan.Protocol.QualityColor quality
    {
        get
        {
            // Computed on each access from config.Color through the quality map, so config must be
            // set first.
            return QualityMapConfigManager.Instance.GetQualityColorByQLevel(this.config.Color);
        }
    }
}
