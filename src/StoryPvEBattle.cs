/*
 * Runs a one-stage story battle on top of UnityBaseBattle, driven by one StoryPvEData. setup
 * stores the data and the stop handler, builds unit dimics for both sides into formation and
 * rescue dictionaries, clears the OUR object pool and calls OnEnter. The overridden load hooks
 * then gather the resources of both sides into enemyFormationResList and pool them as ENEMY. Once
 * units are loaded, formation begins; when it is ready, the story script takes over after a short
 * delay. Duel endings go back to the story script when there is one, and game over hides the
 * battle panel and, after half a second, hands the data back through the stop handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StoryPvEBattle : UnityBaseBattle
{
    /// <summary>
    /// Signature of the callback that StopBattle calls with the same StoryPvEData that was passed
    /// to setup.
    /// </summary>
    public delegate void BattleStopHandler(StoryPvEData data);

	/// <summary>
	/// Set only by setup. It may be null, which StopBattle checks before calling it.
	/// </summary>
	private BattleStopHandler OnBattleStop = null;

    /// <summary>
    /// Most overrides read this without a null check, so setup must run before the battle is used.
    /// </summary>
    private StoryPvEData storyData = null;

    public StoryPvEBattle()
    {
    }

    public void setup(StoryPvEData data, BattleStopHandler handler)
    {
        // Story battles have a single stage: stageIndex 0 of stageCount 1.
        battleCD = 0;
        isOurAuto = false;
        OnBattleStop = handler;
        // storyData must be assigned before InitUnitDimic, because that method reads the MP caps
        // from this field rather than from its parameter.
        storyData = data;
        stageIndex = 0;
        stageCount = 1;
        preStageName = "StoryPvE_";

        sceneID = storyData.sceneID;
        // Units must exist before OnEnter, since InitEnemyResList and the lord getters read the
        // dictionaries and the lord dimics that this call fills.
        InitUnitDimic(storyData);
        ObjectPoolMgr.Instance.RemoveType(ObjectPoolType.OUR);
        OnEnter();
        // These flags are set after OnEnter, so these are the values in place once setup returns.
        isShowTimeCD = false;
        isShowTreasure = false;
    }

    /// <summary>
    /// Rebuilds all four unit dictionaries from the data. Keys below 9 become formation slots, and
    /// keys of 9 and up become rescue units, stored by rescueIndex equal to the key. For example,
    /// key 4 goes to ourFormteUnitDic[4] and key 11 goes to ourRescueUnitDic[11].
    /// </summary>
    private void InitUnitDimic(StoryPvEData data)
    {
        ClearUnit();

        foreach (int key in data.ourFormationHeros.Keys)
        {
            HeroMonsterConfig heroConfig = data.ourFormationHeros[key];
            XSanguoUnitDimic dimic = heroConfig.GetUnitDimic();

            // An MP cap above zero replaces each unit's MPMax. ourMPMax 800, for example, gives
            // MPMaxReduceRate (1000 - 800) * 10 = 2000.
            if (storyData.ourMPMax > 0)
            {
                dimic.prop.MPMax = storyData.ourMPMax;

                dimic.prop.MPMaxReduceRate = (1000 - dimic.prop.MPMax) * 10;
            }

            dimic.isSolo = heroConfig.IsSolo == 1;
            dimic.force = 0;
            dimic.index = key;

            // The lord is the unit whose monsterID matches the lord hero; if several match, the
            // last one wins. If none match, the lord field is not assigned here.
            if (dimic.monsterID == data.ourLordHero.ID)
            {
                ourLorderUnitDimic = dimic;
            }

            if (key < 9)
            {
                ourFormteUnitDic[dimic.index] = dimic;
            }
            else
            {
                dimic.rescueIndex = dimic.index;
                ourRescueUnitDic[dimic.rescueIndex] = dimic;
            }
        }

        foreach (int key in data.enemyFormationHeros.Keys)
        {
            HeroMonsterConfig heroConfig = data.enemyFormationHeros[key];
            XSanguoUnitDimic dimic = heroConfig.GetUnitDimic();

            if (storyData.enemyMPMax > 0)
            {
                dimic.prop.MPMax = storyData.enemyMPMax;

                dimic.prop.MPMaxReduceRate = (1000 - dimic.prop.MPMax) * 10;
            }

            // Unlike the loop for our side, force is not set here, so enemy units keep the value
            // GetUnitDimic gave them.
            dimic.isSolo = heroConfig.IsSolo == 1;
            dimic.index = key;

            if (dimic.monsterID == data.enemyLordHero.ID)
            {
                enemyLorderUnitDimic = dimic;
            }

            if (key < 9)
            {
                enemyFormteUnitDic[dimic.index] = dimic;
            }
            else
            {
                dimic.rescueIndex = dimic.index;
                enemyRescueUnitDic[dimic.rescueIndex] = dimic;
            }
        }
    }

    /// <summary>
    /// Empties all four dictionaries so that a repeated setup does not mix in units from the
    /// previous data. The lord fields are left as they are.
    /// </summary>
    private void ClearUnit()
    {
        ourFormteUnitDic.Clear();
        ourRescueUnitDic.Clear();

        enemyFormteUnitDic.Clear();
        enemyRescueUnitDic.Clear();
    }

    public HeroMonsterConfig GetOurRescueMonster(int index)
    {
        // Looks up the whole formation map by its raw key, so formation keys below 9 are found
        // too. The method returns null when the key is absent.
        if (storyData.ourFormationHeros.ContainsKey(index))
        {
            return storyData.ourFormationHeros[index];
        }

        return null;
    }

    public HeroMonsterConfig GetEnemyRescueMonster(int index)
    {
        if (storyData.enemyFormationHeros.ContainsKey(index))
        {
            return storyData.enemyFormationHeros[index];
        }
        return null;
    }

    public override void LoadBattleSingle(com.GardeVan.Protocol.SceneDuelView singleReport, bool isStory = true)
    {
        // When the duel can be entered, the scene is put into the wait state, updated twice, UI
        // control is locked and the duel tips panel is shown. Otherwise the battle goes on without
        // a duel.
        if (isCanEnterSingle(singleReport, false))
        {
            XSangoScene.ChangeToWaitState();
            OnUpdate();
            OnUpdate();
            isCanControlUI = false;
            PanelSingleTips.Show().setup(singleReport, false, null, false, false);
        }
        else
        {
            if (isStory)
            {
                // In story mode the script decides how to go on, when there is one; with no
                // script, or outside story mode, the battle simply continues.
                StoryScript ss = storyData.script;
                if (ss != null)
                {
                    ss.On1V1Over(true);
                }
                else
                {
                    BattleContinue();
                }
            }
            else
            {
                BattleContinue();
            }
        }
    }

    public override void OnOneVsOneOver(com.GardeVan.Protocol.SceneDuelView sceneDueView, int resultType, bool resultBool)
    {
        try
        {
            // The continuation runs only if base handling returns normally; an exception is logged
            // and the battle is not resumed from here.
            base.OnOneVsOneOver(sceneDueView, resultType, resultBool);

            StoryScript ss = storyData.script;

            if (ss != null)
            {
                ss.On1V1Over(true);
            }
            else
            {
                BattleContinue();
            }

        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
    }

    protected override void SetManualContol() { isCanManualControlAuto = true; }
    /// <summary>
    /// Left empty because InitEnemyResList already gathers the resources of both sides into one
    /// list.
    /// </summary>
    protected override void InitOurResList() { }

    /// <summary>
    /// Collects the scene resources plus those of every unit in all four dictionaries into
    /// enemyFormationResList, which PreloadOurEnemyResList then pools. The isAll argument is not
    /// read.
    /// </summary>
    protected override void InitEnemyResList(bool isAll = true)
    {
        enemyFormationResList.Clear();
        enemyFormationResList.AddRange(GetSceneRes(sceneID));
        foreach (XSanguoUnitDimic dimic in ourFormteUnitDic.Values)
        {
            enemyFormationResList.AddRange(GetUnitDimicRes(dimic, false));
        }
        foreach (XSanguoUnitDimic dimic in ourRescueUnitDic.Values)
        {
            enemyFormationResList.AddRange(GetUnitDimicRes(dimic, false));
        }
        foreach (XSanguoUnitDimic dimic in enemyFormteUnitDic.Values)
        {
            enemyFormationResList.AddRange(GetUnitDimicRes(dimic, false));
        }
        foreach (XSanguoUnitDimic dimic in enemyRescueUnitDic.Values)
        {
            enemyFormationResList.AddRange(GetUnitDimicRes(dimic, false));
        }

        Debuger.LogWarning("enemyFormationResList.Count=" + enemyFormationResList.Count);
    }

    protected override void SetBattleCamera()
    {

    }

    protected override void InitPreLoadResList(bool isIncludeOur = true)
    {
        // The queue is rebuilt in a fixed order: unit resources, the story music, then skill
        // resources for the arguments 0 to 3.
        stageQueueResList.Clear();

        List<XSanguoUnitDimic> dimics = GetUnitDimicList(isIncludeOur);

        stageQueueResList.Add(GetUnitRes(dimics));
        stageQueueResList.Add(new List<string>(Constants.MUSIC_STORY));
        stageQueueResList.Add(GetUnitSkillRes(dimics, 0));
        stageQueueResList.Add(GetUnitSkillRes(dimics, 1));
        stageQueueResList.Add(GetUnitSkillRes(dimics, 2));
        stageQueueResList.Add(GetUnitSkillRes(dimics, 3));
    }

    protected override void PreloadOurEnemyResList()
    {
        // After the pool is built, DelayPoolFinish is started 0.1 seconds later as a coroutine on
        // UnitySingleton.
        InitObjPoolRes(enemyFormationResList, () =>
        {
            UnitySingleton.Instance.StartCoroutine(DelayPoolFinish(0.1f));
        }, ObjectPoolType.ENEMY, true);
    }

    protected override void OnLoadAllUnitEvent()
    {
        try
        {
            base.OnLoadAllUnitEvent();

            // Marks the story guide as complete through Lua, but only while that guide is still
            // pending. Then the screen state is switched and formation begins.
            if (GuideUtil.need_guide("GUIDE_INDEX_STORY"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STORY"));
            }

            ScreenViewMgr.Instance.NavTo("StateStoryPVEBattle");

            XSangoScene.BeginFormate();
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
    }

    protected override void OnFormateReady()
    {
        // The scene waits while the coroutine gives the story script its tips. storyData.script
        // must be non-null on this path.
        XSangoScene.ChangeToWaitState();

        UnitySingleton.Instance.StartCoroutine(EnterStoryScene());
    }

    private IEnumerator EnterStoryScene()
    {
        yield return new WaitForSeconds(0.1f);

        storyData.script.OnEnterStoryScene(storyData.tips);
    }

    /// <summary>
    /// 获得一个随机自己的武将
    /// </summary>
    /// <returns></returns>
    public override object[] GetOneHero()
    {
        // Returns [HeroData from the player's role data, dimic] for a random formation unit, and
        // [null, null] when there are no formation units. Random.Range with int bounds excludes
        // the upper bound, so with 3 units the index is 0, 1 or 2. Rescue units are never picked.
        object[] objs = new object[2];

        XSanguoUnitDimic unitDimic = null;

        List<XSanguoUnitDimic> ourList = new List<XSanguoUnitDimic>(ourFormteUnitDic.Values);
        int ourCount = ourList.Count;
        if (ourCount > 0)
        {
            int index = UnityEngine.Random.Range(0, ourCount);
            unitDimic = ourList[index];
        }

        if (unitDimic == null)
        {
            return objs;
        }
        objs[0] = GameDataManager.Instance.roleData.GetHeroByTemplateId(unitDimic.monsterID);
        objs[1] = unitDimic;

        return objs;
    }

    /// <summary>
    /// 根据模板Id从己方获得武将
    /// </summary>
    /// <param name="templateId"></param>
    /// <returns></returns>
    public override object[] GetHeroById(int templateId)
    {
        // Returns [null, null] when the player does not own the template. When no formation unit
        // has that template, it returns [hero, null].
        object[] objs = new object[2];

        XSanguoUnitDimic unitDimic = null;

        HeroData hero = GameDataManager.Instance.roleData.GetHeroByTemplateId(templateId);
        if (hero == null)
        {
            return objs;
        }

        if (storyData != null)
        {
            foreach (XSanguoUnitDimic uDimic in ourFormteUnitDic.Values)
            {
                if (uDimic.monsterID == hero.heroConfig.ID)
                {
                    unitDimic = uDimic;
                    break;
                }
            }
        }

        objs[0] = hero;
        objs[1] = unitDimic;

        return objs;
    }

    /// <summary>
    /// 获得一个随机敌方的武将
    /// </summary>
    /// <returns></returns>
    public override object[] GetOneEnemy()
    {
        // Same shape as GetOneHero, but element 0 is the HeroMonsterConfig from the story data
        // rather than a HeroData.
        object[] objs = new object[2];

        XSanguoUnitDimic unitDimic = null;

        List<XSanguoUnitDimic> enemyList = new List<XSanguoUnitDimic>(enemyFormteUnitDic.Values);
        int enemyCount = enemyList.Count;
        if (enemyCount > 0)
        {
            int index = UnityEngine.Random.Range(0, enemyCount);
            unitDimic = enemyList[index];
        }
        if (unitDimic == null)
        {
            return objs;
        }
        objs[0] = storyData.GetEnemyHero(unitDimic.monsterID);
        objs[1] = unitDimic;
        return objs;
    }

    /// <summary>
    /// 根据模板Id从敌方获得武将
    /// </summary>
    /// <param name="templateId"></param>
    /// <returns></returns>
    public override object[] GetEnemyById(int templateId)
    {
        // Returns [null, null] when the story data has no such enemy, and [config, null] when no
        // enemy formation unit (keys below 9) uses it.
        object[] objs = new object[2];

        XSanguoUnitDimic unitDimic = null;
        //根据templateId在data中找到敌方武将的数据

        HeroMonsterConfig hero = storyData.GetEnemyHero(templateId);

        if (hero == null)
        {
            return objs;
        }

        foreach (XSanguoUnitDimic uDimic in enemyFormteUnitDic.Values)
        {
            if (uDimic.monsterID == hero.ID)
            {
                unitDimic = uDimic;
                break;
            }
        }

        objs[0] = hero;
        objs[1] = unitDimic;

        return objs;
    }

    IEnumerator StopBattle()
    {
        // The half-second delay runs before the panel is hidden and the handler receives the story
        // data.
        yield return new WaitForSeconds(0.5f);

        NGUIExtraPanel<PanelBaseBattle>.Hide(0f);

        if (OnBattleStop != null)
        {
            OnBattleStop(storyData);
        }
    }

    protected override void OnBattleGameOverEvent(bool isWin)
    {
        base.OnBattleGameOverEvent(isWin);

        // isOver is set after base handling, and the stop coroutine then finishes the battle.
        isOver = true;

        UnitySingleton.Instance.StartCoroutine(StopBattle());
    }

    protected override void SetPrefs() { }

    public override string GetOurQuality()
    {
        // This getter and the lord getters below need the lord dimics that InitUnitDimic found;
        // they have no null check.
        return ourLorderUnitDimic.QualityColorName;
    }

    public override string GetOurQualityAdvance()
    {
        return ourLorderUnitDimic.QualityPlusName;
    }

    public override CommonUI.Display.Image GetOurImage()
    {
        return ourLorderUnitDimic.IconImage;
    }

    public override string GetEnemyQuality()
    {
        return enemyLorderUnitDimic.QualityColorName;
    }

    public override string GetEnemyQualityAdvance()
    {
        return enemyLorderUnitDimic.QualityPlusName;
    }

    public override CommonUI.Display.Image GetEnemyImage()
    {
        return enemyLorderUnitDimic.IconImage;
    }

    public override string GetStageName()
    {
        return storyData.sceneName;
    }
}
