/*
 * Runs a local two-hero duel: it loads the duel scene and both hero models and voice clips into
 * one root, waits in Update until everything is ready, then shows the fight. When the fight ends,
 * it works out final HP, result text and outcome, and hands them to the battle manager or, on a
 * famous-hero visit, to ShopSession. PreLoadRes sets one of four modes from two flags: live play,
 * playback of a SoloReport stored in the duel view, recording into a new SoloReport, or both at
 * once. With both flags set, ShowScene simulates the whole duel offline with genSerReportActions,
 * stores the report in items, and restarts CombatBegin in playback mode to show it. Calls run
 * PreLoadRes (CombatBegin calls it itself while defy_pos is POS_NONE), then CombatBegin, then the
 * asset callbacks, then Update, ShowScene, CombatOver and RealCombatOver, with CleanRes or
 * CleanScene to release the assets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Rand = UnityEngine.Random;
using CommonAI;
using com.GardeVan.Protocol;

public class OneVsOneLocal : MonoBehaviour
{
    /// <summary>
    /// The local player is fixed on the left side, and AiPos always returns the other side.
    /// </summary>
    private const POS_TYPE playerPos = POS_TYPE.POS_LEFT;
    /// <summary>
    /// Holds the report being written in recording mode or read back in playback mode. ShowScene
    /// sets it to null in plain live play, so any report access on that path logs an error and gets
    /// null.
    /// </summary>
    private SoloReport soloReport = null;

    public SoloReport SoloReport
    {
        get
        {
            // Only logs. It still returns the null value, so callers must check for null
            // themselves, as RefreshLastHp and RecordLastHp do.
            if (soloReport == null)
            {
                Debuger.LogError("soloReport == null...............................................................................");
            }
            return soloReport;
        }
    }

    /// <summary>
    /// This default is overwritten by PreLoadRes on every duel, so it matters only before the first
    /// duel is prepared.
    /// </summary>
    private bool playingRec = true;
    public bool PlayingRec { get { return playingRec; } }
    public void SetPlayingRec(bool isPlaying) { playingRec = isPlaying; }
    private bool recordingRec = false;
    public bool RecordingRec { get { return recordingRec; } }
    public void SetRecordingRec(bool isRecording) { recordingRec = isRecording; }
    /// <summary>
    /// This is the side whose hero issues the challenge. POS_NONE means the duel is not prepared
    /// yet, so CombatBegin and genSerReport call PreLoadRes only while it is POS_NONE.
    /// RealCombatOver and CleanRes set it back to POS_NONE.
    /// </summary>
    private POS_TYPE defy_pos = POS_TYPE.POS_NONE;
    private const string sceneResName = "/res/xSanguo/scene/1v1_pingyuan.assetBundles";
    private const string musicName = "music_dantiao";
    /// <summary>
    /// Any value other than POS_NONE forces the challenger side that GetRandomDefyPos returns.
    /// </summary>
    public POS_TYPE random_type = POS_TYPE.POS_NONE;

    public ACTION_TYPE runType = ACTION_TYPE.ACTION_ERROR;
    public POS_TYPE PlayerPos
    {
        get
        {
            return playerPos;
        }
    }
    public POS_TYPE AiPos
    {
        get
        {
            return PlayerPos == POS_TYPE.POS_LEFT ? POS_TYPE.POS_RIGHT : POS_TYPE.POS_LEFT;
        }
    }

    /// <summary>
    /// When set, the duel skips the battle manager at start and end. It uses the visible and
    /// invisible callbacks and ShopSession.endchallenge instead. It is cleared only inside the
    /// endchallenge callback.
    /// </summary>
    public bool visitFamousHero = false;

    public void TriggerVisitFamousHero()
    {
        visitFamousHero = true;
    }

    public POS_TYPE Defy_pos
    {
        get
        {
            return defy_pos;
        }
    }

    /// <summary>
    /// isInSolo is true from CombatBegin until CombatOver, and it gates CombatOver, DoAction and
    /// the Update polling. resInitSuc becomes true only once ShowScene has run.
    /// </summary>
    bool isInSolo = false;
    /// <summary>
    /// sceneExist records that the scene GameObject is loaded and kept between duels. resClear
    /// records that CleanRes destroyed root, heroes and UI, so the next CombatBegin must rebuild
    /// them instead of reusing them.
    /// </summary>
    bool sceneExist = false;
    bool resInitSuc = false;
    bool resClear = true;


    GameObject scene = null;
    public GameObject root;
    Scene_Effect sceneEffect;
    private OneVsOneUI ui;

    public Scene_Effect SceneEffect
    {
        get
        {
            return sceneEffect;
        }
    }
    /// <summary>
    /// CombatBegin and genSerReport build this list with two entries, one per side. Every lookup
    /// scans it by Pos, and CleanRes sets it to null.
    /// </summary>
    List<PlayerStruct> heros;
    public OneVsOneUI Ui
    {
        get
        {
            return ui;
        }
    }

    public const float SLOW_TIME_SCALE = 0.5f;
    /// <summary>
    /// The duel view for the current fight. report.first is the player side and report.second is
    /// the AI side. Their lastHp fields, and the soloReport array in recording mode, are written
    /// back here at the end.
    /// </summary>
    com.GardeVan.Protocol.SceneDuelView items;
    DuelResult result;

    // test
    public bool testSerReportTest;
    public bool mustSneak;
    public bool mustNotSneak;
    public bool mustNotSec;
    public bool mustSec;
    public bool mustEsc;
    public bool mustNotEsc;
    public bool mustRun;
    public bool mustNotRun;

    /// <summary>
    /// Ends the duel. Pass skip as true when the fight is cut short; the rest of the fight is then
    /// resolved instantly or read from the report. Otherwise the live HP values are final. It sets
    /// items' last HP and the result, shows the result talk, then calls RealCombatOver.
    /// </summary>
    public void CombatOver(bool skip)
    {
        // isInSolo is cleared below, so a second call after the duel has ended does nothing.
        if (!isInSolo) return;
        
        // When recording, the report notes that this battle was skipped.
        if (skip && Util.OneVsOneLocal.RecordingRec)
        {
            Util.OneVsOneLocal.SoloReport.skip_battle = true;
        }

        isInSolo = false;
        Util.ShowUIEffectCamera(false);
        Time.timeScale = 1;


        // For this stage ID, and for the stage named by the stage_3 guide constant, each of four
        // pending guide steps is marked complete through Lua. A step is completed only if it is
        // still needed.
        if (GameDataManager.Instance.pveData.LastStageID == -6)
        {//新手引导1v1战斗
            if (GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_1"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STROY_ONEVSONE_1") });
            }
            if (GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_2"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STROY_ONEVSONE_2") });
            }
            if (GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_3"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STROY_ONEVSONE_3") });
            }
            if (GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_4"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STROY_ONEVSONE_4") });
            }
        }
        else if (GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_3"))
        {
            if (GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_1"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_ONEVSONE_1") });
            }
            if (GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_2"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_ONEVSONE_2") });
            }
            if (GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_3"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_ONEVSONE_3") });
            }
            if (GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_4"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_ONEVSONE_4") });
            }
        }

        // The final HP source depends on the mode. Any playback uses the recorded HP. Otherwise
        // CalBack plays out the remaining exchanges at once, and the resulting live HP is copied
        // into items.
        if (skip)
        {
            if (PlayingRec)
            {
                RefreshLastHp();
            }
            else
            {
                CalBack();
                items.report.first.lastHp = GetPlayerByPos(PlayerPos).Info.Hp;
                items.report.second.lastHp = GetPlayerByPos(AiPos).Info.Hp;
            }

            // Recording stores the final live HP in the report, whichever source filled items.
            if (RecordingRec)
            {
                RecordLastHp();
            }

            // Trace: first at 0 and second at 120 gives Fail. First at 80 and second at 0 gives
            // Win. Both at 0, or both above 0, falls through to Win.
            if (items.report.first.lastHp == 0 && items.report.second.lastHp > 0)
            {
                result = DuelResult.DuelResultFail;
            }
            else if (items.report.second.lastHp == 0 && items.report.first.lastHp > 0)
            {
                result = DuelResult.DuelResultWin;
            }
            else
            {
                result = DuelResult.DuelResultWin;
            }

            RealCombatOver();
        }
        else
        {
            // Only pure playback takes the recorded HP. Live play, recording, and the
            // simulate-both mode read the heroes' current HP.
            if (PlayingRec && !RecordingRec)
            {
                RefreshLastHp();
            }
            else
            {
                items.report.first.lastHp = GetPlayerByPos(PlayerPos).Info.Hp;
                items.report.second.lastHp = GetPlayerByPos(AiPos).Info.Hp;
            }
            if (RecordingRec)
            {
                RecordLastHp();
            }


            // GetResultTalk also sets result on every path except pure playback, so it must run
            // before RealCombatOver.
            ui.showTalk(POS_TYPE.POS_CENTER, string.Empty, GetResultTalk());

            // In simulate-both mode the end runs at once. Otherwise Invoke delays it by one second
            // while the talk is on screen. Invoke finds the method by its name string, so renaming
            // RealCombatOver would silently break this path.
            if (PlayingRec && RecordingRec)
            {
                RealCombatOver();
            }
            else
            {
                Invoke("RealCombatOver", 1.0f);
            }
        }
    }
    /// <summary>
    /// Copies the recorded final HP into the duel view. With no report it only logs, and items
    /// keeps its previous lastHp values.
    /// </summary>
    private void RefreshLastHp()
    {
        if (SoloReport != null)
        {
            items.report.first.lastHp = SoloReport.first_lasthp;
            items.report.second.lastHp = SoloReport.second_lasthp;
        }
        else
        {
            Debuger.LogError("soloReport==null");
        }
    }
    /// <summary>
    /// Writes the heroes' current HP into the report as final HP, with the player side as first and
    /// the AI side as second.
    /// </summary>
    private void RecordLastHp()
    {
        if (SoloReport != null)
        {
            SoloReport.first_lasthp = GetPlayerByPos(PlayerPos).Info.Hp;
            SoloReport.second_lasthp = GetPlayerByPos(AiPos).Info.Hp;
        }
        else
        {
            Debuger.LogError("soloReport==null");
        }
    }



    // cal back 
    private bool IsAnyDead()
    {
        foreach (PlayerStruct player in heros)
        {
            if (player.Info.isDead())
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// True if any hero is still in STATE_DEFY_NOT_START. CalBack then resolves the sneak shots
    /// that were not played.
    /// </summary>
    private bool hasNotDefy()
    {
        foreach (PlayerStruct player in heros)
        {
            if (player.pState == PLAYER_STATE.STATE_DEFY_NOT_START)
                return true;
        }
        return false;
    }
    /// <summary>
    /// Each hero flagged SneakOpp fires one arrow at the opponent through tryArrow.
    /// </summary>
    private void CalBackSneak()
    {
        foreach (PlayerStruct player in heros)
        {
            if (player.SneakOpp)
            {
                player.Info.tryArrow(GetOppPlayer(player.Pos).Info);
            }
        }
    }
    /// <summary>
    /// The escape flags are set when a side chooses to escape. runEscape holds the handleEscape
    /// outcome. ShowScene and RealCombatOver reset all three.
    /// </summary>
    public bool aiEscape
    {
        get;
        set;
    }
    public bool runEscape
    {
        get;
        set;
    }
    public bool playerEscape
    {
        get;
        set;
    }
    /// <summary>
    /// Returns the opponent of the first hero flagged SecKill, which is the victim of the sec kill.
    /// Returns null if no hero has the flag.
    /// </summary>
    private PlayerStruct GetBeSceKillPlayer()
    {
        foreach (PlayerStruct player in heros)
        {
            if (player.SecKill)
            {
                return GetOppPlayer(player.Pos);
            }
        }
        return null;
    }

    /// <summary>
    /// If the live fight has not yet worked out the sec kill, it is done now. backCalSec is needed
    /// because CombatOver has already cleared isInSolo. The victim then loses its whole HP.
    /// </summary>
    private void CalBackSecKill()
    {
        bool skill = GetPlayerByPos(PlayerPos).HeroUnit.hasCalSec;
        if (!skill)
        {
            DoSecKill(true);
        }
        PlayerStruct player = GetBeSceKillPlayer();
        if (player != null)
        {
            player.Info.reduceHp(player.Info.Hp);
        }
    }
    /// <summary>
    /// Only escapes already checked during the live fight count, and only the player side or only
    /// the AI side needs its flag set.
    /// </summary>
    private bool hasTriggerEscape()
    {
        if (GetPlayerByPos(PlayerPos).HeroUnit.AlreadyCheckEscape)
        {
            if (playerEscape)
            {
                return true;
            }
        }
        if (GetPlayerByPos(AiPos).HeroUnit.AlreadyCheckEscape)
        {
            if (aiEscape)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// For each escaping side, the opponent's handleEscape decides runEscape once. HasCalRunEscape
    /// makes repeat calls keep the first result. When runEscape is true, the escaper's HP drops to
    /// zero. playerEscape is checked first, so if both flags were set only the player would lose
    /// HP.
    /// </summary>
    private void DoEscape()
    {
        if (playerEscape)
        {
            if (!GetPlayerByPos(AiPos).HeroUnit.HasCalRunEscape())
            {
                runEscape = GetPlayerByPos(AiPos).Info.handleEscape(GetPlayerByPos(PlayerPos).Info, 0);
                GetPlayerByPos(AiPos).HeroUnit.SetHasCalRunEscape(true);
            }
        }
        if (aiEscape)
        {
            if (!GetPlayerByPos(PlayerPos).HeroUnit.HasCalRunEscape())
            {
                runEscape = GetPlayerByPos(PlayerPos).Info.handleEscape(GetPlayerByPos(AiPos).Info, 0);
                GetPlayerByPos(PlayerPos).HeroUnit.SetHasCalRunEscape(true);
            }
        }

        if (runEscape)
        {
            if (playerEscape)
            {
                GetPlayerByPos(PlayerPos).Info.reduceHp(GetPlayerByPos(PlayerPos).Info.Hp);
            }
            else if (aiEscape)
            {
                GetPlayerByPos(AiPos).Info.reduceHp(GetPlayerByPos(AiPos).Info.Hp);
            }
        }
    }

    /// <summary>
    /// Resolves one attack with no animation. A full anger bar is spent on a big skill. An escape
    /// not already checked by the unit ends the exchange through DoEscape. Otherwise damage is
    /// generated and both heroes' buffs are removed.
    /// </summary>
    private void CalAtt(PlayerStruct att, PlayerStruct target)
    {
        if (att.Info.isSpFull)
        {
            att.Info.doBigSkillAction = true;
            att.Info.setSp(0);
        }
        if (!att.HeroUnit.AlreadyCheckEscape && att.Info.isEscape(target))
        {
            if (att.Pos == PlayerPos)
            {
                playerEscape = true;
            }
            else if (att.Pos == AiPos)
            {
                aiEscape = true;
            }
            DoEscape();
            return;
        }
        else
        {
            // The returned Damage is not read here. CalBack's loop stops on death through
            // IsAnyDead.
            Damage damage = att.Info.GenDamage(target.Info);
            att.DoRemoveBuff();
            target.DoRemoveBuff();
        }
    }
    /// <summary>
    /// Plays out the rest of a skipped live fight at once. count includes the pre-steps, and the
    /// loop alternates player then AI attacks until a death, an escape, or a count above 15. Trace
    /// with no pre-steps: rounds start at count 0, 2, …, 14, giving 8 rounds and 16 attacks. With
    /// both pre-steps, rounds start at 2 to 14, giving 7 rounds.
    /// </summary>
    private void CalBack()
    {
        int count = 0;
        if (hasNotDefy())
        {
            count++;
            CalBackSneak();
        }
        // An inactive scene camera object is what triggers the sec-kill resolution here.
        if (!sceneEffect.cam.gameObject.activeSelf)
        {
            count++;
            CalBackSecKill();
        }
        // An escape already decided in the live fight is finished instead of continuing the
        // attacks.
        if (hasTriggerEscape())
        {
            DoEscape();
            return;
        }

        while (!IsAnyDead())
        {
            if (count > 15) break;
            CalAtt(GetPlayerByPos(PlayerPos), GetPlayerByPos(AiPos));
            count++;
            if (playerEscape || aiEscape) return;
            // The AI does not attack back if the player's attack killed it.
            if (IsAnyDead()) return;
            CalAtt(GetPlayerByPos(AiPos), GetPlayerByPos(PlayerPos));
            count++;
            if (playerEscape || aiEscape) return;
        }

    }

    /// <summary>
    /// Builds the line shown at the end. Pure playback reuses the recorded text and leaves result
    /// unchanged. Otherwise the text and result come from the escape flags and then from the AI's
    /// death. Recording stores the text in the report.
    /// </summary>
    private string GetResultTalk()
    {
        string resultTalk = string.Empty;
        if (PlayingRec && !RecordingRec)
        {
            resultTalk = SoloReport.resultTalk;
        }
        else
        {
            // An escape where runEscape stayed false yields Win on either side. Escapes with
            // runEscape true drop to the death check below.
            if (aiEscape && !runEscape)
            {
                resultTalk = "被" + GetPlayerByPos(AiPos).Info.Name + "逃跑了";
                result = DuelResult.DuelResultWin;
            }
            else if (playerEscape && !runEscape)
            {
                resultTalk = "你从" + GetPlayerByPos(AiPos).Info.Name + "手下逃跑了";
                result = DuelResult.DuelResultWin;
            }
            else
            {
                if (GetPlayerByPos(AiPos).Info.isDead())
                {
                    resultTalk = string.Format(LangManager.GetMsg(LangMsgType.Tips, "tips_single_win"), GetPlayerByPos(AiPos).Info.Name);
                    result = DuelResult.DuelResultWin;
                }
                else
                {
                    resultTalk = string.Format(LangManager.GetMsg(LangMsgType.Tips, "tips_single_lose"), GetPlayerByPos(AiPos).Info.Name);
                    result = DuelResult.DuelResultFail;
                }
            }
        }
        if (RecordingRec)
        {
            SoloReport.resultTalk = resultTalk;
        }
        return resultTalk;
    }

    /// <summary>
    /// Hides the duel and tears down state. Outside a famous-hero visit, it reports combatType as 0
    /// for a sec kill, 2 for an escape and 1 otherwise, together with isWin, to the battle manager.
    /// On a visit, ShopSession.endchallenge receives result instead and cleans up in its callback.
    /// </summary>
    private void RealCombatOver()
    {
        StopAllCoroutines();

        scene.gameObject.SetActive(false);
        root.gameObject.SetActive(false);
        ui.gameObject.SetActive(false);
        sceneEffect.OverState();
        foreach (PlayerStruct player in heros)
        {
            player.StateOver();
        }
        if (!visitFamousHero)
        {
            // In recording mode the report is converted and becomes the only entry in items'
            // soloReport array. The simulate-both path relies on this to replay it through
            // playback.
            if (RecordingRec && SoloReport != null)
            {
                // In PvP and monthly PvP, addActionIndex is set to -1 before the conversion.
                if (Util.BattleMgr.isPVP || Util.BattleMgr.isMonthPVP)
                {
                    SoloReport.addActionIndex = -1;
                }
                items.report.soloReport = new SoloReportN[1] { SoloReport.LConvertToN(SoloReport) };
            }

            // is any dead;
            int combatType = 1;
            bool isWin = false;
            // The checks are ordered: the player's sec kill, then the AI's sec kill, then the
            // player's escape (always a loss), then the AI's escape (always a win), then the AI's
            // death.
            if (GetPlayerByPos(PlayerPos).SecKill)
            {
                combatType = 0;
                isWin = true;
            }
            else if (GetPlayerByPos(AiPos).SecKill)
            {
                combatType = 0;
                isWin = false;
            }
            else if (playerEscape)
            {
                combatType = 2;
                if (runEscape)
                {
                    isWin = false;
                }
                else
                {
                    isWin = false;
                }
            }
            else if (aiEscape)
            {
                combatType = 2;
                if (runEscape)
                {
                    isWin = true;
                }
                else
                {
                    isWin = true;
                }
            }
            else
            {
                combatType = 1;
                if (GetPlayerByPos(AiPos).Info.isDead())
                {
                    isWin = true;
                }
                else
                {
                    isWin = false;
                }
            }

            // The simulate-both mode is only an intermediate pass, so the battle manager is not
            // told. The playback that follows reports instead.
            if (!PlayingRec || !RecordingRec)
                Util.BattleMgr.clientBattle.OnOneVsOneOver(items, combatType, isWin);
        }
        else
        {
            // Cleanup and main-city music wait for the callback. The visible callback is called
            // once and then cleared.
            ShopSession.endchallenge(result, () =>
            {
                MusicMgr.Instance.PlayBackgroundMusic("/res/xSanguo/sound/bg/music_zhucheng.assetBundles");
                if (Util.callbackVisible != null)
                {
                    Util.callbackVisible.vcall();
                    Util.callbackVisible = null;
                }
                visitFamousHero = false;

                CleanRes();
            });
        }

        // Resetting defy_pos makes the next CombatBegin run PreLoadRes again.
        resInitSuc = false;
        aiEscape = false;
        playerEscape = false;
        runEscape = false;
        defy_pos = POS_TYPE.POS_NONE;
    }

    /// <summary>
    /// Destroys the scene and marks it absent, so the next CombatBegin loads it again. An exception
    /// from CleanRes is logged rather than thrown.
    /// </summary>
    public void CleanScene()
    {
        UnityEngine.Object.Destroy(scene);
        scene = null;
        sceneExist = false;
        try
        {
            CleanRes();
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex.ToString());
        }
    }

    /// <summary>
    /// Drops the kept scene and the solo lightmap only when the clean_solo_scend guide constant is
    /// 0 and a scene exists.
    /// </summary>
    public void CleanSceneInMainCity()
    {
        if (GuideUtil.GetGuideConstantsInt("clean_solo_scend") == 0)
        {
            if (scene != null)
            {
                UnityEngine.Object.Destroy(scene);
                scene = null;
                sceneExist = false;
                Util.ClearSoloCityLightMap();
            }
        }
    }
    /// <summary>
    /// Restores fixedDeltaTime to the value saved in Awake, falling back to 0.1 when that was 0. It
    /// also hides and drops the UI, unloads unused assets, and destroys the root and every hero.
    /// Setting resClear makes CombatBegin rebuild everything instead of reusing it.
    /// </summary>
    public void CleanRes()
    {
        if (defaultTimeInterval == 0)
        {
            defaultTimeInterval = 0.1f;
        }
        Time.fixedDeltaTime = defaultTimeInterval;

        NGUIExtraPanel<OneVsOneUI>.Hide(0.0f);
        ui = null;

        Resources.UnloadUnusedAssets();
        UnityEngine.Object.Destroy(root);
        root = null;

        if (heros != null)
        {
            foreach (PlayerStruct player in heros)
            {
                player.CleanObj();
            }
            heros.Clear();
            heros = null;
        }

        resClear = true;
        defy_pos = POS_TYPE.POS_NONE;
    }



    /// <summary>
    /// Polls every frame until the duel can be shown. It needs a non-empty hero list with every
    /// model and animation attached, and non-zero defy and win talk times, which are set when the
    /// clips load. It also needs the scene and the solo skill config. ShowScene sets resInitSuc,
    /// which stops the polling.
    /// </summary>
    private void Update()
    {
        if (isInSolo && !resInitSuc)
        {
            if (heros != null)
            {
                if (heros.Count == 0) return;
                foreach (PlayerStruct player in heros)
                {
                    if (player.heroObj == null || player.Ani == null)
                    {
                        return;
                    }
                    if (player.Ani != null)
                    {
                        // A talk clip that fails to load leaves its time at 0, so the duel waits
                        // here.
                        if (player.Ani.talk_defy_time == 0 || player.Ani.talk_win_time == 0)
                        {
                            return;
                        }
                    }
                }
            }
            else
            {
                return;
            }
            if (scene == null) return;
            if (SoloUtil.hasSoloSkill == false) return;
            ShowScene();
        }
    }


    /// <summary>
    /// Filled in Awake with the engine's fixed timestep. ShowScene changes that timestep for the
    /// duel, and CleanRes restores it.
    /// </summary>
    float defaultTimeInterval = 0;
    void Awake()
    {
        defaultTimeInterval = Time.fixedDeltaTime;
    }
    void Start()
    {
        // Start subscribes and OnDestroy unsubscribes, so the handler lives exactly as long as
        // this component.
        Util.BattlePauseEvent += OnBattlePauseEvent;
    }


    public bool battlePause = false;

    /// <summary>
    /// Only the pair (pause, pause) sets battlePause and only (resume, resume) clears it; mixed
    /// pairs are ignored, and both require an active duel. On resume, the pending guide button in
    /// SoloUtil decides what each hero does. The player's hero also plays the matching button
    /// effect.
    /// </summary>
    void OnBattlePauseEvent(bool isPause, bool isPauseFrame)
    {
        if (isPause && isPauseFrame)
        {
            if (isInSolo)
            {
                battlePause = true;
            }
        }
        else if (!isPause && !isPauseFrame)
        {
            if (isInSolo)
            {
                battlePause = false;

                bool is1v1_SHOP = true;
                if (heros != null)
                {
                    foreach (PlayerStruct player in heros)
                    {
                        if (SoloUtil.guide_Btn == GUIDE_BTN_TYPE.GUIDE_BTN_ATT)
                        {
                            player.Ani.DoResume();
                            if (player.Pos == Util.OneVsOneLocal.PlayerPos)
                            {
                                ui.playBtnAttBuff();
                                player.HeroUnit.ChangeState(COMBAT_STATE.STATE_ATT);

                                Util.OneVsOneLocal.SceneEffect.ShowZoomOut();
                            }
                        }
                        else if (SoloUtil.guide_Btn == GUIDE_BTN_TYPE.GUIDE_BTN_DEF)
                        {

                            player.Ani.DoResume();
                            if (player.Pos == Util.OneVsOneLocal.PlayerPos)
                            {
                                ui.playBtnDefBuff();

                            }
                        }
                        else if (SoloUtil.guide_Btn == GUIDE_BTN_TYPE.GUIDE_BTN_TRICK)
                        {
                            // The trick guide does not resume animation. It flags the player's
                            // hero and shows the big-skill guide, and keeps guide_Btn set so the
                            // next resume can run the big-skill branch.
                            if (player.Pos == Util.OneVsOneLocal.PlayerPos)
                            {
                                ui.playBtnTrickBuff();
                                player.playGuideTrick = true;
                                player.ShowGuild(GUIDE_BTN_TYPE.GUIDE_BTN_BIGSKILL);

                                is1v1_SHOP = false;
                            }
                        }
                        else if (SoloUtil.guide_Btn == GUIDE_BTN_TYPE.GUIDE_BTN_BIGSKILL)
                        {
                            player.Ani.DoResume();
                            if (player.Pos == Util.OneVsOneLocal.PlayerPos)
                            {
                                // A trick left pending by the previous resume adds its effect
                                // before the big-skill button plays.
                                if (player.playGuideTrick)
                                {
                                    player.playGuideTrick = false;
                                    ui.playBtnTrickBuffEffect();
                                }
                                
                                ui.playBtnBigSkill();
                            }
                        }
                    }
                }

                if (is1v1_SHOP)
                {
                    SoloUtil.guide_Btn = GUIDE_BTN_TYPE.GUIDE_BTN_NONE;
                }
            }
        }
    }

    private void OnDestroy()
    {
        Util.BattlePauseEvent -= OnBattlePauseEvent;
    }

    /// <summary>
    /// Ignored until the scene is shown. A self-targeted action runs on its own actor. Any other
    /// action runs on the actor's opponent.
    /// </summary>
    public void DoAction(ActionStruct action)
    {
        if (!isInSolo || !resInitSuc)
        {
            return;
        }
        if (action.TargetSelf)
        {
            action.Player.DoAction(action);
        }
        else
        {
            GetOppPlayer(action.Player.Pos).DoAction(action);
        }
    }

    /// <summary>
    /// The hero with more power performs the sec kill on the other. On a tie the AI side acts: for
    /// example, 80 against 80 goes to the else branch. backCalSec bypasses only the isInSolo check,
    /// so resInitSuc must still be true.
    /// </summary>
    public void DoSecKill(bool backCalSec = false)
    {
        if ((!isInSolo && !backCalSec) || !resInitSuc)
        {
            return;
        }

        if (GetPlayerByPos(PlayerPos).Info.GetPower() > GetPlayerByPos(AiPos).Info.GetPower())
        {
            GetPlayerByPos(PlayerPos).DoSecKill(GetPlayerByPos(AiPos));
        }
        else
        {
            GetPlayerByPos(AiPos).DoSecKill(GetPlayerByPos(PlayerPos));
        }
    }

    /// <summary>
    /// Triggers the player's big skill, switches the player to attack, and redraws the player's
    /// anger bar.
    /// </summary>
    public void DoBigSkill()
    {
        GetPlayerByPos(PlayerPos).Info.SetDoBigSkill();
        GetPlayerByPos(PlayerPos).HeroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
        ui.refreshHpAnger(GetPlayerByPos(PlayerPos).Info.SpScale,
            GetPlayerByPos(PlayerPos).Pos, VALUE_TYPE.VALUE_ANGER);
    }

    public void DoSoloSkill(int skill)
    {
        GetPlayerByPos(PlayerPos).GenSoloSkillBuff(skill);
    }

    /// <summary>
    /// Called once from Update when everything has loaded. In simulate-both mode it records the
    /// whole duel, closes it, releases its assets, and begins a playback run with the same view.
    /// Otherwise it sets the duel's timestep, picks the report source, initialises heroes from
    /// defy_pos, and shows the scene, root and UI.
    /// </summary>
    void ShowScene()
    {
        if (PlayingRec && RecordingRec)
        {
            genSerReportActions();
            CombatOver(false);
            CleanRes();
            CombatBegin(items, true, false);
            return;
        }
        try
        {
            // The fixed timestep comes from a localised SOLO message parsed as a float. A parse
            // failure is logged and leaves the timestep unchanged.
            Debuger.LogWarning(LangManager.GetMsg(LangMsgType.SOLO, "solo_tip_3") + "///get interval time === " + float.Parse(LangManager.GetMsg(LangMsgType.SOLO, "solo_tip_3")));
            Time.fixedDeltaTime = float.Parse(LangManager.GetMsg(LangMsgType.SOLO, "solo_tip_3"));
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex.ToString());
        }

        if (PlayingRec && !RecordingRec)
        {
            // Playback rebuilds the report from the first entry in the view. In recording mode the
            // report created in PreLoadRes is kept.
            soloReport = SoloReport.NConvertToL(items.report.soloReport[0]);
        }
        else if (!PlayingRec && !RecordingRec)
        {
            soloReport = null;
        }

        // Sneak is decided before StateInit so each hero starts in the right state.
        CalTriggerSneak();


        if (heros != null)
        {
            foreach (PlayerStruct player in heros)
            {
                player.StateInit(this.defy_pos);
            }
        }




        ui.InitUi();
        sceneEffect.RefreshState();
        scene.SetActive(true);
        root.SetActive(true);
        ui.gameObject.SetActive(true);
        // Only non-visit duels tell the battle manager they have started. A visit instead calls
        // the invisible callback once and clears it.
        if (!visitFamousHero)
        {
            Util.BattleMgr.clientBattle.OnOneVsOneStart();
        }
        else if (Util.callbackInvisilbel != null)
        {
            Util.callbackInvisilbel.vcall();
            Util.callbackInvisilbel = null;
        }

        MusicMgr.Instance.PlayBackgroundMusic(musicName);

        resClear = false;
        // resClear is now false, so the next CombatBegin reuses this root and these heroes unless
        // CleanRes runs first.
        resInitSuc = true;


        // reset escape parm
        aiEscape = false;
        playerEscape = false;
        runEscape = false;


        MFUI.Loading.StopLoading();
    }

    /// <summary>
    /// Finds the unit template for a duel view and, when info is given, fills in its head icon.
    /// Monsters go through HeroMonsterConfig and its resource field. Heroes are looked up by
    /// template ID in the hero config.
    /// </summary>
    public CommonAI.Zone.UnitInfo GetUnitInfo(com.GardeVan.Protocol.DuelUnitView view, PlayerInfo info)
    {

        if (view.type == DuelTemplateType.DuelTemplateTypeMonster)
        {
            HeroMonsterConfig heroMonsterConfig = HeroMonsterConfig.QueryHeroMonsterByID(view.templateId);
            if (info != null)
            {
                info.headIcon = heroMonsterConfig.Template.icon;
            }
            return Util.BattleMgr.TemplatesMgr.getUnit(heroMonsterConfig.Template.Resourc);
        }
        else
        {
            if (info != null)
            {
                HeroConfig heroCfg = GameConfigManager.Instance.heroConfig.QueryHeroById(view.templateId);
                // A template ID with more than four decimal digits is treated as awakened. Its
                // config comes from the ID divided by 10000, and the awaken icon is used. Example:
                // 12345 has five digits, so the config for ID 1 is used. The unit lookup below
                // still uses the full ID.
                bool isAwakened = view.templateId.ToString().Length > 4;
                if (isAwakened)
                {
                    heroCfg = GameConfigManager.Instance.heroConfig.QueryHeroById((int)(view.templateId / 10000));
                }
                info.headIcon = isAwakened ? heroCfg.AwakenIcon : heroCfg.icon;
            }
            return Util.BattleMgr.TemplatesMgr.getUnit(view.templateId);
        }
    }

    /// <summary>
    /// With no forced side, Random.Range(0, 2) returns 0 or 1, so left and right are equally
    /// likely.
    /// </summary>
    POS_TYPE GetRandomDefyPos()
    {
        if (random_type == POS_TYPE.POS_NONE)
        {
            return UnityEngine.Random.Range(0, 2) == 0 ? POS_TYPE.POS_LEFT : POS_TYPE.POS_RIGHT;
        }

        return random_type;
    }

    /// <summary>
    /// Prepares a duel. It fetches the solo skill config asynchronously if missing, stores the mode
    /// flags, and picks defy_pos. Recording alone or with playback creates a new report with a
    /// random side. Playback alone reads the side from the stored report, and live play picks at
    /// random. It then preloads the shooting and hit effect bundles into the pool.
    /// </summary>
    public void PreLoadRes(com.GardeVan.Protocol.SceneDuelView items, bool inPlayRec = false, bool inRecordRec = false)
    {
        if (SoloUtil.hasSoloSkill == false)
        {
            RoleSession.getDuelStrategyConfig(delegate(DuelSkillTemplateView[] view)
            {
                SoloUtil.InitSoloSkillConfig(view);
            });
        }
        Debuger.LogWarning("preloadres:::inplayres =" + inPlayRec);
        SetPlayingRec(inPlayRec);
        SetRecordingRec(inRecordRec);

        if (PlayingRec == false && RecordingRec == true)
        {
            soloReport = new SoloReport();
            defy_pos = GetRandomDefyPos();
            SoloReport.defy_pos = defy_pos;
        }
        else if (PlayingRec == true && RecordingRec == false)
        {
            defy_pos = (POS_TYPE)items.report.soloReport[0].defyPos;
        }
        else if (inPlayRec == true && inRecordRec == true)
        {
            soloReport = new SoloReport();
            defy_pos = GetRandomDefyPos();
            soloReport.defy_pos = defy_pos;
        }
        else
        {
            defy_pos = GetRandomDefyPos();
        }

        // Story PvE battles always start with the left side challenging, even over a stored
        // report's side.
        if (Util.BattleMgr.isStoryPvEBattle)
        {
            defy_pos = POS_TYPE.POS_LEFT;
        }

        ObjectPoolMgr.Instance.PreLoad("/res/xSanguo/effect/p_shoot_01_1.assetBundles", ObjectPoolType.ENEMY);//shoot
        ObjectPoolMgr.Instance.PreLoad("/res/xSanguo/effect/p_shoot_01_2.assetBundles", ObjectPoolType.ENEMY);
        ObjectPoolMgr.Instance.PreLoad("/res/xSanguo/effect/p_shoot_01_3.assetBundles", ObjectPoolType.ENEMY);
        ObjectPoolMgr.Instance.PreLoad("/res/xSanguo/effect/p_shoot_01_hit01.assetBundles", ObjectPoolType.ENEMY);//shot_hit
        ObjectPoolMgr.Instance.PreLoad("/res/xSanguo/effect/qizhan_hit.assetBundles", ObjectPoolType.ENEMY);
        ObjectPoolMgr.Instance.PreLoad("/res/xSanguo/effect/zhugong_jiaofeng.assetBundles", ObjectPoolType.ENEMY);
        ObjectPoolMgr.Instance.PreLoad("/res/xSanguo/sound/fight/dantiao_pengzhuang.assetBundles", ObjectPoolType.ENEMY);

    }

    /// <summary>
    /// Starts a duel from a view. It prepares the duel if needed, loads the scene when it is not
    /// kept, and either builds both heroes fresh or reuses the ones left from the previous duel.
    /// Loading finishes in the callbacks, and Update shows the duel.
    /// </summary>
    public void CombatBegin(com.GardeVan.Protocol.SceneDuelView items, bool inPlayRec = false, bool inRecordRec = false)
    {
        if (testSerReportTest)
        {
            genSerReport(items);
            testSerReportTest = false;
            return;
        }
        
        if (defy_pos == POS_TYPE.POS_NONE)
        {
            PreLoadRes(items, inPlayRec, inRecordRec);
        }

        MFUI.Loading.StartLoading();
        isInSolo = true;
        resInitSuc = false;

        this.items = items;
        if (!sceneExist)
        {
            ObjectPoolMgr.Instance.LoadObjecPoolData(sceneResName, OnLoadResScene, ObjectPoolType.ENEMY);
        }
        else
        {
            Util.SetSoloCityLightMap(null);
        }

        // The hero whose loop index equals defy_pos's integer value gets the challenge clip (_1).
        // The other gets _2.
        int defyIndex = (int)defy_pos;

        // After CleanRes everything is rebuilt. Index 0 is the first view on the left, and index 1
        // is the second view on the AI side.
        if (resClear)
        {
            root = new GameObject("OneVsOne");
            heros = new List<PlayerStruct>(2);


            for (int i = 0; i < 2; i++)
            {
                com.GardeVan.Protocol.DuelUnitView view = items.report.first;
                POS_TYPE pos = POS_TYPE.POS_LEFT;
                if (i == 1)
                {
                    view = items.report.second;
                    pos = AiPos;
                }

                PlayerInfo info = new PlayerInfo((com.GardeVan.Protocol.QualityColor)view.colorLevel, view.quality, view.breakLevel, view.star, view.name, view.level, view.hp, view.maxHp, view.brave,
                    view.calm, view.power, view.intel, view.dodge, view.critRate, view.critResRate, view.damageRes, view.skill, view.identity);

              
                CommonAI.Zone.UnitInfo unitInfo = GetUnitInfo(view, info);

                info.InitDetail(unitInfo.ID, unitInfo.FileName, view.type, view.templateId, pos);
                PlayerAni ani = new PlayerAni(SoloActionConfig.GetSoloActionConfig(info.HeroId));

                PlayerStruct player = new PlayerStruct(info, pos, ani);
                heros.Add(player);
                ObjectPoolMgr.Instance.LoadObjecPoolData(player.Info.Res_url, OnLoadResHero, ObjectPoolType.ENEMY);
                InitPlayerTalk(player, unitInfo, i == defyIndex);
            }

            // The UI is created now but stays hidden until ShowScene activates it.
            ui = OneVsOneUI.Show();
            ui.gameObject.SetActive(false);
        }
        else
        {
            root.SetActive(true);
            for (int i = 0; i < 2; i++)
            {
                com.GardeVan.Protocol.DuelUnitView view = items.report.first;
                POS_TYPE pos = POS_TYPE.POS_LEFT;
                if (i == 1)
                {
                    view = items.report.second;
                    pos = AiPos;
                }
                PlayerInfo info = new PlayerInfo((com.GardeVan.Protocol.QualityColor)view.colorLevel, view.quality, view.breakLevel, view.star, view.name, view.level, view.hp, view.maxHp, view.brave,
                    view.calm, view.power, view.intel, view.dodge, view.critRate, view.critResRate, view.damageRes, view.skill, view.identity);
               
                CommonAI.Zone.UnitInfo unitInfo = GetUnitInfo(view, info);


                info.InitDetail(unitInfo.ID, unitInfo.FileName, view.type, view.templateId, pos);

                // A hero is reused only when both side and model URL match. Otherwise the old hero
                // on that side is destroyed and a new one loaded.
                PlayerStruct player = GetExistPlayerByPosAndResID(pos, info.Res_url);
                if (player != null)
                {
                    // re download
                    if (player.Ani.talk_defy_key != "/res/xSanguo/sound/solo/" + (unitInfo.ID > 10000 ? (unitInfo.ID / 10000) : (unitInfo.ID))
                        + (i == defyIndex ? "_1.assetBundles" : "_2.assetBundles"))
                    {
                        player.Ani.talk_defy_time = 0;
                        player.Ani.talk_defy_key = "/res/xSanguo/sound/solo/" + (unitInfo.ID > 10000 ? (unitInfo.ID / 10000) : (unitInfo.ID))
                            + (i == defyIndex ? "_1.assetBundles" : "_2.assetBundles");

                        ObjectPoolMgr.Instance.LoadObjecPoolData(player.Ani.talk_defy_key, OnLoadResTalk, ObjectPoolType.ENEMY);
                    }
                    player.RefreshDetail(info);
                }
                else
                {
                    RemoveNoUsePlayerByPos(pos);
                    PlayerAni ani = new PlayerAni(SoloActionConfig.GetSoloActionConfig(info.HeroId));
                    player = new PlayerStruct(info, pos, ani);
                    heros.Add(player);
                    ObjectPoolMgr.Instance.LoadObjecPoolData(player.Info.Res_url, OnLoadResHero, ObjectPoolType.ENEMY);
                    InitPlayerTalk(player, unitInfo, i == defyIndex);
                }
            }
        }
    }

    /// <summary>
    /// Loads the challenge clip (_1 for the challenger, _2 otherwise) and the win clip (_4). The
    /// same ID rule applies: above 10000, divide by 10000.
    /// </summary>
    private void InitPlayerTalk(PlayerStruct player, CommonAI.Zone.UnitInfo unitInfo, bool defy)
    {
        player.Ani.talk_defy_key = "/res/xSanguo/sound/solo/" + (unitInfo.ID > 10000 ? (unitInfo.ID / 10000) : (unitInfo.ID))
            + (defy ? "_1.assetBundles" : "_2.assetBundles");
        ObjectPoolMgr.Instance.LoadObjecPoolData(player.Ani.talk_defy_key, OnLoadResTalk, ObjectPoolType.ENEMY);

        player.Ani.talk_win_key = "/res/xSanguo/sound/solo/" + (unitInfo.ID > 10000 ? (unitInfo.ID / 10000) : (unitInfo.ID))
            + "_4.assetBundles";
        ObjectPoolMgr.Instance.LoadObjecPoolData(player.Ani.talk_win_key, OnLoadResTalk, ObjectPoolType.ENEMY);
    }

    /// <summary>
    /// Stores each loaded clip's length plus 0.1 seconds as its talk time. An error or missing data
    /// is logged and the time stays 0.
    /// </summary>
    private void OnLoadResTalk(string error, ObjectPoolData objectPoolData)
    {
        if (error != null || objectPoolData == null)
        {
            Debuger.LogError(error);
        }
        else
        {
            AudioClip clip = objectPoolData.Apply() as AudioClip;
            InitTalkTimeByUrl(objectPoolData.resName, clip.length + 0.1f);
        }
    }

    /// <summary>
    /// Fills only slots that are still 0. The loop does not stop at the first match, so one load
    /// fills every hero waiting on the same URL. For example, two heroes with the same ID share one
    /// win clip.
    /// </summary>
    private void InitTalkTimeByUrl(string url, float time)
    {
        if (heros == null) return;
        foreach (PlayerStruct player in heros)
        {
            if (player.Ani != null)
            {
                if (player.Ani.talk_defy_key == url && player.Ani.talk_defy_time == 0)
                {
                    player.Ani.talk_defy_time = time;
                }
                else if (player.Ani.talk_win_key == url && player.Ani.talk_win_time == 0)
                {
                    player.Ani.talk_win_time = time;
                }
            }
        }
    }

    /// <summary>
    /// Returns the first hero on that side, or null when there are no heroes or no match.
    /// </summary>
    public PlayerStruct GetPlayerByPos(POS_TYPE pos)
    {
        if (heros == null) return null;
        foreach (PlayerStruct player in heros)
        {
            if (player.Pos == pos)
            {
                return player;
            }
        }
        return null;
    }

    /// <summary>
    /// Redraws both anger bars from each hero's SP scale.
    /// </summary>
    public void RefreshAnger()
    {
        if (heros == null) return;
        foreach (PlayerStruct player in heros)
        {
            ui.refreshHpAnger(player.Info.SpScale, player.Pos, VALUE_TYPE.VALUE_ANGER);
        }
    }

    public void RefreshPower()
    {
        if (heros == null) return;
        foreach (PlayerStruct player in heros)
        {
            ui.refreshHpAnger(player.Info.GetPower(), player.Pos, VALUE_TYPE.VALUE_POWER);
        }
    }

    /// <summary>
    /// Returns the first hero not on the given side, which is the opponent when there are two
    /// heroes.
    /// </summary>
    public PlayerStruct GetOppPlayer(POS_TYPE pos)
    {
        if (heros == null) return null;
        foreach (PlayerStruct player in heros)
        {
            if (player.Pos != pos)
            {
                return player;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds a hero to reuse only if both side and model URL match.
    /// </summary>
    private PlayerStruct GetExistPlayerByPosAndResID(POS_TYPE pos, string url)
    {
        if (heros == null) return null;
        foreach (PlayerStruct player in heros)
        {
            if (player.Info.Res_url == url && player.Pos == pos)
            {
                return player;
            }
        }
        return null;
    }

    /// <summary>
    /// Ends, destroys and removes the first hero found on that side. Nothing happens if none is
    /// there.
    /// </summary>
    private void RemoveNoUsePlayerByPos(POS_TYPE pos)
    {
        if (heros == null) return;
        PlayerStruct player = null;
        foreach (PlayerStruct matchPlayer in heros)
        {
            if (matchPlayer.Pos == pos)
            {
                player = matchPlayer;
                break;
            }
        }
        if (player != null)
        {
            player.StateOver();
            UnityEngine.Object.Destroy(player.heroObj);
            player.CleanObj();

            heros.Remove(player);
        }
    }

    /// <summary>
    /// Requiring heroObj to be null lets two heroes with the same model each receive their own load
    /// result. The first callback fills one hero and the second fills the other.
    /// </summary>
    private PlayerStruct GetNotInitPlayerByUrl(string url)
    {
        if (heros == null) return null;
        foreach (PlayerStruct player in heros)
        {
            if (player.Info.Res_url == url && player.heroObj == null)
            {
                return player;
            }
        }
        return null;
    }

    /// <summary>
    /// Attaches a loaded model to the first hero still waiting for that URL, parents it under root,
    /// and adds its OneVsOneUnit. It then counts the attack animations, records every clip's
    /// length, and hides the trail objects.
    /// </summary>
    private void OnLoadResHero(string error, ObjectPoolData objectPoolData)
    {
        if (error != null || objectPoolData == null)
        {
            Debuger.LogError(error);
        }
        else
        {
            // find not init player
            PlayerStruct player = GetNotInitPlayerByUrl(objectPoolData.resName);
            if (player != null)
            {
                GameObject heroObj = objectPoolData.Apply() as GameObject;
                heroObj.transform.parent = root.transform;

                // set hero obj from player
                player.SetHeroObj(heroObj);
                player.SetHeroUnit(heroObj.AddComponent<OneVsOneUnit>());
                player.HeroUnit.Init(player);

                // add animation to player solo 
                Animation ani = player.heroObj.GetComponentInChildren<Animation>();
                int attactFaceCount = 0;
                int attackSideCount = 0;
                int attackSelfCount = 0;
                foreach (AnimationState aniState in ani)
                {
                    if (aniState.name == "f_run")
                    {
                        aniState.wrapMode = WrapMode.Loop;
                    }
                    if (aniState.name.StartsWith("p_attack0"))
                    {
                        // The last character of a p_attack0 clip name is its number. For example,
                        // p_attack03 counts as a face attack (5 or below), and p_attack07 counts
                        // as a side attack.
                        int index = int.Parse(aniState.name.Substring(aniState.name.Length - 1, 1));
                        if (index <= 5)
                        {
                            attactFaceCount++;
                        }
                        else if (index > 5)
                        {
                            attackSideCount++;
                        }
                    }
                    if (aniState.name.StartsWith("f_attack0"))
                    {
                        attackSelfCount++;
                    }
                    player.Ani.HeroActionDic.Add(aniState.name, aniState.length);
                }

                Transform[] trans = player.heroObj.GetComponentsInChildren<Transform>();
                foreach (Transform t in trans)
                {
                    if (t.name == "tuowei")
                    {
                        t.gameObject.SetActive(false);
                    }
                    // p_tuowei trails are hidden but kept in TailList so the animation code can
                    // show them again. tuowei objects are only hidden.
                    if (t.name == "p_tuowei")
                    {
                        player.Ani.TailList.Add(t);
                        t.gameObject.SetActive(false);
                    }
                }
                player.Ani.InitAniAction(ani, attactFaceCount, attackSideCount, attackSelfCount);
            }
        }
    }

    /// <summary>
    /// Builds the duel scene the first time the bundle loads. It sets lightmaps if none exist yet,
    /// fixes two named shaders, and wires the cameras and scene parts into a new Scene_Effect. Then
    /// it hides the scene and removes the bundle from the pool.
    /// </summary>
    private void OnLoadResScene(string error, ObjectPoolData objectPoolData)
    {
        if (scene == null && objectPoolData.IsCanClone)
        {
            if (!Util.isHasSoloLightMap)
            {
                UnityEngine.Object[] objs = objectPoolData.assetBundle.LoadAll();


                Texture2D textureFar = null;
                Texture2D textureNear = null;
                foreach (UnityEngine.Object obj in objs)
                {
                    // A texture named LightmapFar-0 becomes the far lightmap and LightmapFar-low
                    // the near one. Objects with those names that are not Texture2D are skipped.
                    if (obj.name.StartsWith("LightmapFar-0"))
                    {
                        if (obj.GetType() != typeof(Texture2D)) continue;
                        textureFar = (Texture2D)(Texture)obj;
                    }
                    else if (obj.name.StartsWith("LightmapFar-low"))
                    {
                        if (obj.GetType() != typeof(Texture2D)) continue;
                        textureNear = (Texture2D)(Texture)obj;
                    }
                }
                if (textureFar != null || textureNear != null)
                {
                    LightmapData textures = new LightmapData();
                    textures.lightmapFar = textureFar;
                    textures.lightmapNear = textureNear;


                    LightmapData[] lightMaps = new LightmapData[1];
                    lightMaps[0] = textures;
                    Util.SetSoloCityLightMap(lightMaps);
                }
            
            }
            else
            {
                Util.SetSoloCityLightMap(null);
            }
            scene = objectPoolData.ApplyGameObject();
            MeshRenderer[] meshes = scene.GetComponentsInChildren<MeshRenderer>();
            string shaderName;
            foreach (MeshRenderer mesh in meshes)
            {
                if (mesh.material != null && mesh.material.shader != null)
                {
                    shaderName = mesh.material.shader.name;
                    // Only these two shader names are re-bound with Shader.Find, through the
                    // shared material.
                    if (shaderName == "T4MShaders/ShaderModel2/Diffuse/T4M 4 Textures" || shaderName == "EasyWater10_C2TDRO")
                    {
                        mesh.sharedMaterial.shader = Shader.Find(shaderName);
                    }
                }
            }
            
			// sceneEffect is created only on a camera named camera_1. The lookups below write into
			// it and assume it exists.
			Camera[] cams = scene.GetComponentsInChildren<Camera>();
            foreach (Camera cam in cams)
            {
                if (cam.gameObject.name == "camera_1")
                {
                    sceneEffect = cam.gameObject.AddComponent<Scene_Effect>();
                    sceneEffect.cam = cam;
                    break;
                }
            }
            Animation[] animations = scene.GetComponentsInChildren<Animation>();
            foreach (Animation ani in animations)
            {
                // The left and right close-up cameras always animate, even off screen. The
                // Scene_Effect stores the parent object of each.
                if (ani.gameObject.name == "Camera001_L_show")
                {
                    ani.cullingType = AnimationCullingType.AlwaysAnimate;
                    sceneEffect.cameraLeft = ani.transform.parent.gameObject;
                }
                if (ani.gameObject.name == "Camera001_R_show")
                {
                    ani.cullingType = AnimationCullingType.AlwaysAnimate;
                    sceneEffect.cameraRight = ani.transform.parent.gameObject;
                }
            }

            // These three searches look only at the scene's direct children.
            foreach (Transform tf in scene.transform)
            {
                if (tf.name == "camera_show")
                {
                    sceneEffect.cameraCenter = tf.gameObject;
                    break;
                }
            }

            foreach (Transform tf in scene.transform)
            {
                if (tf.name == "1v1")
                {
                    sceneEffect.ground = tf.gameObject;
                    break;
                }
            }

            foreach (Transform tf in scene.transform)
            {
                if (tf.name == "1v1_mx")
                {
                    sceneEffect.show_Scene = tf.gameObject;
                    break;
                }
            }



            sceneEffect.InitState();
            scene.SetActive(false);

            sceneExist = true;

            ObjectPoolMgr.Instance.Remove(sceneResName);
        }

    }

    public void SceneDoAction(ActionStruct action)
    {
        sceneEffect.DoAction(action);
    }

    public void SceneDoActionOver(ActionStruct action)
    {
        sceneEffect.DoActionOver(action);
    }

    /// <summary>
    /// Points the camera at the player, puts both units into battle state, and shows the control
    /// buttons before zooming out.
    /// </summary>
    public void ShowZoomOut()
    {
        sceneEffect.SetTarget(GetPlayerByPos(PlayerPos).heroObj);
        foreach (PlayerStruct player in heros)
        {
            player.HeroUnit.InitBattleState();
        }
        Ui.ShowControlBtns();
        sceneEffect.ShowZoomOut();
    }

    /// <summary>
    /// Same setup as ShowZoomOut, but it also finishes the UI position tween and runs the running
    /// camera.
    /// </summary>
    public void ShowRunCamera()
    {
        sceneEffect.SetTarget(GetPlayerByPos(PlayerPos).heroObj);
        foreach (PlayerStruct player in heros)
        {
            player.HeroUnit.InitBattleState();
        }
        Ui.ShowControlBtns();
        ui.DoPosTweenOver();
        sceneEffect.ShowRunCamera();
    }

    public void StartEscape()
    {
        Ui.HideControlBtns();
    }

    /// <summary>
    /// The player-side hero checks sneak against the AI-side hero.
    /// </summary>
    private void CalTriggerSneak()
    {
        PlayerStruct player = GetPlayerByPos(PlayerPos);
        PlayerStruct oppPlayer = GetPlayerByPos(AiPos);

        player.TriggerSneak(oppPlayer);
    }

    /// <summary>
    /// Skips the challenge talk. When recording, it stores which close-up camera was showing
    /// without the center camera, and that hero's current time, so playback can skip at the same
    /// point. Then all heroes move to attack, sprint positions and STATE_DEFY_OVER.
    /// </summary>
    public void SkipDefyTalk()
    {
        if (RecordingRec)
        {
            if (sceneEffect.cameraLeft.gameObject.activeSelf && !sceneEffect.cameraCenter.gameObject.activeSelf)
            {
                SoloReport.skip_defy_talk_pos = POS_TYPE.POS_LEFT;
                SoloReport.skip_time = GetPlayerByPos(POS_TYPE.POS_LEFT).HeroUnit.GetCurTime();
            }
            else if (sceneEffect.cameraRight.gameObject.activeSelf && !sceneEffect.cameraCenter.gameObject.activeSelf)
            {
                SoloReport.skip_defy_talk_pos = POS_TYPE.POS_RIGHT;
                SoloReport.skip_time = GetPlayerByPos(POS_TYPE.POS_RIGHT).HeroUnit.GetCurTime();
            }
        }


        sceneEffect.cameraLeft.gameObject.SetActive(false);
        sceneEffect.cameraRight.gameObject.SetActive(false);
        sceneEffect.cameraCenter.gameObject.SetActive(true);

        foreach (PlayerStruct player in heros)
        {
            player.HeroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
            player.HeroUnit.InitSprintPos();
            player.pState = PLAYER_STATE.STATE_DEFY_OVER;
        }
    }

    private bool SerTriggerSneak()
    {
        PlayerStruct player = GetPlayerByPos(PlayerPos);
        PlayerStruct oppPlayer = GetPlayerByPos(AiPos);

        return player.SerTriggerSneak(oppPlayer);
    }

    /// <summary>
    /// Same power rule as DoSecKill (ties go to the AI), but it returns whether the sec kill fired,
    /// for the scripted report.
    /// </summary>
    private bool SerDoSecKill()
    {
        if (GetPlayerByPos(PlayerPos).Info.GetPower() > GetPlayerByPos(AiPos).Info.GetPower())
        {
            return GetPlayerByPos(PlayerPos).SerDoSecKill(GetPlayerByPos(AiPos));
        }
        else
        {
            return GetPlayerByPos(AiPos).SerDoSecKill(GetPlayerByPos(PlayerPos));
        }
    }

    /// <summary>
    /// Sets up a fresh duel for offline report generation. It is like CombatBegin's rebuild branch,
    /// but it always creates a new root and heroes and shows the UI at once. The challenger index
    /// comes from the report's defy_pos, so a report must exist.
    /// </summary>
    public void genSerReport(com.GardeVan.Protocol.SceneDuelView items)
    {
        if (defy_pos == POS_TYPE.POS_NONE)
        {
            PreLoadRes(items, true, true);
        }
        isInSolo = true;
        resInitSuc = false;

        this.items = items;
        root = new GameObject("OneVsOne");
        heros = new List<PlayerStruct>(2);


        if (!sceneExist)
        {
            ObjectPoolMgr.Instance.LoadObjecPoolData(sceneResName, OnLoadResScene, ObjectPoolType.ENEMY);
        }

        ui = OneVsOneUI.Show();

        int defyIndex = (int)soloReport.defy_pos;

        for (int i = 0; i < 2; i++)
        {
            com.GardeVan.Protocol.DuelUnitView view = items.report.first;
            POS_TYPE pos = POS_TYPE.POS_LEFT;
            if (i == 1)
            {
                view = items.report.second;
                pos = AiPos;
            }

            PlayerInfo info = new PlayerInfo((com.GardeVan.Protocol.QualityColor)view.colorLevel, view.quality, view.breakLevel, view.star, view.name, view.level, view.hp, view.maxHp, view.brave,
                view.calm, view.power, view.intel, view.dodge, view.critRate, view.critResRate, view.damageRes, view.skill, view.identity);

			CommonAI.Zone.UnitInfo unitInfo = GetUnitInfo(view, info);
         
            info.InitDetail(unitInfo.ID, unitInfo.FileName , view.type, view.templateId, pos);

            PlayerAni ani = new PlayerAni(SoloActionConfig.GetSoloActionConfig(info.HeroId));

            PlayerStruct player = new PlayerStruct(info, pos, ani);
            heros.Add(player);
            ObjectPoolMgr.Instance.LoadObjecPoolData(player.Info.Res_url, OnLoadResHero, ObjectPoolType.ENEMY);
            InitPlayerTalk(player, unitInfo, i == defyIndex);
        }
    }

    /// <summary>
    /// Simulates the duel and writes it into soloReport as a fixed list of actions. The challenger
    /// defies first, followed by sneak or plain sprints and a face-off attack pair. Then either a
    /// sec kill ends it, or attacks alternate, challenger first, until death, escape, or an action
    /// count above 40.
    /// </summary>
    private void genSerReportActions()
    {
        DuelSkillTemplateView aiSkill = GetPlayerByPos(AiPos).Info.getSoloSkill();
        SoloReport.ai_skill = aiSkill.id;
        aiSkill = GetPlayerByPos(PlayerPos).Info.getSoloSkill();
        // Both solo skill IDs are packed into one number, AI first and times ten. For example, AI
        // skill 3 and player skill 5 give 35.
        SoloReport.ai_skill *= 10;
        SoloReport.ai_skill += aiSkill.id;




        soloReport.sneak_trigger = SerTriggerSneak();
        ActionStruct f_action;
        int act_count = 0;

        f_action = new ActionStruct(ACTION_TYPE.ACTION_F_DEFY, GetPlayerByPos(soloReport.defy_pos), null);
        soloReport.AddAction(f_action, true);

        f_action = new ActionStruct(ACTION_TYPE.ACTION_F_DEFY, GetOppPlayer(soloReport.defy_pos), null);
        soloReport.AddAction(f_action, true);

        act_count++;

        // Sneak records the sneaker's shot and the victim's be-sneaked sprint, then the victim's
        // arrow hurt and a half-length sprint with its voice line. Last comes the sneaker's
        // half-length sprint. Each loop takes only the first matching hero.
        if (soloReport.sneak_trigger)
        {
            foreach (PlayerStruct player in heros)
            {
                if (player.SneakOpp && !player.SneakedByOpp)
                {
                    f_action = new ActionStruct(ACTION_TYPE.ACTION_SNEAK_SHOT, player, null);
                    soloReport.AddAction(f_action, true);


                    f_action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT_BESNEAKED, GetOppPlayer(player.Pos), null);
                    soloReport.AddAction(f_action, true);
                    break;
                }
            }
            act_count++;
            foreach (PlayerStruct player in heros)
            {
                if (player.SneakedByOpp && !player.SneakOpp)
                {
                    Damage damage = GetOppPlayer(player.Pos).Info.tryArrow(player.Info, 0);
                    f_action = new ActionStruct(ACTION_TYPE.ACTION_SHOOT_HURT, player, GetOppPlayer(player.Pos));
                    f_action.damage = damage;
                    soloReport.AddAction(f_action, true);


                    f_action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT, player, null);
                    f_action.Effect.Effect_sound_res_name = "/res/xSanguo/sound/solo/" + player.Info.HeroId + "_6.assetBundles";
                    HeroVoiceLinesConfig hvlConfig = GameDataManager.Instance.getHeroVoiceLinesConfig(player.Info.HeroId);
                    if (hvlConfig != null)
                    {
                        f_action.Effect.Talk_sound_content = hvlConfig.getBeSneakedTalk();
                    }
                    f_action.actionTime = f_action.actionTime / 2;
                    soloReport.AddAction(f_action, true);
                    break;
                }
            }
            act_count++;
            foreach (PlayerStruct player in heros)
            {
                if (player.SneakOpp && !player.SneakedByOpp)
                {
                    f_action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT, player, null);
                    f_action.actionTime = f_action.actionTime / 2;
                    soloReport.AddAction(f_action, true);
                    break;
                }
            }
            act_count++;
        }
        else
        {
            f_action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT, GetPlayerByPos(soloReport.defy_pos), null);
            soloReport.AddAction(f_action, true);


            f_action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT, GetOppPlayer(soloReport.defy_pos), null);
            soloReport.AddAction(f_action, true);

            act_count++;

        }




        ActionStruct winAction = null;
        ActionStruct deadAction = null;


        // Each hero gets a face-off attack action. The challenger's goes in winAction and the
        // other's in deadAction, and they are added in that order.
        foreach (PlayerStruct player in heros)
        {
            ACTION_TYPE type = (ACTION_TYPE)(UnityEngine.Random.Range(0, 1) + 14);
            //目前吕布的该这个动作有bug，有反向的转身。。。
            if (player.Info.HeroId == 4205 && type == ACTION_TYPE.ACTION_F_ATTACK02)
            {
                type = ACTION_TYPE.ACTION_F_ATTACK01;
            }
            f_action = new ActionStruct(type, player, null);
            if (player.Pos == soloReport.defy_pos)
            {
                winAction = f_action;
            }
            else
            {
                deadAction = f_action;
            }
        }

        soloReport.AddAction(winAction, true);
        soloReport.AddAction(deadAction, true);

        act_count++;

        soloReport.sec_kill_trigger = SerDoSecKill();
        // The sprint-to-kill actions come in order of the face-off action times. A tie puts the
        // challenger first.
        if (soloReport.sec_kill_trigger)
        {
            if (winAction.actionTime <= deadAction.actionTime)
            {

                f_action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT_SECKILL, GetPlayerByPos(soloReport.defy_pos), null);
                soloReport.AddAction(f_action, true);

                f_action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT_SECKILL, GetOppPlayer(soloReport.defy_pos), null);
                soloReport.AddAction(f_action, true);
            }
            else
            {

                f_action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT_SECKILL, GetOppPlayer(soloReport.defy_pos), null);
                soloReport.AddAction(f_action, true);


                f_action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT_SECKILL, GetPlayerByPos(soloReport.defy_pos), null);
                soloReport.AddAction(f_action, true);
            }

            // The killer gets F_WIN. The other gets F_DEAD with damage equal to its HP and drops
            // to 0. The F_DEAD entry is added before F_WIN.
            foreach (PlayerStruct player in heros)
            {
                if (player.SecKill)
                {
                    f_action = new ActionStruct(ACTION_TYPE.ACTION_F_WIN, player, null);
                    deadAction = f_action;
                }
                else
                {
                    Damage damage = new Damage();
                    damage.damage = player.Info.Hp;

                    ACTION_TYPE type = ACTION_TYPE.ACTION_F_DEAD;
                    f_action = new ActionStruct(type, player, GetOppPlayer(player.Pos));
                    f_action.Effect.Talk_sound_res_name = null;
                    f_action.damage = damage;
                    winAction = f_action;
                    player.Info.reduceHp(player.Info.Hp);
                }
            }

            soloReport.AddAction(winAction, true);
            soloReport.AddAction(deadAction, true);
            act_count++;
            return;
        }

        bool escape = false;

        // IsAnyDead is checked after each attack, so a kill ends the report without the reply.
        while (!IsAnyDead())
        {
            if (act_count > 40) break;

            SerCalAtt(GetPlayerByPos(soloReport.defy_pos), GetOppPlayer(soloReport.defy_pos), soloReport);
            act_count++;
            if (soloReport.runEscape || playerEscape || aiEscape) break;
            if (IsAnyDead()) return;
            SerCalAtt(GetOppPlayer(soloReport.defy_pos), GetPlayerByPos(soloReport.defy_pos), soloReport);
            if (soloReport.runEscape || playerEscape || aiEscape) break;
            if (IsAnyDead()) return;
            act_count++;
        }

    }

    /// <summary>
    /// Records one simulated attack in the report. A full anger bar becomes a big skill. An escape
    /// records the escape and its aftermath. Otherwise the attack action is followed by the
    /// defender's reaction, and F_WIN when the defender dies. Unlike CalAtt, the escape check here
    /// does not look at AlreadyCheckEscape.
    /// </summary>
    private void SerCalAtt(PlayerStruct att, PlayerStruct target, SoloReport sreport)
    {
        bool big = false;
        if (att.Info.isSpFull)
        {
            big = true;
            att.Info.doBigSkillAction = true;
            att.Info.setSp(0);
        }
        if (att.Info.isEscape(target))
        {
            if (att.Pos == PlayerPos)
            {
                playerEscape = true;
            }
            else if (att.Pos == AiPos)
            {
                aiEscape = true;
            }
            if (sreport != null)
            {
                ActionStruct f_action_escape = new ActionStruct(ACTION_TYPE.ACTION_ESCAPE, att, null);
                sreport.AddAction(f_action_escape, true);
            }
            DoEscape();
            if (sreport != null)
            {
                sreport.runEscape = runEscape;
                // When runEscape is true, the defender's handleKillEscape chooses how the escape
                // is stopped. A run-kill adds a self-targeted run and a kill, and a shot adds a
                // 1.3 second shot. Either way the escaper then dies with full-HP damage and the
                // defender wins.
                if (runEscape)
                {
                    sreport.runType = target.Info.handleKillEscape(Util.OneVsOneLocal.GetOppPlayer(att.Pos).Info);
                    if (sreport.runType == ACTION_TYPE.ACTION_RUNKILL_ESCAPE)
                    {
                        ActionStruct f_action_runkill_escape = new ActionStruct(ACTION_TYPE.ACTION_RUNKILL_ESCAPE, target, null);
                        f_action_runkill_escape.TargetSelf = true;
                        sreport.AddAction(f_action_runkill_escape, true);

                        ActionStruct f_action_kill_escape = new ActionStruct(ACTION_TYPE.ACTION_KILL_ESCAPE, target, null);
                        sreport.AddAction(f_action_kill_escape, true);
                    }
                    else if (sreport.runType == ACTION_TYPE.ACTION_SHOT_ESCAPE)
                    {
                        ActionStruct f_action_shoot_escape = new ActionStruct(ACTION_TYPE.ACTION_SHOT_ESCAPE, target, null);
                        f_action_shoot_escape.actionTime = 1.3f;
                        sreport.AddAction(f_action_shoot_escape, true);
                    }

                    ACTION_TYPE aType = ACTION_TYPE.ACTION_F_DEAD;
                    ActionStruct f_action_die = new ActionStruct(aType, att, target);
                    Damage damage = new Damage();
                    damage.damage = att.Info.Hp;
                    att.Info.reduceHp(att.Info.Hp);
                    f_action_die.damage = damage;
                    f_action_die.Trigger = null;
                    sreport.AddAction(f_action_die, true);




                    ActionStruct f_action_win = new ActionStruct(ACTION_TYPE.ACTION_F_WIN, target, null);
                    sreport.AddAction(f_action_win, true);
                }
                else
                {
                    ActionStruct f_action_win = new ActionStruct(ACTION_TYPE.ACTION_F_WIN, target, null);
                    sreport.AddAction(f_action_win, true);

                }
            }
            return;
        }
        // The action type is cast from 6 for a big skill, or otherwise from 1 or 2 at random
        // (Random.Range(0, 2) + 1).
        ActionStruct f_action = new ActionStruct((ACTION_TYPE)(big ? 6 : UnityEngine.Random.Range(0, 2) + 1), att, null);
        sreport.AddAction(f_action, true);

        if (!f_action.TargetSelf)
        {
            Damage damage = att.Info.GenDamage(target.Info);
            // The reaction type comes from the attack result. It becomes F_DEAD when the damage
            // leaves the defender dead.
            ACTION_TYPE result = SoloUtil.GetDefActionType(damage.attackResult);

            if (target.Info.isDead())
            {
                result = ACTION_TYPE.ACTION_F_DEAD;
            }
            ActionStruct f_action_res = new ActionStruct(result, target, att);
            f_action_res.damage = damage;
            sreport.AddAction(f_action_res, true);

            if (f_action_res.Type == ACTION_TYPE.ACTION_F_DEAD)
            {
                ActionStruct f_action_win = new ActionStruct(ACTION_TYPE.ACTION_F_WIN, att, null);
                sreport.AddAction(f_action_win, true);
            }
        }
    }
}
