/*
 * Holds the player's PvE progress for each difficulty and answers the questions the PvE screens
 * ask about it. Per difficulty it keeps three things: each stage's stars, where having an entry
 * means the stage is cleared; the server's CopyDetail for each stage; and the current frontier
 * stage. LoadConfig fills all three from chapterInfo's three arrays and must run after chapterInfo
 * is set. Within it, the star tables are filled before ParseCurrStage walks the configured stage
 * chain against them. UpdateStar then keeps the tables current after battles. Other methods
 * combine this state with config and VIP data for unlock checks, reset costs and star totals, and
 * keep story and chapter-popup flags in PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.GardeVan.Protocol;

/// <summary>
/// 副本数据描述类
/// </summary>
public class PvEData : IDisposable
{

    /// <summary>
    /// 章节信息
    /// </summary>
    public BigCopyView chapterInfo;
    /// <summary>
    /// 各难度关卡星数
    /// </summary>
    Dictionary<Constants.PvEDifficultyType, Dictionary<int, int>> mStars = new Dictionary<Constants.PvEDifficultyType, Dictionary<int, int>>();
    /// <summary>
    /// Keyed by difficulty, then by copyId. UpdateStar stores under copy.copyId, while
    /// GetLastFullStarStage and GetStageView read with stage IDs, so both are treated as the same
    /// number.
    /// </summary>
    Dictionary<Constants.PvEDifficultyType, Dictionary<int, CopyDetail>> mStageData = new Dictionary<Constants.PvEDifficultyType, Dictionary<int, CopyDetail>>();
    /// <summary>
    /// 各难度的当前关卡
    /// </summary>
    Dictionary<Constants.PvEDifficultyType, PvEStageConfig> mCurrStages = new Dictionary<Constants.PvEDifficultyType, PvEStageConfig>();

    /// <summary>
    /// Starts true, so IsChapterOver can succeed before anything sets IsShowLast.
    /// </summary>
    bool mShowLast = true;
    Constants.PvEDifficultyType mLastDiffType;
    int mLastChapterID;
    /// <summary>
    /// Cache behind LastStage; null means the next read rebuilds it.
    /// </summary>
    PvEStageData lastStageData;
    List<int> mCompletedStories = new List<int>();

    /// <summary>
    /// Marks stage 1010 cleared with one star on all three difficulties, then derives the frontier
    /// stages. The stars must be set first, because ParseCurrStage returns null for a difficulty
    /// with no star table.
    /// </summary>
    public void GenerateTestData()
{
    mStars[Constants.PvEDifficultyType.SIMPLE] = new Dictionary<int, int>();
    mStars[Constants.PvEDifficultyType.SIMPLE][1010] = 1;
    mStars[Constants.PvEDifficultyType.NORMAL] = new Dictionary<int, int>();
    mStars[Constants.PvEDifficultyType.NORMAL][1010] = 1;
    mStars[Constants.PvEDifficultyType.DIFFICULT] = new Dictionary<int, int>();
    mStars[Constants.PvEDifficultyType.DIFFICULT][1010] = 1;

    mCurrStages[Constants.PvEDifficultyType.SIMPLE] = ParseCurrStage(Constants.PvEDifficultyType.SIMPLE);
    mCurrStages[Constants.PvEDifficultyType.NORMAL] = ParseCurrStage(Constants.PvEDifficultyType.NORMAL);
    mCurrStages[Constants.PvEDifficultyType.DIFFICULT] = ParseCurrStage(Constants.PvEDifficultyType.DIFFICULT);
}

/// <summary>
/// chapterInfo must be non-null with three non-null arrays. Junior maps to SIMPLE, Senior to NORMAL
/// and Top to DIFFICULT. Config loads first because ParseCurrStage reads pveConfig.
/// </summary>
public void LoadConfig()
{
    GameConfigManager.Instance.pveConfig.LoadChapter();
    GameConfigManager.Instance.monsterConfig.LoadMonsters();
    stars[Constants.PvEDifficultyType.SIMPLE] = parseStarData(chapterInfo.copyJunior);
    stars[Constants.PvEDifficultyType.NORMAL] = parseStarData(chapterInfo.copySenior);
    stars[Constants.PvEDifficultyType.DIFFICULT] = parseStarData(chapterInfo.copyTop);
    mStageData[Constants.PvEDifficultyType.SIMPLE] = parseStageData(chapterInfo.copyJunior);
    mStageData[Constants.PvEDifficultyType.NORMAL] = parseStageData(chapterInfo.copySenior);
    mStageData[Constants.PvEDifficultyType.DIFFICULT] = parseStageData(chapterInfo.copyTop);

    currStages[Constants.PvEDifficultyType.SIMPLE] = ParseCurrStage(Constants.PvEDifficultyType.SIMPLE);
    currStages[Constants.PvEDifficultyType.NORMAL] = ParseCurrStage(Constants.PvEDifficultyType.NORMAL);
    currStages[Constants.PvEDifficultyType.DIFFICULT] = ParseCurrStage(Constants.PvEDifficultyType.DIFFICULT);
}

    public bool IsGotoFullStar { get; set; }

public bool IsShowWarmupWin { get; set; }
public WarmupView lastWarmupData { get; set; }

/// <summary>
/// A null array throws in foreach; null entries are skipped. A duplicate copyId keeps the last
/// entry's star value.
/// </summary>
Dictionary<int, int> parseStarData(CopyDetail[] stages)
{
    Dictionary<int, int> result = new Dictionary<int, int>();
    foreach (CopyDetail stage in stages)
    {
        if (stage != null)
        {
            result[stage.copyId] = stage.star;
        }
    }
    return result;
}

/// <summary>
/// Same filtering as parseStarData, but keeps the whole CopyDetail so challenge and reset counts
/// stay reachable.
/// </summary>
Dictionary<int, CopyDetail> parseStageData(CopyDetail[] stages)
{
    Dictionary<int, CopyDetail> result = new Dictionary<int, CopyDetail>();
    foreach (CopyDetail stage in stages)
    {
        if (stage != null)
        {
            result[stage.copyId] = stage;
        }
    }
    return result;
}

/// <summary>
/// Tests from highest to lowest. A difficulty qualifies when it has a frontier entry and its first
/// chapter passes both the prerequisite-chapter and role-level checks. SIMPLE is returned whenever
/// neither higher difficulty qualifies.
/// </summary>
public Constants.PvEDifficultyType GetMaxDiffType()
{
    if (currStages.ContainsKey(Constants.PvEDifficultyType.DIFFICULT))
    {
        PvEChapterConfig  chapter = GameConfigManager.Instance.pveConfig.GetFirstChapter(Constants.PvEDifficultyType.DIFFICULT);
        if (IsChapterThroughMatch(chapter) &&IsChapterLevelMatch(chapter))
        {
            return Constants.PvEDifficultyType.DIFFICULT;
        }
    }
    if (currStages.ContainsKey(Constants.PvEDifficultyType.NORMAL))
    {
        PvEChapterConfig chapter = GameConfigManager.Instance.pveConfig.GetFirstChapter(Constants.PvEDifficultyType.NORMAL);
        if (IsChapterThroughMatch(chapter) && IsChapterLevelMatch(chapter))
        {
            return Constants.PvEDifficultyType.NORMAL;
        }
    }
    if (currStages.ContainsKey(Constants.PvEDifficultyType.SIMPLE))
    {
        return Constants.PvEDifficultyType.SIMPLE;
    }
    return Constants.PvEDifficultyType.SIMPLE;
}

    /// <summary>
    /// 获取当前副本总星数
    /// </summary>
    /// <returns></returns>
    public int GetTotalStar()
{
    // Sums stars over every difficulty, counting only stages whose config Type is 2. Stages
    // without config are skipped. For example, SIMPLE {1010:3 with Type 2, 1011:2 with Type 1}
    // gives 3.
    int star = 0;
    foreach (KeyValuePair<Constants.PvEDifficultyType, Dictionary<int, int>> pair in mStars)
    {
        foreach (KeyValuePair<int, int> stagePair in pair.Value)
        {
            PvEStageConfig stage = GameConfigManager.Instance.pveConfig.GetCurrStage(pair.Key, stagePair.Key);
            if (stage != null && stage.Type == 2)
            {
                star += stagePair.Value;
            }
        }
    }
    return star;
}

    /// <summary>
    /// 获取当前副本总星数
    /// </summary>
    /// <returns></returns>
    public int GetTotalStar(Constants.PvEDifficultyType diffType, int chapterID)
{
    // Same sum, limited to one chapter. The mStars indexer throws KeyNotFoundException when
    // diffType has no table.
    int star = 0;
    Dictionary<int, int> stageDict = mStars[diffType];

    foreach (KeyValuePair<int, int> stagePair in stageDict)
    {
        PvEStageConfig stage = GameConfigManager.Instance.pveConfig.GetCurrStage(diffType, stagePair.Key);
        if (stage != null && stage.ChapterID == chapterID && stage.Type == 2)
        {
            star += stagePair.Value;
        }
    }
    return star;
}

public bool IsChapterComplete(Constants.PvEDifficultyType diffType, PvEChapterConfig chapter)
{
    // The chapter counts as complete once its last configured stage has any star entry, even zero.
    // An empty Stages list throws here.
    PvEStageConfig lastStage = chapter.Stages[chapter.Stages.Count - 1];
    Dictionary<int, int> stageDict = mStars[diffType];

    return stageDict.ContainsKey(lastStage.ID);
}

    public int GetStar(Constants.PvEDifficultyType diffType, int stageID)
{
    // Returns 0 both for unknown difficulties and stages and for a cleared stage with zero stars.
    Dictionary<int, int> dict = null;
    mStars.TryGetValue(diffType, out dict);
    if (dict == null)
    {
        return 0;
    }
    if (dict.ContainsKey(stageID))
    {
        return dict[stageID];
    }
    return 0;
}

/// <summary>
/// 副本关卡是否开启
/// </summary>
/// <param name="diffType"></param>
/// <param name="stageID"></param>
/// <returns></returns>
public bool IsStageOpen(Constants.PvEDifficultyType diffType, int stageID)
{
    // Chapter gates come first: role level and cleared prerequisite chapters. After that a stage
    // is open if it was already cleared or is the current frontier stage. Config is read through
    // PveConfigManager.Instance here rather than GameConfigManager.
    Dictionary<int, int> dict = null;
    mStars.TryGetValue(diffType, out dict);
    PvEStageConfig stageConfig = PveConfigManager.Instance.GetStage(stageID);
    PvEStageConfig currStage = GetCurrStage(diffType);
    PvEChapterConfig chapterConfig = PveConfigManager.Instance.GetPvEChapter(diffType, stageConfig.ChapterID);
    
    if (!IsChapterLevelMatch(chapterConfig) || !IsChapterThroughMatch(chapterConfig))
    {
        return false;
    }
    return (dict != null && dict.ContainsKey(stageID)) || (stageConfig != null && currStage.ID == stageID);
}

/// <summary>
/// 更新星数
/// </summary>
/// <param name="starNum"></param>
public void UpdateStar(CopyDetail copy, PvEStageConfig stage, int starNum)
{
    try
    {
        if (stage == null)
        {
            return;
        }

        // Saves the frontier before any advance, so IsOverCurrStage and IsBeginCurrStage can later
        // tell that it moved.
        LastCurrStageID = currStages[stage.DiffType].ID;
        int oldStarNum = -1;
        // TryGetValue writes 0 into oldStarNum when the stage is absent, so a new entry is only
        // added when starNum is at least 1. Stars are only ever raised.
        stars[stage.DiffType].TryGetValue(stage.ID, out oldStarNum);

        if (starNum > oldStarNum)
        {
            stars[stage.DiffType][stage.ID] = starNum;
        }
        PvEStageConfig nextStage = GameConfigManager.Instance.pveConfig.GetCurrStage(stage.DiffType, stage.NextID);

        // The frontier advances only when the played stage is at or beyond it and a next stage
        // exists. Example: frontier 1012, clearing 1012 with NextID 1013 moves it to 1013;
        // replaying 1010 leaves it alone.
        if (nextStage != null && stage.NextID > 0 && stage.ID >= currStages[stage.DiffType].ID)
        {
            currStages[stage.DiffType] = GameConfigManager.Instance.pveConfig.GetCurrStage(stage.DiffType, stage.NextID);
        }
        // The detail is stored even when the star count did not improve, so challenge counts stay
        // current.
        mStageData[stage.DiffType][copy.copyId] = copy;
    }
    catch (Exception ex) {
        // An exception is logged and swallowed. Steps already done stay applied, for example
        // raised stars without the frontier change.
        Debuger.LogError(ex);
    }
}

/// <summary>
/// 最近的三星关卡
/// </summary>
/// <returns></returns>
public PvEStageConfig GetLastFullStarStage()
{
    // Returns the first hit, searching DIFFICULT, then NORMAL, then SIMPLE. Any exception is
    // logged as a warning and null is returned.
    try
    {
        PvEStageConfig result = GetLastFullStarStage(Constants.PvEDifficultyType.DIFFICULT);
        if (result == null)
        {
            result = GetLastFullStarStage(Constants.PvEDifficultyType.NORMAL);
            if (result == null)
            {
                result = GetLastFullStarStage(Constants.PvEDifficultyType.SIMPLE);
            }
        }

        return result;
    }catch(Exception ex)
    {
        Debuger.LogWarning(ex);
    }
    return null;
}

private PvEStageConfig GetLastFullStarStage(Constants.PvEDifficultyType diff)
{
    if (!mStars.ContainsKey(diff))
    {
        return null;
    }
    // Reverses the dictionary's enumeration order so the most recently added stages are checked
    // first.
    List<int> stageIDList = new List<int>(mStars[diff].Keys);
    stageIDList.Reverse();
    foreach (int i in stageIDList)
    {
        int star = mStars[diff][i];
        CopyDetail copyDetail = null;
        // Reads mStageData with the same key as mStars; a difficulty missing from mStageData
        // throws here.
        mStageData[diff].TryGetValue(i, out copyDetail);
        PvEStageConfig stageConfig = GameConfigManager.Instance.pveConfig.GetStage(i);
        // A match needs exactly 5 stars, a stored detail, a big stage and a challengeTime above
        // zero.
        if (star == 5 && copyDetail != null && stageConfig != null &&  stageConfig.IsBigStage && copyDetail.smallView.challengeTime > 0)
        {
            return stageConfig;
        }
    }
    return null;
    
}

public bool IsChapterLevelMatch(PvEChapterConfig chapter)
{
    // A role level equal to KingLV passes.
    return GameDataManager.Instance.roleData.roleView.level >= chapter.KingLV;
}

public bool IsChapterThroughMatch(PvEChapterConfig chapter)
{
    // ThroughParsed lists the chapter IDs that must be cleared first. A null list, an unknown
    // chapter ID or a null last stage counts as satisfied.
    int[] parsedThroughs = chapter.ThroughParsed;

    if (parsedThroughs != null)
    {
        foreach (int i in parsedThroughs)
        {
            PvEChapterConfig throughChapter = GameConfigManager.Instance.pveConfig.GetPvEChapter(i);
            if (throughChapter != null)
            {
                PvEStageConfig lastStage = throughChapter.Stages.Last<PvEStageConfig>();
                if (lastStage != null)
                {
                    // Each prerequisite chapter is checked under its own difficulty: its last
                    // stage must have a star entry.
                    if (!mStars[(Constants.PvEDifficultyType)throughChapter.Diff].ContainsKey(lastStage.ID))
                    {
                        return false;
                    }
                }
            }
        }
    }
    return true;
}

    /// <summary>
    /// Returns the live dictionary, so callers that change it change this object's state.
    /// </summary>
    public Dictionary<Constants.PvEDifficultyType, Dictionary<int, int>> stars
{
    get { return mStars; }
}

public Dictionary<Constants.PvEDifficultyType, PvEStageConfig> currStages
{
    get { return mCurrStages; }
}

    public bool resetable { get; set; }

/// <summary>
/// Sums maxTime over big stages of the chapter whose resetCount is still below the VIP level's
/// StageNum.
/// </summary>
public int GetResetMedNum(Constants.PvEDifficultyType diff, PvEChapterConfig chapter)
{
    int num = 0;
    Dictionary<int, CopyDetail> dict = mStageData[diff];
    foreach (int stageID in dict.Keys)
    {
        VipConfig vipConfig = VipConfig.GetVipConfig(GameDataManager.Instance.roleData.roleView.vip);
        PvEStageConfig stageConfig = GameConfigManager.Instance.pveConfig.GetStage(stageID);
        if (stageConfig != null && stageConfig.IsBigStage && stageConfig.ChapterID == chapter.SceneID && dict[stageID].smallView.resetCount < vipConfig.StageNum)
        {
            num += dict[stageID].smallView.maxTime;
        }
    }
    return num;
}

public int GetResetRmbyNum(Constants.PvEDifficultyType diff, PvEChapterConfig chapter)
{
    int num = 0;
    Dictionary<int, CopyDetail> dict = mStageData[diff];
    VipConfig vipConfig = VipConfig.GetVipConfig(GameDataManager.Instance.roleData.roleView.vip);
    foreach (int stageID in dict.Keys)
    {
        // Looks up the price of the next reset: a stage already reset once uses the config for
        // reset 2. Stages with no config for that count add nothing.
        PvEChallengeConfig challengeConfig = GameConfigManager.Instance.pveConfig.GetChallengeConfig(dict[stageID].smallView.resetCount + 1);
        PvEStageConfig stageConfig = GameConfigManager.Instance.pveConfig.GetStage(stageID);
        if (stageConfig != null && stageConfig.IsBigStage && stageConfig.ChapterID == chapter.SceneID && dict[stageID].smallView.resetCount < vipConfig.StageNum && challengeConfig!=null)
        {
            num += challengeConfig.Spendingot;
        }
    }
    return num;
}

/// <summary>
/// Sums challengeTime across the chapter's big stages. Unlike the reset helpers, there is no VIP
/// limit here.
/// </summary>
public int GetClearStageNum(Constants.PvEDifficultyType diff, PvEChapterConfig chapter)
{
    int num = 0;
    Dictionary<int, CopyDetail> dict = mStageData[diff];
    foreach (CopyDetail c in dict.Values)
    {
        PvEStageConfig stageConfig = GameConfigManager.Instance.pveConfig.GetStage(c.copyId);
        if (stageConfig != null && stageConfig.ChapterID == chapter.SceneID && stageConfig.IsBigStage)
        {
            num += c.smallView.challengeTime;
        }
    }
    return num;
}

/// <summary>
/// Counts the chapter's big stages that can still be reset under the VIP limit.
/// </summary>
public int GetResetStageNum(Constants.PvEDifficultyType diff, PvEChapterConfig chapter)
{
    int num = 0;
    Dictionary<int, CopyDetail> dict = mStageData[diff];
    VipConfig vipConfig = VipConfig.GetVipConfig(GameDataManager.Instance.roleData.roleView.vip);
    foreach (int stageID in dict.Keys)
    {
        PvEStageConfig stageConfig = GameConfigManager.Instance.pveConfig.GetStage(stageID);
        if (stageConfig != null && stageConfig.IsBigStage && stageConfig.ChapterID == chapter.SceneID && dict[stageID].smallView.resetCount < vipConfig.StageNum)
        {
            num++;
        }
    }
    return num;
}

/// <summary>
/// Counts stored stages, across all difficulties, whose firstAllStar equals the role's name.
/// </summary>
public int GetMyFirstStarCount()
{
    int count = 0;
    foreach (Dictionary<int, CopyDetail> stageDict in mStageData.Values)
    {
        foreach (CopyDetail copy in stageDict.Values)
        {
            if (GameDataManager.Instance.roleData.roleView.name.Equals(copy.smallView.firstAllStar))
            {
                count++;
            }
        }
    }
    return count;
}

    /// <summary>
    /// For each stored stage listed in data, refills challengeTime to maxTime and sets resetCount
    /// from data. Stages not already stored are ignored. Only CopyDetail fields change, never the
    /// dictionary, so enumerating Keys stays valid.
    /// </summary>
    public void UpdateChapterResetTimes(Constants.PvEDifficultyType diff, Dictionary<int, int> data)
{
    Dictionary<int, CopyDetail> dict = mStageData[diff];
    foreach (int l in dict.Keys)
    {
        foreach (int d in data.Keys)
        {
            if (l == d)
            {
                dict[l].smallView.challengeTime = dict[l].smallView.maxTime;
                dict[l].smallView.resetCount = data[d];    
            }
        }
    }
}

public CopyDetail GetStageView(Constants.PvEDifficultyType diffType, int stageID)
{
    // Returns null for an unknown stage, but throws for a difficulty with no table.
    Dictionary<int, CopyDetail> dict = mStageData[diffType];
    CopyDetail copy = null;
    dict.TryGetValue(stageID, out copy);
    return copy;
}

    /// <summary>
    /// 重置章节次数
    /// </summary>
    /// <param name="chapter"></param>
public void ClearChpaterChallengeTimes(PvEChapterConfig chapter)
{
    if (chapter == null)
    {
        return;
    }
    Dictionary<int, CopyDetail> dict = mStageData[(Constants.PvEDifficultyType)chapter.Diff];
    foreach (CopyDetail copy in dict.Values)
    {
        PvEStageConfig stage = GameConfigManager.Instance.pveConfig.GetCurrStage((Constants.PvEDifficultyType)chapter.Diff, copy.copyId);
        if (stage != null && stage.ChapterID == chapter.SceneID)
        {
            copy.smallView.challengeTime = 0;
        }
    }
}


public PvEStageConfig GetCurrStage(Constants.PvEDifficultyType diffType)
{
    // Returns null when the difficulty has no frontier entry.
    PvEStageConfig result = null;
    mCurrStages.TryGetValue(diffType, out result);
    return result;
}

    public PvEStageConfig ParseCurrStage(Constants.PvEDifficultyType diffType)
{
    Dictionary<int, int> dict = null;
    // Without a star table there is no progress to walk, so null is returned and logged.
    bool isOk = stars.TryGetValue(diffType, out dict);
    if (!isOk)
    {
        Debuger.Log("The stage of diff type:" + diffType + " is not exists");
        return null;
    }
    PvEStageConfig result = GameConfigManager.Instance.pveConfig.GetFirstStage(diffType);
    // Follows NextID from the first stage while each stage is cleared. Example: chain
    // 1010→1011→1012 with 1010 and 1011 cleared returns 1012. If every stage is cleared, the last
    // stage in the chain is returned.
    while (result != null)
    {
        if (!dict.ContainsKey(result.ID))
        {
            break;
        }
        PvEStageConfig tem = GameConfigManager.Instance.pveConfig.GetCurrStage(diffType, result.NextID);
        if (tem == null)
        {
            break;
        }
        result = GameConfigManager.Instance.pveConfig.GetCurrStage(diffType, result.NextID);
    }
    return result;
}

public bool IsShowGuild { get; set; }
public bool IsShowLast { get { return mShowLast; } set { mShowLast = value; } }
    public bool IsStageOver { get; set; }
    public int LastCurrStageID { get; set; }
public Constants.PvEDifficultyType LastDiffType
{
    get
    {
        return mLastDiffType;
    }
    set
    {
        mLastDiffType = value;
    }
}
/// <summary>
/// An int view of the same field as LastDiffType.
/// </summary>
public int LastDiffTypeInt
{
    get { return (int)mLastDiffType; }
    set { mLastDiffType = (Constants.PvEDifficultyType)value; }
}
    public int LastStageID { get; set; }
public int LastChapterID
{
    get
    {
        return mLastChapterID;
    }
    set
    {
        mLastChapterID = value;
    }
}

public PvEStageData LastStage
{
    get
    {
        // Built on first read from the frontier of LastDiffType, then loaded. Assigning null
        // forces a rebuild from the then-current frontier.
        if (lastStageData == null)
        {
            PvEStageConfig config = GetCurrStage(LastDiffType);
            lastStageData = new PvEStageData(config);
            lastStageData.Load();
        }
        return lastStageData;
    }
    set
    {
        lastStageData = value;
    }
}

/// <summary>
/// 是否跳转到指定的关卡
/// </summary>
/// <param name="stageID"></param>
public bool GoToStage(int stageID)
{
    // An unknown stage ID returns false without changing any state.
    PvEStageConfig gotoStageConfig = GameConfigManager.Instance.pveConfig.GetStage(stageID);
    if (gotoStageConfig == null)
    {
        return false;
    }
    Constants.PvEDifficultyType diffType = gotoStageConfig.DiffType;
    // For a locked target whose difficulty's first chapter has its prerequisites met, the Last*
    // fields point at that difficulty's frontier with the guide off. The method still returns
    // false.
    if (!IsStageOpen(diffType, stageID))
    {
        PvEChapterConfig chatperConfig = PveConfigManager.Instance.GetFirstChapter(diffType);
        if (IsChapterThroughMatch(chatperConfig))
        {
            PvEStageConfig lastStage = GetCurrStage(diffType);
            if (lastStage != null)
            {
                LastChapterID = lastStage.ChapterID;
                LastStageID = lastStage.ID;
                LastDiffType = diffType;
                IsShowLast = true;
                IsShowGuild = false;
            }
        }
        return false;
    }
    // An open target becomes the last-viewed position with the guide shown.
    LastChapterID = gotoStageConfig.ChapterID;
    LastStageID = stageID;
    LastDiffType = diffType;
    IsShowLast = true;
    IsShowGuild = true;
    return true;
}

/// <summary>
/// 是否刚通过本次关卡
/// </summary>
/// <returns></returns>
public bool IsOverCurrStage()
{
    // True right after a clear that moved the frontier. Example: LastCurrStageID 1012, the last
    // stage 1012 has NextID 1013, and the frontier is now 1013. Once UpdateStar records 1013, it
    // turns false.
    if (LastStage != null)
    {
        PvEStageConfig lastStageConfig = LastStage.stageConfig;
        return lastStageConfig.NextID == mCurrStages[lastStageConfig.DiffType].ID && !(LastCurrStageID == mCurrStages[lastStageConfig.DiffType].ID);
    }
    return false;
}

/// <summary>
/// 是否显示剧情
/// </summary>
/// <param name="stage"></param>
/// <returns></returns>
public bool IsShowStageStory(PvEStageConfig stage, int step)
{
    if (stage == null)
    {
        return false;
    }
    // Stories only play on the current frontier stage of the stage's difficulty.
    bool isCurrStage = stage.ID == mCurrStages[stage.DiffType].ID;
    if (!isCurrStage)
    {
        return false;
    }
    // The saved value is the highest step shown, 0 when unset, so step 1 plays on the first visit.
    int flag = PlayerPrefs.GetInt(getStagePrefID(stage.ID));

    return flag < step;
}

public bool IsShowStageBeginStory(int stageID)
{
    PvEStageConfig stage = null;
    // Searches the frontier stages of every difficulty. If none matches, null gives false.
    foreach (PvEStageConfig currStage in mCurrStages.Values)
    {
        if (currStage.ID == stageID)
        {
            stage = currStage;
            break;
        }
    }
    return IsShowStageStory(stage, 1);
}

    public void SetStageStoryPref(int stageID, int step)
{
    // Later checks for this step or any lower one then return false.
    PlayerPrefs.SetInt(getStagePrefID(stageID), step);
}

public bool IsShowStageSceneStory(PvEStageConfig stage, int sceneIndex)
{
    // For example, sceneIndex 0 gives step 2, which is shown while the saved flag is below 2.
    int step = 1 + sceneIndex + 1;    // 1 because of 1 main story;
    return IsShowStageStory(stage, step);
}

public bool IsShowStageOverStory(PvEStageConfig stage, int sceneIndex)
{
    // Same test as IsOverCurrStage; stage and sceneIndex do not change the result.
    if (LastStage != null)
    {
        PvEStageConfig lastStageConfig = LastStage.stageConfig;
        return lastStageConfig.NextID == mCurrStages[lastStageConfig.DiffType].ID && !(LastCurrStageID == mCurrStages[lastStageConfig.DiffType].ID);
    }
    return false;
}

/// <summary>
/// 是否进入当前关卡
/// </summary>
/// <returns></returns>
public bool IsBeginCurrStage(PvEStageConfig stage)
{
    // True when the stage is its difficulty's frontier and that frontier differs from the one
    // UpdateStar last recorded.
    return stage.ID == mCurrStages[stage.DiffType].ID && !(LastCurrStageID == mCurrStages[stage.DiffType].ID);
}

/// <summary>
/// 是否是当前关卡
/// </summary>
/// <returns></returns>
public bool IsCurrStage(PvEStageConfig config)
{
    // Throws when the difficulty has no frontier entry.
    return config.ID == mCurrStages[config.DiffType].ID;
}

/// <summary>
/// 本章是否是第一次开启
/// </summary>
/// <param name="chapter"></param>
/// <returns></returns>

public bool IsChapterFirstOpen(PvEChapterConfig chapter)
{
    if (chapter == null || chapter.Stages == null || chapter.Stages.Count <= 0)
    {
        return false;
    }
    PvEStageConfig howInStage = chapter.Stages[0];
    // A chapter is freshly open only while its first stage is the frontier.
    if (howInStage.ID != mCurrStages[howInStage.DiffType].ID)
    {
        return false;
    }
    int flag = PlayerPrefs.GetInt(getChapterPrefID("open", chapter.SceneID));
    // Stays true until SetChapterFirstOpenFlag writes 1 for this chapter.
    return flag == 1 ? false : true;
}



public bool IsChapterOver(PvEChapterConfig chapter)
{
    if (chapter == null || chapter.Stages == null || chapter.Stages.Count <= 0)
    {
        return false;
    }
    // Only the chapter last set as the viewing target, and only while IsShowLast holds.
    if (chapter.SceneID != LastChapterID || !IsShowLast)
    {
        return false;
    }

    PvEStageConfig howInStage = chapter.Stages[chapter.Stages.Count - 1];

    // The frontier must sit exactly one step past the chapter's last stage.
    if (howInStage.NextID != mCurrStages[howInStage.DiffType].ID)
    {
        return false;
    }

    int flag = PlayerPrefs.GetInt(getChapterPrefID("over", chapter.SceneID));
    // Stays true until SetChapterFirstOverFlag writes 1.
    return flag == 1 ? false : true;
}

public void SetChapterFirstOpenFlag(int chapterID)
{
    PlayerPrefs.SetInt(getChapterPrefID("open", chapterID), 1);
}

public void SetChapterFirstOverFlag(int chapterID)
{
    PlayerPrefs.SetInt(getChapterPrefID("over", chapterID), 1);
}

private string getChapterPrefID(string tag, int chapterID)
{  
    // Includes the role id, so each character on the same device keeps separate flags, e.g.
    // pve_c_open_<roleId>-<chapterId>.
    return "pve_c_" + tag + "_" + GameDataManager.Instance.roleData.roleView.id + "-" + chapterID;
}

private string getStagePrefID(int stageID)
{
    // Stage story keys follow the same per-role pattern, with a fixed "open" tag.
    return "pve_s_open_" + GameDataManager.Instance.roleData.roleView.id + "-" + stageID;
}

    #region Guide
    /// <summary>
    /// True when passedId is cleared in any difficulty and curId is cleared in none.
    /// </summary>
    public bool isForceGuide(int passedId, int curId)
    {
        bool isHasPass = false;
        bool isHasCur = false;
        foreach(Dictionary<int, int> stage in mStars.Values)
        {
            foreach(int id in stage.Keys)
            {
                if(id == passedId)
                    isHasPass = true;
                else if(id == curId)
                    isHasCur = true;
            }
        }

        return isHasPass && !isHasCur;
    }

    #endregion

    #region Common

    public void Dispose()
{
    // Only stars and frontiers are cleared; mStageData, chapterInfo and the Last* fields keep
    // their values.
    mStars.Clear();
    mCurrStages.Clear();
}
#endregion
}
