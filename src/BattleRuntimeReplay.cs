/*
 * Replays a battle stream at runtime with no start or end dialogs, then returns to the runtime UI
 * when it finishes. setup can count the stream's stages, skips a 4-byte prefix when validating,
 * and starts reading the report. The report events then rebuild both sides' unit records and bind
 * spawned units to them, and the battle is entered as soon as all units load. After game over, it
 * waits 2.6 seconds, exits the battle and shows the runtime UI again. Dispose closes the stream
 * and destroys the current scene root.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using com.GardeVan.Protocol;
using XSangoCommon;
using XSangoCommon.Plugin;
using CommonAI.ZoneClient;
using CommonUI;

public class BattleRuntimeReplay: UnityBaseBattle
{
    /// <summary>
    /// Closed and disposed in Dispose.
    /// </summary>
    private Stream stream;
    private bool isCloseStartUI;
    private bool isLoadAll;
    /// <summary>
    /// Set in OnReportBegin. Units entering after that also raise rescue events.
    /// </summary>
    private bool isBegin;

    /// <summary>
    /// With isValidate, the stage count comes from the stream and reading starts after its first 4
    /// bytes. Without it, the existing stageCount decides whether playback starts. Nothing happens
    /// when the count is 0 or less, and the count is reset to 0 once playback starts.
    /// </summary>
    public void setup(Stream stream, bool isValidate = false)
    {
        if (isValidate)
        {
            stageCount = stream.ExtGetStreamArrayCount();
        }
        if(stageCount>0)
        {
            Pause(false);
            stageCount = 0;
            Util.NextRoot = Util.GetRoot(preStageName + stageIndex);
            Util.NextRoot.SetActive(false);
            this.stream = stream;
            if (isValidate)
            {
                stream.Seek(4, SeekOrigin.Begin);
            }
            InitReportReplay(stream);
            // OnReportFormation later overwrites this with the formation sizes.
            Util.LoadingCount = 2;
            isShowTreasure = false;
        }
    }

    /// <summary>
    /// Walks length-prefixed records, each a 4-byte length followed by that many bytes, counting
    /// them into stageCount. For example, a 20-byte stream whose prefixes read 6 and 6 ends at 10
    /// and then at 20, giving 2 stages and true. Returns false for a null stream, when fewer than 4
    /// bytes remain for a prefix, or when the last body ends past the end of the stream.
    /// </summary>
    private bool ValidateReportStream(Stream stream, ref int stageCount)
    {
        if(stream.IsNull())
        {
            Debuger.LogError("reportStream=null");
            return false;
        }
        int curPos = 0;
        stageCount = 0;
        var buffer = new byte[4];
        while (curPos < stream.Length)
        {
            stageCount++;
            if (stream.Length < curPos + 4)
            {
                Debuger.LogError("remain report length < 4,must >=4");
                return false;
            }
            stream.Seek(curPos, SeekOrigin.Begin);
            curPos += 4;
            stream.Read(buffer, 0, 4);
            var bodyLen = buffer.ParseToInt();
            curPos += bodyLen;
        }
        return curPos == stream.Length;
    }

    /// <summary>
    /// Clears all six collections, then rebuilds formation and rescue records split at index 9. It
    /// sets loading to the formation sizes and shows the unit control panel, with no pause and no
    /// dialog.
    /// </summary>
    protected override void OnReportFormation(XSGReportFormationEvent evt)
    {
        ourFormteUnitDic.Clear();
        enemyFormteUnitDic.Clear();
        ourUnitDimicList.Clear();
        enemyUnitDimicList.Clear();
        ourRescueUnitDic.Clear();
        enemyRescueUnitDic.Clear();
        foreach(XSGFormationUnitInfo reportUnitInfo in evt.ourFormation)
        {
            XSanguoUnitDimic unitDimic = CreateUnitDimic(reportUnitInfo);
            if(unitDimic.index<9)
            {
                ourFormteUnitDic[unitDimic.index] = unitDimic;
            }else{
                unitDimic.rescueIndex = unitDimic.index;
                ourRescueUnitDic[unitDimic.index] = unitDimic;
            }
            ourUnitDimicList.Add(unitDimic);
        }
        foreach(XSGFormationUnitInfo reportUnitInfo in evt.enemyFormation)
        {
            XSanguoUnitDimic unitDimic = CreateUnitDimic(reportUnitInfo);
            if(unitDimic.index<9)
            {
                enemyFormteUnitDic[unitDimic.index] = unitDimic;
            }else{
                unitDimic.rescueIndex = unitDimic.index;
                enemyRescueUnitDic[unitDimic.index] = unitDimic;
            }
            enemyUnitDimicList.Add(unitDimic);
        }
        Util.LoadingCount = ourFormteUnitDic.Count + enemyFormteUnitDic.Count;

        PanelUnitControl.Show();


    }
    
    /// <summary>
    /// Same copy as in the report replay, except that awaken state is not taken.
    /// </summary>
    XSanguoUnitDimic CreateUnitDimic(XSGFormationUnitInfo reportUnitInfo)
    {
        return new XSanguoUnitDimic()
        {
            templateID = reportUnitInfo.templateID,
            index = reportUnitInfo.index,
            qualityColor = reportUnitInfo.qualityColor,
            qualityPlus = reportUnitInfo.qualityPlus,
            qualityBreakLevel = reportUnitInfo.qualityBreakLevel,
            iconName = reportUnitInfo.iconName,
            starCount = reportUnitInfo.starCount,
            exp = reportUnitInfo.exp,
            level = reportUnitInfo.level,
            isSolo = reportUnitInfo.isSolo,
            ActiveSkillList = reportUnitInfo.activeSkillList,
        };
    }

     protected override void OnZoneUnitEnter(ZoneUnit zoneUnit)
     {
        XSanguoUnitDimic unitDimic = GetUnitDimicByTemplateID(zoneUnit.Force,zoneUnit.Info.TemplateID);
        unitDimic.SetZoneUnit(zoneUnit);
        UnitMono.show(unitDimic,Util.NextRoot,false);
        if(isBegin)
        {
             SignalSlot.ExcAddRescueUnitEvent(zoneUnit.Info.TemplateID,zoneUnit.Force);
        }
     }

    /// <summary>
    /// Force 0 means our side. Only exact template matches count, formation before rescue, with an
    /// unstored fresh record as the fallback.
    /// </summary>
    protected XSanguoUnitDimic GetUnitDimicByTemplateID(byte force,int templateID)
    {
        if(force == 0)
        {
            foreach(XSanguoUnitDimic unitDimic in  ourFormteUnitDic.Values)
            {
                if(unitDimic.templateID == templateID)
                {
                    return unitDimic;
                }
            }

            foreach(XSanguoUnitDimic unitDimic in  ourRescueUnitDic.Values)
            {
                if(unitDimic.templateID == templateID){
                    return unitDimic;
                }
            }
        }else{
            foreach(XSanguoUnitDimic unitDimic in  enemyFormteUnitDic.Values)
            {
                if(unitDimic.templateID == templateID){
                    return unitDimic;
                }
            }

            foreach(XSanguoUnitDimic unitDimic in  enemyRescueUnitDic.Values)
            {
                if(unitDimic.templateID == templateID){
                    return unitDimic;
                }
            }
        }
        
        return new XSanguoUnitDimic(){ templateID = templateID,force = force };
    }
    
    public List<HeroData> GetOurHeroList()
    {
        List<HeroData> list = new List<HeroData>();
        foreach(XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            HeroData HeroData = CreateHeroData(unitDimic);
            list.Add(HeroData);
        }

        foreach(XSanguoUnitDimic unitDimic in ourRescueUnitDic.Values)
        {
            HeroData HeroData = CreateHeroData(unitDimic);
            list.Add(HeroData);
        }
        return list;
    }
    
    /// <summary>
    /// These headers carry only the role ID and the formation heroes; names, levels and server data
    /// are not set.
    /// </summary>
    public FormationDetail CreateMyFormationDetail ()
    {
        FormationDetail data = new FormationDetail();
        data.roleID = "1";
        data.formation = new Formation();
        foreach(XSanguoUnitDimic unitDimic in ourFormteUnitDic.Values)
        {
            HeroData HeroData = CreateHeroData(unitDimic);
            data.heros.Add(HeroData.heroConfig.ID+string.Empty, HeroData);
        }
        return data;
    }

    public FormationDetail CreateEnemyFormationDetail ()
    {
        FormationDetail data = new FormationDetail();
        data.roleID = "2";
        data.formation = new Formation();
        foreach(XSanguoUnitDimic unitDimic in enemyFormteUnitDic.Values)
        {
            HeroData HeroData = CreateHeroData(unitDimic);
            data.heros.Add(HeroData.heroConfig.ID+string.Empty, HeroData);
        }
        return data;
    }
    
    private HeroData CreateHeroData(XSanguoUnitDimic unitDimic)
    {
        HeroData HeroData = new HeroData();
        HeroData.heroConfig = GameConfigManager.Instance.heroConfig.QueryAllHeroById(unitDimic.templateID);
        HeroData.heroView = new HeroView();
        HeroData.heroView.star = unitDimic.starCount;
        HeroData.heroView.exp= unitDimic.exp;
        HeroData.heroView.hpGrow = 0f;
        HeroData.heroView.qColor = unitDimic.qualityColor;
        HeroData.heroView.qualityLevel = unitDimic.qualityPlus;
        HeroData.heroView.breakLevel = unitDimic.qualityBreakLevel;
        HeroData.heroView.level = (short)unitDimic.level;
        return HeroData;
    }
    
    /// <summary>
    /// A solo event only locks the UI; there is no pause and no duel panel.
    /// </summary>
    protected override void OnReportSolo(XSGReportSoloEvent evt)
    {
       isCanControlUI =false;
    }

    protected override void OnReportBegin(XSGReportBeginEvent evt)
    {
        isCanControlUI =true;
        isBegin = true;
    }

    protected override void OnZoneUnitLeave(ZoneUnit zoneUnit)
    {
    }

    protected override void OnReportOver(XSGReportOverEvent evt)
    {
        ShowResult(evt.IsWin);

    }

    /// <summary>
    /// Enters the battle at once. Exceptions are logged and not rethrown.
    /// </summary>
    protected override void OnLoadAllUnitEvent()
    {
        try
        {
            EnterReportBattle();
        }catch(Exception e)
        {
            Debuger.LogError(e.ToString());
        }
    }
    
    private void EnterReportBattle()
    {
        base.OnLoadAllUnitEvent();
        SetBattleCamera();
        ScreenViewMgr.Instance.NavTo("StateBattleReplay");
    }

    public override void OnOneVsOneOver(SceneDuelView sceneDueView, int resultType, bool resultBool)
    {
        Pause(false);
        SignalSlot.ExcBattleStart();
        UnitStageStart();
        NGUIExtraPanel<PanelBaseBattle>.Get().Visible = true;
        NGUIExtraPanel<PanelUnitControl>.Get().Visible = true;
        SetPrefs();
        MusicMgr.Instance.PlayBackgroundMusic(CurBattleMusic);
        Util.CurrentRoot.SetActive(true);
    }

    protected override void OnUnitUnloadedEvent(ZoneUnit zoneUnit)
    {
    }

    protected override void OnBattleGameOverEvent(bool isWin)
    {
        clearStageEffect();
        Pause(true);
        if (isWin)
        {
            MusicMgr.Instance.PlayFightEffectMusic("win");
        }
        UnitySingleton.Instance.StartCoroutine(BattleStop(2.6F, isWin));
    }
    
    /// <summary>
    /// After the delay, exits the battle and brings back the runtime UI.
    /// </summary>
    private IEnumerator BattleStop(float delay, bool isWin)
    {
        yield return new WaitForSeconds(delay);
        Util.BattleMgr.BattleExit();
        Util.BattleMgr.ShowRunTimeUI(true);
    }

    /// <summary>
    /// Base disposal runs first. Then the stream is closed, the current root is destroyed and the
    /// unit panel is hidden.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        if (stream != null)
        {
            stream.Close();
            stream.Dispose();
        }
        GameObject.Destroy(Util.CurrentRoot);
        NGUIExtraPanel<PanelUnitControl>.Hide();
    }

    /// <summary>
    /// Shows the validation outcome before the base handling runs.
    /// </summary>
    protected override void OnValidateResult(XSGValidateResultEvent evt)
    {
        ShowResult(evt.isWin);
        base.OnValidateResult(evt);
    }

    /// <summary>
    /// Auto toggling is never allowed here; this always shows a toast.
    /// </summary>
    public override void OnBtnAutoClicked(NGUIExtraControl sender)
    {
        Tip.Toast( LangManager.GetMsg(LangMsgType.Battle, "NoControlAuto"));
    }
}
