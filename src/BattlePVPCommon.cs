/*
 * Sets up a PVP-style battle in one of two modes: against another player's formation, or against a
 * list of monster units. Each InitCommon overload fills our and enemy data, registers the Lua
 * result and back callbacks, copies the recording flags, calls OnEnter and then sets the
 * auto-fight state. isPVP records which overload ran. In monster mode, the overrides take enemy
 * quality, image and the formation report from bossUnitDimic and enemyMonsterUnitDimicList; in PVP
 * mode they defer to the base class. Retreat opens a pause dialog only when isCanBack was set.
 */
using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using CommonUI.Display;
public class BattlePVPCommon : UnityPVPBattle
{
    /// <summary>
    /// Chooses whether the retreat button opens the pause dialog or only shows a toast.
    /// </summary>
    private bool isCanBack;
    /// <summary>
    /// BOSS unitDimic
    /// </summary>
    private XSanguoUnitDimic bossUnitDimic;
    /// <summary>
    /// 怪物信息
    /// </summary>
    private List<XSanguoUnitDimic> enemyMonsterUnitDimicList;

    /// <summary>
    /// Starts true; only the monster overload of InitCommon sets it to false.
    /// </summary>
    private bool isPVP = true;

    /// <summary>
    /// Invoked with this battle from the pause dialog that the retreat button opens.
    /// </summary>
    private LuaEvent OnBackLua = new LuaEvent();

    public void InitCommon(FormationDetail ourFormationDetail, FormationDetail enemyFormationDetail,
        SLua.LuaFunction LuaCallback, string stageName,
        int sceneID = 1100001,
        bool isValidateRecorder = true, bool isReplayRecorder = false, bool inPlayRec = false, bool inRecordRec = false,
        bool isOurControl = false, bool isCanBack = false, SLua.LuaFunction LuaBackCallback = null)
    {
        preStageName = "PVP_Common";
        isPVP = true;

        //我方信息
        {
            our = ourFormationDetail;
            ourVIPLv = ourFormationDetail.roleVip;
            ourHead = ourFormationDetail.roleHead;
            ourHeadFrame = ourFormationDetail.roleHeadFrame;
        }

        //敌方信息
        {
            enemy = enemyFormationDetail;
            enemyVIPLv = enemyFormationDetail.roleVip;
            enemyHead = enemyFormationDetail.roleHead;
            enemyHeadFrame = enemyFormationDetail.roleHeadFrame;
        }

        InitUnitDimic(ourFormationDetail, true, AdditionType.NONE);
        InitUnitDimic(enemyFormationDetail, false, AdditionType.NONE);

        //战斗结果回调
        if (LuaCallback != null)
        {
            // Callbacks are added, not replaced, so calling InitCommon twice on one instance
            // registers the callback twice.
            OnPVPResultLua.Add(LuaCallback);
        }
        this.stageName = stageName;

        this.isReplayRecorder = isReplayRecorder;
        this.isValidateRecorder = isValidateRecorder;

        this.isPlayRec = inPlayRec;
        this.isRecordRec = inRecordRec;

        this.isCanBack = isCanBack;
        if (LuaBackCallback != null)
        {
            OnBackLua.Add(LuaBackCallback);
        }


        isRescueInvincible = true;

        this.sceneID = sceneID;
        /***********战场监听的索引*************/
        OnEnter();

        // isOurControl becomes isCanManualControlAuto, which decides whether the auto button works
        // or only shows a toast.
        this.isCanManualControlAuto = isOurControl;
        isOurAuto = IsAuto;

        this.isCanBack = isCanBack;

        isOurEnableFeature = false;
        SetOurAutoFight();

        isShowTreasure = false;
    }

    /// <summary>
    /// 异世界的时候填充战场信息
    /// </summary>
    public void InitCommon(FormationDetail ourFormationDetail, List<XSanguoUnitDimic> enemyUnitDimicList,
        SLua.LuaFunction LuaCallback, string stageName,
        int sceneID = 1100001, 
        bool isValidateRecorder = true, bool isReplayRecorder = false, bool inPlayRec = false, bool inRecordRec = false,
        bool isOurControl = false, bool isCanBack = false, SLua.LuaFunction LuaBackCallback = null)
    {
        preStageName = "PVP_Common";
        // Monster mode: every isPVP check in the overrides below takes the non-base path.
        isPVP = false;

        // 我们的信息
        {
            our = ourFormationDetail;
            // Only the VIP level is copied for our side; head, head frame and the enemy fields
            // keep whatever values they had.
            ourVIPLv = ourFormationDetail.roleVip;
        }

        // 异世界
        {
            InitUnitDimic(ourFormationDetail, true, AdditionType.NONE);
            InitEnemy(enemyUnitDimicList);
        }

        //战斗结果回调
        if (LuaCallback != null)
        {
            OnPVPResultLua.Add(LuaCallback);
        }
        this.stageName = stageName;

        this.isReplayRecorder = isReplayRecorder;
        this.isValidateRecorder = isValidateRecorder;

        this.isPlayRec = inPlayRec;
        this.isRecordRec = inRecordRec;
        
        this.isCanBack = isCanBack;
        if (LuaBackCallback != null)
        {
            OnBackLua.Add(LuaBackCallback);
        }

        isRescueInvincible = true;

        this.sceneID = sceneID;
        /***********战场监听的索引*************/
        OnEnter();

        this.isCanManualControlAuto = isOurControl;
        isOurAuto = IsAuto;

        this.isCanBack = isCanBack;

        isOurEnableFeature = false;
        SetOurAutoFight();

        isShowTreasure = false;
    }

    /// <summary>
    /// 异世界的时候 敌方信息
    /// </summary>
    private void InitEnemy(List<XSanguoUnitDimic> enemyUnitDimicList)
    {
        // Keeps the caller's list itself, and the later lookups and the formation report iterate
        // it.
        enemyMonsterUnitDimicList = enemyUnitDimicList;

        // Both dictionaries are cleared so units from an earlier setup do not remain.
        enemyFormteUnitDic.Clear();
        enemyRescueUnitDic.Clear();

        foreach (XSanguoUnitDimic unitDimic in enemyUnitDimicList)
        {
            // The first unit marked as boss wins. With no boss, the first unit in the list stands in.
            if (bossUnitDimic.IsNull() && unitDimic.isBoss)
            {
                bossUnitDimic = unitDimic;
            }
            // 队型
            if (unitDimic.index < 9)
            {
                enemyFormteUnitDic[unitDimic.index] = unitDimic;
            }
            else
            {
                enemyRescueUnitDic[unitDimic.index] = unitDimic;
            }
        }
        if (bossUnitDimic.IsNull() && enemyUnitDimicList.Count > 0)
        {
            bossUnitDimic = enemyUnitDimicList[0];
        }
    }
    
    //重写属性 
    protected override void SetManualContol() {/*不需要*/ }

    protected override bool isPKable()
    {
        // 异世界和PVP区分
        if (isPVP)
        {
            return base.isPKable();
        }
        // Monster battles always report false here.
        return false;
    }

    /// <summary>
    /// 提交布阵信息
    /// </summary>
    protected override void SendFormationEvent()
    {
        if (isPVP)
        {
            base.SendFormationEvent();
        }
        else
        {
            // 异世界
            XSangoCommon.Plugin.XSGReportFormationEvent xsgRpt = new XSangoCommon.Plugin.XSGReportFormationEvent();
            xsgRpt.stageName = GetStageName();
            xsgRpt.ourHead = our.roleHead;
            xsgRpt.enemyHead = String.Empty;
            xsgRpt.ourVip = our.roleVip;
            xsgRpt.enemyVip = 0;
            xsgRpt.ourName = our.roleName;
            xsgRpt.enemyName = String.Empty;
            xsgRpt.ourLevel = (short)our.roleLevel;
            // enemy is not set by the monster-battle InitCommon, so no enemy role level is reported.
            xsgRpt.enemyLevel = 0;
            xsgRpt.ourCombatScore = our.roleFightVal;
            xsgRpt.enemyCombatScore = 0;

            // One entry for each position key in our formation.
            foreach (Constants.HeroPositionType pos in our.formation.PosInfo.Keys)
            {
                XSangoCommon.Plugin.XSGFormationUnitInfo unit = CreateFormationUnitInfo(our, pos);
                xsgRpt.ourFormation.Add(unit);
            }
            foreach (XSanguoUnitDimic unitDimic in enemyMonsterUnitDimicList)
            {
                // One entry for each monster, in list order.
                xsgRpt.enemyFormation.Add(unitDimic.GetFormationUnitInfo());
            }
            XSangoScene.SendReportFormationEvent(xsgRpt);
        }
    }

    /// <summary>
    /// 获取战场的名字 异世界和PVP区分
    /// </summary>
    public override string GetStageName()
    {
        // Always returns the value given to InitCommon, with no fallback to the base name.
        return stageName;
    }

    public override string GetEnemyQuality()
    {
        if (isPVP)
        {
            return base.GetEnemyQuality();
        }
        // In monster mode this depends on the boss that InitEnemy chose.
        return bossUnitDimic.QualityColorName;
    }

    public override string GetEnemyQualityAdvance()
    {
        if (isPVP)
        {
            return base.GetEnemyQualityAdvance();
        }
        return bossUnitDimic.QualityPlusName;
    }

    public override Image GetEnemyImage()
    {
        if (isPVP)
        {
            return base.GetEnemyImage();
        }
        return bossUnitDimic.IconImage;
    }

    public override string GetEnemyHeroQuality(int templateID)
    {
        if (isPVP)
        {
            return base.GetEnemyHeroQuality(templateID);
        }
        // The first unit with a matching templateID wins; with no match the result is an empty
        // string. For two units with templateID 5, the first one's quality is returned.
        foreach (XSanguoUnitDimic unitDimic in enemyMonsterUnitDimicList)
        {
            if (templateID == unitDimic.templateID)
            {
                return unitDimic.QualityColorName;
            }
        }
        return string.Empty;
    }


    public override string GetEnemyHeroQualityAdvance(int templateID)
    {
        if (isPVP)
        {
            return base.GetEnemyHeroQualityAdvance(templateID);
        }
    
        // Same search as GetEnemyHeroQuality, but it returns the advance name.
        foreach (XSanguoUnitDimic unitDimic in enemyMonsterUnitDimicList)
        {
            if (templateID == unitDimic.templateID)
            {
                return unitDimic.QualityPlusName;
            }
        }
        return string.Empty;
    }

    //按钮的事件
    public override void OnBtnAutoClicked(NGUIExtraControl sender)
    {
        // Clicks are ignored while UI control is off.
        if (!isCanControlUI) { return; }
        if (isCanManualControlAuto)
        {
            base.OnBtnAutoClicked(sender);
        }
        else
        {
            string stageName = GetStageName();
            Tip.Toast(LangManager.GetMsg(LangMsgType.PVP, "pvp_tip_82"));
        }
    }

    public override void OnBtnRetreatClicked(NGUIExtraControl sender)
    {
        if (!isCanControlUI) { return; }
        if (isCanBack)
        {
            // The battle is paused before the dialog opens. The second dialog callback resumes it;
            // the first invokes OnBackLua and does not resume.
            SignalSlot.ExcBattlePauseEvent(true, true);
            BattlePauseDialog troop = new BattlePauseDialog();
            troop.Show(
                () =>
                {
                    if (OnBackLua != null)
                    {
                        OnBackLua.Invoke(this);
                    }
                },
                () =>
                {
                    SignalSlot.ExcBattlePauseEvent(false, true);
                }
            );
        }
        else
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.PVP, "pvp_tip_71"));
        }
    }
}
