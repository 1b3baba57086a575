/*
 * Runs one multi-scene PvE troop battle on the client from a server challenge result. setup copies
 * the result's duel reports, loot and movie id, builds our unit descriptions from the formation,
 * passes the buff to a Lua function, loads the first scene's enemies and enters once any story
 * resources are preloaded. The base battle class then drives the flow through the overridden
 * hooks: per-scene resource lists, formation readiness, scene wins and moving on by advancing
 * stageIndex. Kill counts and scene times gathered across scenes feed the star calculation at the
 * end. The challenge is then stopped on the server, and either a hero capture screen or the result
 * screen is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CommonUI.Display;
using CommonUI.Layout;
using CommonAI.Zone;
using com.GardeVan.Protocol;
using CommonUI;
using UnityEngine;
using XSangoCommon.Plugin;
using SLua;

public class TroopsPVEBattle : UnityBaseBattle
{
	/// <summary>
	/// Server challenge result: its reports drive the 1v1 duels, its items feed loot allotment, and
	/// its capture list decides whether the capture screen appears before the result screen.
	/// </summary>
	private CopyChallengeResultView lootItems;
	public Formation formation;
	public PvEStageData stage;
	public bool isShowFirstTip;
	/// <summary>
	/// Taken from the stop-challenge reply and passed to the result screen, both directly and later
	/// through OnHeroCaptureClose.
	/// </summary>
	public int levelWeal;

	public TroopsPVEBattle() { }

	public bool isStorySingle { get; set; }

	/// <summary>
	/// Key under which the battle record is uploaded when a big stage is won.
	/// </summary>
	private string movieId;

	/// <summary>
	/// May be null; the upload then sends an empty duel array in its place.
	/// </summary>
	private SceneDuelView[] reports;

    /// <summary>
    /// Handed to the Lua OnAddCopyBattleBuff function together with all of our units.
    /// </summary>
    public int buff = 0;

    /// <summary>
    /// Copied from the stop-challenge reply only on a confirmed win, and read when the result
    /// screen is built.
    /// </summary>
    private bool isFirstOccupy;

    /// <summary>
    /// Highest kill count reached by any single unit of ours, checked when a scene or the battle
    /// ends.
    /// </summary>
    public byte maxKillNum;
    /// <summary>
    /// Shortest and longest elapsed scene time seen so far; a minTime of 0 or less counts as not
    /// yet recorded.
    /// </summary>
    public float minTime;
    public float maxTime;

    /// <summary>
    /// Set only on a confirmed win, so after a loss it keeps its earlier value (0 at first) when
    /// passed to the result screen.
    /// </summary>
    private int stars;

    /// <summary>
    /// Must run before the battle starts, and its order matters: our units must exist before the
    /// buff call reads them, and scene 0's enemies must be loaded before OnEnter runs, which
    /// happens only after story resources are preloaded.
    /// </summary>
    public void setup(CopyChallengeResultView items, Formation formation, PvEStageData stage, int buff)
    {
        this.preStageName = "Troops_";
        // Every later scene lookup indexes stage.Scenes with stageIndex, and stageCount bounds
        // those lookups and supplies the "n/count" in the stage name.
        stageIndex = 0;
        this.stageCount = stage.Scenes.Count;
        // Big stages record the battle so the validation stream can be uploaded after a win.
        this.isValidateRecorder = stage.stageConfig.IsBigStage;

        this.movieId = items.movieId;
        this.reports = items.reports;
        lootItems = items;
        this.buff = buff;

        this.formation = formation;
        this.stage = stage;

        AllotLoot();
        SelectBgMusic();

        InitOurUnitDimic(formation);

        OnAddCopyBattleBuff();

        InitEnemyFormate();
        PreloadStoryRes(OnEnter);
    }

    /// <summary>
    /// Picks one entry at random from the comma-separated BGM setting; for "a,b,c" Random.Range(0,
    /// 3) yields 0, 1 or 2, since the integer overload excludes the upper bound. An empty pick, as
    /// from a trailing comma, leaves CurBattleMusic unchanged.
    /// </summary>
    public void SelectBgMusic()
    {
        if (stage.stageConfig.BGM.IsNotEmpty())
        {
            string[] bgms = stage.stageConfig.BGM.Split(',');

            if (bgms.IsNotEmpty())
            {
                int random = UnityEngine.Random.Range(0, bgms.Length);
                if (bgms[random].IsNotEmpty())
                {
                    CurBattleMusic = string.Format("/res/xSanguo/sound/bg/{0}.assetBundles", bgms[random]);
                }
            }
        }
    }

	/// <summary>
	/// Builds one unit description per formation position: keys below 9 go into the formation
	/// dictionary under their position, and 9 or more go into the rescue dictionary with
	/// rescueIndex equal to the key. The first exception is logged and stops the loop, so the
	/// dictionaries may end up partly filled.
	/// </summary>
	public void InitOurUnitDimic(Formation formation)
	{
        try
        {
            // Cleared first so that units from an earlier formation don't carry over into this
            // battle.
            ourFormteUnitDic.Clear();
            ourRescueUnitDic.Clear();

            ourFormationBreak = formation.formationBreak;

			foreach(Constants.HeroPositionType key in formation.PosInfo.Keys)
			{
				HeroData heroData = GameDataManager.Instance.roleData.GetHeroByID(formation.PosInfo[key].heroId);

				XSanguoUnitDimic item = new XSanguoUnitDimic();
                item.index = (int)key;
				item.force = 0;
                item.level = heroData.heroView.level;
                item.templateID = heroData.heroConfig.ID;

                // The awaken icon is used only when awakenState is 2 and the config has a
                // non-empty awaken icon; otherwise the normal icon is used.
                item.iconName = heroData.heroView.awakenState == 2 && !string.IsNullOrEmpty(heroData.heroConfig.AwakenIcon) ? heroData.heroConfig.AwakenIcon : heroData.heroConfig.icon;
                
				item.qualityColor = heroData.heroView.qColor;
				item.qualityPlus =  heroData.heroView.qualityLevel;
                item.qualityBreakLevel = heroData.heroView.breakLevel;
				item.starCount = heroData.heroView.star;
                item.isSolo = heroData.heroConfig.IsSolo == 1;

                item.IsAwaken = heroData.IsAwaken;
                item.AwakenTemID = heroData.AwakenTemID;

                item.prop = heroData.getXSangoHeroProp();

                if (item.index < 9)
                {
					ourFormteUnitDic[item.index] = item;
                }
                else
                {
                    item.rescueIndex = item.index;
                    ourRescueUnitDic[item.rescueIndex] = item;
                }
			}
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }	
	}

    public void OnAddCopyBattleBuff()
    {
        // Formation units come first and rescue units after them; if the ClientBattle script fails
        // to load, no buff is applied and nothing is reported.
        List<XSanguoUnitDimic> heros = new List<XSanguoUnitDimic>();
        heros.AddRange(ourFormteUnitDic.Values);
        heros.AddRange(ourRescueUnitDic.Values);

        LuaState luaState = XSGLuaManager.GetInstance().Load("ClientBattle");

        if (luaState != null)
        {
            luaState.GetFunction("OnAddCopyBattleBuff").Call(new object[] { heros, buff });
        }
    }

    /// <summary>
    /// The callback runs either after the story's resources finish preloading or at once when
    /// IsBeginCurrStage is false, so callers always continue through it.
    /// </summary>
    public void PreloadStoryRes(Action callback)
    {
        if (GameDataManager.Instance.pveData.IsBeginCurrStage(stage.stageConfig))
        {
            var storyScript = StoryManager.Instance.LoadStory(stage.stageConfig.ID);
            storyScript.PreloadStoryRes(callback);
        }
        else
        {
            callback();
        }
    }

	/// <summary>
	/// Filters the challenge items before handing them to the stage: [exp, gold, sword] leaves only
	/// sword for allotStageLoots.
	/// </summary>
	void AllotLoot()
	{
        List<ItemView> lootItemList = new List<ItemView>();

		foreach(ItemView item in lootItems.items)
        {
            if (item.templateId.Equals("exp") || item.templateId.Equals("gold"))
            {
                continue;
            }
           
			lootItemList.Add(item);
		}	

		if(Util.BattleMgr.isShowLog)Debug.Log("lootItemList.Count=" + lootItemList.Count);
        stage.allotStageLoots(lootItemList);
	}

	/// <summary>
	/// Loads the scene resource id, enemy units and boss for the current stageIndex. An index past
	/// the last scene is logged, the indexing after it throws and is logged as well, and the fields
	/// keep their previous scene's values.
	/// </summary>
	private void InitEnemyFormate()
	{
        try 
        {
            if (this.stageIndex >= this.stageCount)
            {
                Debuger.LogError(this.stageIndex + " out of stage count " + this.stageCount);
            }
            this.sceneID = stage.Scenes[this.stageIndex].sceneConfig.ResID;
            this.enemyFormteUnitDic = stage.Scenes[this.stageIndex].GetBattleMonsters();
            this.enemyLorderUnitDimic = stage.Scenes[this.stageIndex].BossUnitDimic;
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
	}


	protected override void InitEnemyResList(bool isAll = true)
	{
        // Cleared first so repeated calls don't pile up resources from earlier calls.
        enemyFormationResList.Clear();
		// With isAll true the resources of every scene are gathered at once; with false only the
		// current scene's are.
		if (isAll)
		{
	        foreach (var scene in stage.Scenes)
	        {
	            enemyFormationResList.AddRange(GetSceneRes(scene.sceneConfig.ResID));
                SortedDictionary<int, XSanguoUnitDimic> monsters = scene.GetBattleMonsters();
	            foreach (var item in monsters.Values)
	            {
	                enemyFormationResList.AddRange(GetUnitDimicRes(item, false));
	            }
	        }
		}
		else
		{
			var scene = stage.Scenes[stageIndex];
            enemyFormationResList.AddRange(GetSceneRes(scene.sceneConfig.ResID));

            SortedDictionary<int, XSanguoUnitDimic> monsters = scene.GetBattleMonsters();
			foreach (var item in monsters.Values)
			{
				enemyFormationResList.AddRange(GetUnitDimicRes(item, false));
			}
		}
	}

    protected override List<string> GetStageEnemyResName(int stageIndex, bool isOnlyModel)
    {
        List<string> res = new List<string>();
        // An index at or past stageCount yields an empty list instead of throwing.
        if (stageIndex < stageCount)
        {
            var scene = stage.Scenes[stageIndex];
            res.AddRange(GetSceneRes(scene.sceneConfig.ResID));

            SortedDictionary<int, XSanguoUnitDimic> monsters = scene.GetBattleMonsters();
            foreach (var item in monsters.Values)
            {
                res.AddRange(GetUnitDimicRes(item, isOnlyModel));
            }
        }
        return res;
    }

	protected override void OnLoadAllUnitEvent()
    {
        try
        {
            // The base load runs first; then the current scene's duels are preloaded, the battle
            // screen is opened only on the first scene, and formation begins.
            base.OnLoadAllUnitEvent();

            initBattleSingle();
            if (this.stageIndex == 0)
            {
                ScreenViewMgr.Instance.NavTo("StateBattleTroops");
            }
            XSangoScene.BeginFormate();
		}
		catch(Exception ex)
		{
			Debuger.LogError(ex);
		}
	}

    private void initBattleSingle()
    {
        try 
        {
            // Reset first so that a scene without a normal duel doesn't keep the previous scene's
            // report.
            curStageNormalReport = null;
            foreach (SceneDuelView view in lootItems.reports)
            {
                // sceneSeq counts from 1, so stageIndex 0 matches sceneSeq 1. If several matching
                // reports have eventId 0, the last one becomes curStageNormalReport.
                if (stageIndex == view.sceneSeq - 1)
                {
                    if (0 == view.eventId)
                    {
                        curStageNormalReport = view;
                        Util.OneVsOneLocal.PreLoadRes(view, false, true);
                    }
                    else
                    {
                        Util.OneVsOneLocal.PreLoadRes(view, false, false);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
    }

    protected override void OnFormateReady()
    {
        // The stored story preference is 2 plus the scene index, so scene 1 stores 3. The battle
        // waits while the story coroutine runs; without a dialog to show, the code goes straight
        // to the 1v1 check.
        if (stage.HasDialog(stageIndex) && GameDataManager.Instance.pveData.IsShowStageSceneStory(stage.stageConfig, stageIndex))
        {
            GameDataManager.Instance.pveData.SetStageStoryPref(stage.stageConfig.ID, 2 + stageIndex); 
            XSangoScene.ChangeToWaitState();

            Util.BattleMgr.StartCoroutine(EnterSceneStory());
        }
        else
        {
            TryLoadOneVsOne();
        }
    }

    protected override void OnBattleStageWinEvent()
    {
        // Refreshed before the base handles the win, so the finished scene's time is recorded
        // first.
        FreshTime();
        base.OnBattleStageWinEvent();
    }

    protected override void OnIntoNext()
    {
        // Kills are taken for the finished scene. An empty formation ends the battle as a loss and
        // stageIndex is not advanced.
        FreshMaxKillNum();

        if (ourFormteUnitDic.Count <= 0)
        {
            ShowResult(false);
            return;
        }

        this.stageIndex++;
        // stageIndex has already been advanced, so this reads the next scene; InitEnemyFormate
        // then sets sceneID again along with that scene's enemies.
        this.sceneID = stage.Scenes[this.stageIndex].sceneConfig.ResID;
        InitEnemyFormate();
        base.OnIntoNext();
    }

    private void FreshMaxKillNum()
    {
        foreach (XSanguoUnitDimic unitDimic in ourUnitDimicList)
        {
            if (unitDimic.XUnit.Statistic.KillUnitCount > maxKillNum)
            {
                maxKillNum = (byte)unitDimic.XUnit.Statistic.KillUnitCount;
            }
        }
    }

    /// <summary>
    /// Elapsed time is battleCD minus the countdown still shown on the panel: with battleCD 90 and
    /// 70 left, time is 20. Nothing is recorded when the battle panel is not present.
    /// </summary>
    public void FreshTime()
    {
        if (NGUIExtraPanel<PanelBaseBattle>.Get().IsNotNull())
        {
            var time = battleCD - NGUIExtraPanel<PanelBaseBattle>.Get().battleTimeCD;
            if (time > maxTime)
            {
                maxTime = time;
            }

            // Because minTime starts at 0, the first recorded time always sets it.
            if (minTime <= 0 || time < minTime)
            {
                minTime = time;
            }
        }
    }

    protected override void OnBattleGameOverEvent(bool isWin)
    {
        // Stats are refreshed before the base handles game over. On a win the result appears after
        // 2.6 seconds; on a loss delayShowResult keeps whatever value it already has.
        FreshMaxKillNum();
        FreshTime();
        
        base.OnBattleGameOverEvent(isWin);
        if (isWin)
        {
            delayShowResult = 2.6f;
        }
        Util.BattleMgr.StartCoroutine(showResultUI(isWin));
    }

    public override string GetEnemyQuality()
    {
        // These boss lookups return an empty string or null when the current scene has no boss.
        return enemyLorderUnitDimic.IsNotNull() ? enemyLorderUnitDimic.QualityColorName : string.Empty;
    }

    public override string GetEnemyQualityAdvance()
    {
        return enemyLorderUnitDimic.IsNotNull() ? enemyLorderUnitDimic.QualityPlusName : string.Empty;
    }

    public override CommonUI.Display.Image GetEnemyImage()
    {
        return enemyLorderUnitDimic.IsNotNull()? enemyLorderUnitDimic.IconImage : null;
    }

    public override string GetStageName()
    {
        // For stage "Name" with stageIndex 1 of 3 scenes this gives "Name 2/3".
        return stage.stageConfig.Name + " " + (stageIndex + 1) + "/" + stageCount;
    }

    /// <summary>
    /// Waits, hides the battle panel, and counts surviving heroes only on a win (0 on a loss, along
    /// with no guide completion). It then records hero info and starts the star calculation, whose
    /// callback carries out the rest.
    /// </summary>
    private IEnumerator showResultUI(bool isWin = false)
    {
        yield return new WaitForSeconds(delayShowResult);

        NGUIExtraPanel<PanelBaseBattle>.Hide();

        byte remainHeroNum = 0;
		isShowFirstTip = false;
        if (isWin)
        {
            remainHeroNum = (byte)getRemainUnitCount();
            complteGuide();
        }

        formation.RecordHeroInfo();

        PvESession.calculateStar(remainHeroNum, maxKillNum, minTime, maxTime, (starCount) => {
            PvEData pveData = GameDataManager.Instance.pveData;
			// The previous star count for the last difficulty and stage defaults to 0 when none is
			// stored.
			int lastStars = 0;

			try {
                    
				if (pveData.stars.ContainsKey(pveData.LastDiffType)
					&& pveData.stars[pveData.LastDiffType].ContainsKey(pveData.LastStageID))
				{
					lastStars = pveData.stars[pveData.LastDiffType][pveData.LastStageID];
				}
            } 
            catch (Exception ex)
            {
                Debuger.LogError(ex);
            }
            finally
            { 
				// Placed in finally so the server challenge is stopped even when the star lookup
				// throws.
				PvESession.StopChallenge((view) => {
                    GameDataManager.Instance.pveData.chapterInfo.buff = view.buff;
                    CopyDetail detail = view.detail;

                    levelWeal = view.levelWeal;

                    // The first-time tip shows only when stars rise and reach 5 on a big stage,
                    // for example when lastStars is 3 and starCount is 5.
                    if (starCount - lastStars > 0 && starCount == 5) {
                    	if (pveData.LastStage.stageConfig.IsBigStage) {
                    		isShowFirstTip = true;
                    	}
                    }

                    // Zero stars turns the battle into a loss for the rest of this callback, so
                    // there is no star update, no record upload and no capture screen.
                    if (starCount == 0) {
                        isWin = false;
                    }

		            if (isWin)
		            {
                        stars = starCount;
						pveData.UpdateStar(detail, stage.stageConfig, starCount);

                        // Big stage wins upload a record made of the duel reports (or an empty
                        // array), an empty fight movie and the GZip-compressed validation stream
                        // (or an empty array); the recorder is then stopped and its stream
                        // cleared.
                        if (stage.stageConfig.IsBigStage)
                        {
                            FightMovieView view1 = new FightMovieView();
                            view1.isWin = 1;
                            view1.starCount = this.stars;
                            if (reports != null)
                            {
                                view1.soloMovie = reports;
                            }
                            else
                            {
                                view1.soloMovie = new SceneDuelView[0];
                            }
                            view1.fightMovie = new byte[0];
                            view1.validateMovie = validateStream.ExtGetCompressGZip();
                            if (view1.validateMovie == null)
                            {
                                view1.validateMovie = new byte[0];
                            }
                            PvPSession.uploadBattleRecord(movieId, view1);

                            battleLocalPlay.StopRecorder();
                            ClearRecorderStream(false);
                        }

                        isFirstOccupy = view.isFirstOccupy;
					}

                    // The capture screen shows only on a win whose first capture entry has a
                    // positive hero id; the result screen follows later through
                    // OnHeroCaptureClose.
                    if (lootItems.capture != null && lootItems.capture.Length > 0 && lootItems.capture[0].catchHeroId > 0 && isWin)
                    {
                        showHeroCaptureUI();
                    }
                    else
                    {
                        showBattleResultUI(isWin, isShowFirstTip, levelWeal);
                    }
                });
		    }
            
        });
    }

    private void complteGuide()
    {
        // && binds tighter than ||, so the stage_10 and stage_11 checks pair only with guides 5
        // and 6 and the LastStageID check only with the pillage guide. The inner chain completes
        // at most one guide, chosen by stage ID or LastStageID, and only once one outer clause
        // holds.
        if (GuideUtil.need_guide("GUIDE_INDEX_PVE_1")
        || GuideUtil.need_guide("GUIDE_INDEX_PVE_2")
        || GuideUtil.need_guide("GUIDE_INDEX_PVE_3")
        || GuideUtil.need_guide("GUIDE_INDEX_PVE_4")
        || GuideUtil.need_guide("GUIDE_INDEX_PVE_5") && stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_10")
        || GuideUtil.need_guide("GUIDE_INDEX_PVE_6") && stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_11")
        || GameDataManager.Instance.pveData.LastStageID == -1 && GuideUtil.need_guide("GUIDE_INDEX_PILLAGE"))
        {
            if (stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_1"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_1") });
            }
            else if (stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_2"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_2") });
            }
            else if (stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_3"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_3") });
            }
            else if (stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_4"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_4") });
            }
            else if (stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_10"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_5") });
            }
            else if (GameDataManager.Instance.pveData.LastStageID == -1 && GuideUtil.need_guide("GUIDE_INDEX_PILLAGE"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PILLAGE") });
            }else if(GameDataManager.Instance.pveData.LastStageID ==-2 && GuideUtil.need_guide("GUIDE_INDEX_ARENA"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_ARENA") });
            }
        }
    }

    /// <summary>
    /// Builds a display-only hero from config alone, with both quality level and color taken from
    /// QColor. It passes the hero, the capture entry and this battle to the Lua
    /// HeroCardDetailModule.
    /// </summary>
    private void showHeroCaptureUI()
    {
        if (lootItems.capture[0].catchHeroId > 0)
        {
            HeroData catchedHero = new HeroData();
            catchedHero.heroConfig = GameConfigManager.Instance.heroConfig.QueryHeroById(lootItems.capture[0].catchHeroId);
            catchedHero.heroView = new HeroView();
            catchedHero.heroView.qualityLevel = catchedHero.heroConfig.QColor;
            catchedHero.heroView.qColor = catchedHero.heroConfig.QColor;
            catchedHero.heroView.star = (byte)catchedHero.heroConfig.Star;

            LuaTable table = XSanguoLuaEngine.Lua.getTable("HeroCardDetailModule");
            LuaFunction func = table["ShowHeroCaptureUI"] as LuaFunction;
            func.vcall(new object[] { catchedHero, lootItems.capture[0], this });
        }
    }

    /// <summary>
    /// Goes on to the result screen as a win, using the tip and reward values stored during the
    /// stop-challenge callback.
    /// </summary>
    public void OnHeroCaptureClose()
    {
        showBattleResultUI(true, isShowFirstTip, levelWeal);
    }

    private void showBattleResultUI(bool isWin, bool isShowFirstTip, int levelWeal)
    {
        // The result screen is given 0 for a win and 1 for a loss.
        byte isWinResult = 1;
        if (isWin)
        {
            isWinResult = 0;
        }
        BattleResultUI resultUI = new BattleResultUI(isWinResult, lootItems, stars, formation, Util.BattleMgr.clientTroopsPVE.stage, ourUnitDimicList, enemyUnitDimicList, isShowFirstTip, levelWeal, isFirstOccupy);
 
        resultUI.Show();

        // The stage's story script, if there is one, is told the outcome. The stage is then marked
        // as over.
        StoryScript script = StoryManager.Instance.LoadStory(stage.stageConfig.ID);
        if (script != null)
        {
            script.OnBattleEnd(isWin);
        }

        GameDataManager.Instance.pveData.IsStageOver = true;
    }

    override public SceneDuelView[] GetPvESingleReports()
    {
        return lootItems.reports;
    }

    public override void LoadBattleSingle(SceneDuelView singleReport, bool isStory = true)
    {   
        // The second argument is the inverse of isStory. When the duel can't be entered, the story
        // script takes over through On1V1Over, or the battle simply continues.
        if (isCanEnterSingle(singleReport, true == isStory ? false : true))
        {
            XSangoScene.ChangeToWaitState();

            OnUpdate();
            OnUpdate();

            isCanControlUI = false;

            if (isStory)
            {
                // Story duels show the tips panel without loot; other duels pass lootItems and
                // different flags.
                PanelSingleTips.Show().setup(singleReport, false, null, false, false);
            }
            else
            {
                PanelSingleTips.Show().setup(singleReport, true, lootItems, false, true);
            }
        }
        else
        {
            if (isStory)
            {
                StoryScript storyScript = StoryManager.Instance.LoadStory(stage.stageConfig.ID);
                if (storyScript != null)
                {
                    storyScript.On1V1Over(true);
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

    public override void OnOneVsOneOver(SceneDuelView sceneDueView, int resultType, bool resultBool)
    {   
        try
        {
            // After the base handles the duel result, control goes to the story script if the
            // stage has one, and otherwise the battle continues; any exception is logged.
            base.OnOneVsOneOver(sceneDueView, resultType, resultBool);
            StoryScript storyScript = StoryManager.Instance.LoadStory(stage.stageConfig.ID);
            if (storyScript != null)
            {
                storyScript.On1V1Over(true);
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

    private IEnumerator EnterSceneStory()
    {
        // Waits 0.1 seconds, after OnFormateReady has put the scene into its wait state, before
        // telling the story which scene was entered.
        yield return new WaitForSeconds(0.1f);
        var storyScript = StoryManager.Instance.LoadStory(stage.stageConfig.ID);
        storyScript.OnEnterScene(stageIndex);
    }

    /// <summary>
    /// Returns [HeroData, unit] for a random unit in the formation, leaving rescue units out. Both
    /// elements are null when there is no stage or the formation is empty.
    /// </summary>
    public override object[] GetOneHero()
    {
        object[] result = new object[2];

        if (stage == null)
        {
            return result;
        }

        XSanguoUnitDimic unitDimic = null;

        List<XSanguoUnitDimic> heroList = new List<XSanguoUnitDimic>(ourFormteUnitDic.Values);
        int length = heroList.Count;
        if (length > 0)
        {
            int rnd = UnityEngine.Random.Range(0, length);
            unitDimic = heroList[rnd];
        }

        if (unitDimic == null)
        {
            return result;
        }
        
        result[0] = GameDataManager.Instance.roleData.GetHeroByTemplateId(unitDimic.templateID);
        result[1] = unitDimic;
        return result;
    }

    /// <summary>
    /// Returns [HeroData, unit]: both are null for an unknown template, and only the unit is null
    /// when that hero is not in the formation. The first unit with a matching template is used.
    /// </summary>
    public override object[] GetHeroById(int templateId)
    {
        object[] result = new object[2];

        XSanguoUnitDimic unitDimic = null;

        HeroData heroData = GameDataManager.Instance.roleData.GetHeroByTemplateId(templateId);
        if (heroData == null)
        {
            return result;
        }

        if (stage != null)
        {
            foreach (XSanguoUnitDimic tmpUnitDimic in ourFormteUnitDic.Values)
            {
                if (tmpUnitDimic.templateID == heroData.heroConfig.ID)
                {
                    unitDimic = tmpUnitDimic;
                    break;
                }
            }
        }

        result[0] = heroData;
        result[1] = unitDimic;
        return result;
    }

    /// <summary>
    /// Returns [monster data, unit] for a random enemy, looking the data up in the current scene
    /// through the unit's templateID.
    /// </summary>
    public override object[] GetOneEnemy()
    {
        object[] result = new object[2];

        if (stage == null)
        {
            return result;
        }

        XSanguoUnitDimic unitDimic = null;

        List<XSanguoUnitDimic> heroList = new List<XSanguoUnitDimic>(enemyFormteUnitDic.Values);
        int length = heroList.Count;
        if (length > 0)
        {
            int rnd = UnityEngine.Random.Range(0, length);
            unitDimic = heroList[rnd];
        }

        if (unitDimic == null)
        {
            return result;
        }

        result[0] = stage.Scenes[stageIndex].GetMonsterByResource(unitDimic.templateID);
        result[1] = unitDimic;
        return result;
    }

    /// <summary>
    /// Returns [monster config, unit]. The enemy unit matched is the first whose templateID equals
    /// the config's Template.Resourc, so enemy units carry the resource value as their templateID.
    /// Both elements are null when the config is missing.
    /// </summary>
    public override object[] GetEnemyById(int templateId)
    {
        object[] result = new object[2];

        if (null == stage)
        {
            return result;
        }

        XSanguoUnitDimic unitDimic = null;

        HeroMonsterConfig heroMonsterConfig = stage.Scenes[stageIndex].GetMonsterByID( templateId );
        if (heroMonsterConfig == null)
        {
            return result;
        }

        foreach (XSanguoUnitDimic tmpUnitDimic in enemyFormteUnitDic.Values)
        {
            if (tmpUnitDimic.templateID == heroMonsterConfig.Template.Resourc)
            {
                unitDimic = tmpUnitDimic;
                break;
            }
        }
        result[0] = heroMonsterConfig;
        result[1] = unitDimic;
        return result;
    }
}
