/*
 * Builds and drives the on-screen body of one battle unit, mirroring a U3DZoneUnit onto a Unity
 * GameObject. The static show method creates an empty holder and binds it to the unit's callbacks.
 * It then loads the model from the object pool and finishes setup in the load callback, where
 * isLoadedModel becomes true. From then on, unit callbacks such as skills, hurts, buffs, death and
 * MP changes drive animations, effects, name-panel tips and avatar swaps. Global SignalSlot events
 * handle kill streaks, pauses and game over. OnDestroy disposes the unit and removes the static
 * subscriptions that Start added.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CommonAI;
using CommonAI.Zone;
using com.GardeVan.Protocol;
using CommonLang;
using XSangoCommon.Plugin;
using CommonAI.Zone.Helper;

public class UnitMono : MonoBehaviour
{
    /// <summary>
    /// Mount bone named "Name_Buff" on the current model. It is looked up again whenever the model
    /// is swapped for an avatar or restored.
    /// </summary>
    public Transform tranNameBuff;
    public U3DZoneUnit unit;
    float y;
    /// <summary>
    /// Template IDs of the buffs already started, so a repeated begin for the same template runs
    /// its visuals only once.
    /// </summary>
    List<int> buffList = new List<int>();
    /// <summary>
    /// Model instance returned by the pool for the base body; it stays the same across avatar
    /// swaps.
    /// </summary>
    GameObject targetPool;
    public XSanguoUnitDimic XUnitDimic;
    public AnimaterMono animaterMono;
    public MeshRenderMono meshRenderMono;
    public bool isLoadedModel = false;
    NamePanel namePanel;
    /// <summary>
    /// Kills this unit has made, counted by onKillUnitEvent to choose the streak announcement.
    /// </summary>
    int killUnitCount = 0;
    float lastPlayTime = 0;
    public UnitMono()
    {
    }
    /// <summary>
    /// Must run before ListenDelegate, because unit is taken from the dimic here and ListenDelegate
    /// writes into it.
    /// </summary>
    void SetUnitDimic(XSanguoUnitDimic unitDimic)
    {
        XUnitDimic = unitDimic;
        unit = unitDimic.unit;
    }
    /// <summary>
    /// Creates the holder object synchronously, places it at the unit's position and rotation, then
    /// loads the model asynchronously. Errors thrown while setting up are logged, not rethrown;
    /// exceptions inside the load callback are outside this try.
    /// </summary>
    public static void show(XSanguoUnitDimic unitDimic, GameObject root, bool isNormal = false)
    {
        try
        {
            if (root.IsNull())
            {
                Debuger.LogError("unit root is null .");
                return;
            }
            string resName = unitDimic.unit.zoneUnit.Info.FileName;
            if (string.IsNullOrEmpty(resName))
            {
                Debuger.LogError("unit resName is null");
                return;
            }

			GameObject newGameObject = new GameObject (resName);
			newGameObject.transform.parent = root.transform;
            UnitMono unitMono = newGameObject.AddComponent<UnitMono>();
            unitMono.SetUnitDimic(unitDimic);
            unitMono.ListenDelegate();
            newGameObject.transform.position = unitMono.unit.Position;
            newGameObject.transform.rotation = unitMono.unit.InitRotation;
			
			// The callback can run after the holder has been destroyed; Unity's overloaded ==
			// makes the destroyed object compare equal to null, which the first check relies on.
			ObjectPoolMgr.Instance.LoadObjecPoolData(resName, (error, objectPoolData) =>
                       {
                   	        if (newGameObject == null)
                	        {
                		        Debuger.LogWarning(" parent is null !");
                                return;
                	        }
                           // Pool data that cannot be cloned leaves nothing to show, so the holder
                           // is destroyed along with its bindings.
                           if (!objectPoolData.IsCanClone)
                           {
                               Destroy(newGameObject);
                               return;
                           }
                           
                            Util.isLoadedAll();
                            unitMono.targetPool = objectPoolData.ApplyGameObject(newGameObject, true);
                            // original keeps the base model so RecoverAvator can reactivate it
                            // after a transformation.
                            unitMono.original = unitMono.targetPool;
                            // Renames the holder to force, ID and model name, e.g. force 1, ID 25
                            // and model "archer" give "1_25_archer".
                            newGameObject.name = unitMono.unit.Force + "_" + unitMono.unit.ID + "_" + unitMono.targetPool.name;
                            // Final size is BodyScle times the dimic's ModelScale, e.g. 1.2 and
                            // 0.5 give a scale of 0.6 on every axis.
                            unitMono.targetPool.transform.localScale = Vector3.one * unitMono.unit.BodyScle * unitDimic.ModelScale;
                            // Set before the effect and dead-action code below, which skip or wait
                            // while this flag is false.
                            unitMono.isLoadedModel = true;

                            // Animation 
                            unitMono.animaterMono = unitMono.targetPool.AddComponent<AnimaterMono>();
                            unitMono.animaterMono.unitMono = unitMono;
                            unitMono.AsynicSetSkillSpeed();
                            unitMono.meshRenderMono = unitMono.targetPool.AddComponent<MeshRenderMono>();
                            unitMono.meshRenderMono.setup(unitMono.targetPool.transform);
                            unitMono.tranNameBuff = Util.getChildBone(unitMono.targetPool.transform, "Name_Buff", Util.MatchPattern.Whole);
							unitMono.loadedInit();
                            unitMono.launchEffect(unitDimic.unit.zoneUnit.Info.SpawnEffect);

                            // Bosses get an extra effect on the Foot_Buff mount; ClearDimicBuff
                            // leaves that mount alone, ClearAllBuff does not.
                            if (unitMono.XUnitDimic.isBoss)
                            {
                                UnitEffectMono.show("/res/xSanguo/effect/monster_Boss.assetBundles", "Foot_Buff", unitMono.gameObject, 0, unitMono.XUnitDimic);
                            }
                       }, ObjectPoolType.ENEMY);
        }
        catch (System.Exception ex)
        {
            Debuger.LogError(ex);
        }
    }
    /// <summary>
    /// Waits two frames before applying the unit's skill speed to the animator.
    /// </summary>
    IEnumerator AsynicSetSkillSpeed()
    {
        yield return null;
        yield return null;
        OnSkillSpeed();
    }

    /// <summary>
    /// Plain assignment replaces any handler already on the unit, so only the latest UnitMono bound
    /// to a unit receives these callbacks.
    /// </summary>
    void ListenDelegate()
    {
        unit.OnActionChange = new U3DZoneUnit.OnActionChangeEvent(this.OnActionChange);
        unit.onHurt = new U3DZoneUnit.OnHurt(this.OnHurt);
        unit.onEffect = new U3DZoneUnit.OnEffect(this.OnEffect);
        unit.onSkill = new U3DZoneUnit.OnSkill(this.OnSkill);
        unit.onBuffBegin = new U3DZoneUnit.OnBuffBegin(this.OnBuffBegion);
        unit.onBuffEnd = new U3DZoneUnit.OnBuffEnd(this.OnBuffEnd);
        unit.onDead = new U3DZoneUnit.OnDead(this.OnDead);
        unit.onDamage = new U3DZoneUnit.OnUnitDamageEvent(this.OnUnitDamageEvent);
        unit.OnRebirth = new U3DZoneUnit.Rebirth(this.OnRebirth);
        unit.OnMPChange = new U3DZoneUnit.OnMPChangeEvent(this.OnMPChange);
        unit.OnModifyHP = this.OnModifyHP;
        unit.OnModifyMP = this.OnModifyMP;
        unit.OnIntoNext = this.OnIntoNext;
        unit.OnFlyWordTips = this.OnFlyWordTips;
        unit.OnSkillSpeedChange = this.OnSkillSpeed;
    }
    // Use this for initialization
    void Start()
    {
        // Subscribing in Start, not in show, means static battle events reach this unit only from
        // its first frame on.
        transform.localScale = unit.Scale;
        ListenEvent();
    }
    IEnumerator preLoadSkillRes()
    {
        yield return null;
        yield return null;
        if (XUnitDimic != null && XUnitDimic.prop != null)
        {
            List<int> skillQueueList = XUnitDimic.GetSkillIDQueue();
            while (skillQueueList != null && skillQueueList.Count > 0)
            {
                int skillID = skillQueueList[0];
                skillQueueList.RemoveAt(0);
                SkillTemplate skillInfo = Util.BattleMgr.TemplatesMgr.getSkill(skillID);
                if (skillInfo == null)
                {
                    Debuger.LogWarning("can't find unit by templateID = " + skillID);
                }
                yield return null;
            }
        }

    }
    /// <summary>
    /// The name panel is only built when head tips are enabled. The coroutine runs on
    /// UnitySingleton.Instance rather than on this component.
    /// </summary>
    public void loadedInit()
    {
        if (Util.BattleMgr.isShowHeadTips)
        {
            UnitySingleton.Instance.StartCoroutine(AsyncCreateName());
        }
    }
    /// <summary>
    /// Waits one frame, then reuses an existing panel and calls setup again instead of creating a
    /// second one, as happens after an avatar swap.
    /// </summary>
    IEnumerator AsyncCreateName()
    {
        yield return null;
        if (namePanel == null)
        {
            namePanel = NamePanel.Show();
        }
        namePanel.setup(this);
        yield return null;
    }
    // Update is called once per frame
    void Update()
    {
        // Copies the simulated position and rotation every frame, so the unit object owns the
        // transform and local moves would be overwritten.
        transform.ExtFreshPosition(unit.Position);
        transform.rotation = unit.Rotation;

        if (Util.BattleMgr.isDrawAttack)
        {
            if (XUnitDimic.XUnit != null && XUnitDimic.XUnit.currentSkill != null)
            {
                // AttackAngle is in radians; 57.29578 converts it to degrees, e.g. 1.0472 becomes
                // about 60.
                GLGizmos.DrawArc(this.transform, XUnitDimic.XUnit.currentSkill.AttackRange, XUnitDimic.XUnit.currentSkill.AttackAngle * 57.29578f, Color.yellow);
            }
        }
        if (Util.BattleMgr.isDrawBody)
        {
            GLGizmos.DrawSphere(transform.position, unit.zoneUnit.Info.BodySize, Color.white);
            GLGizmos.DrawSphere(transform.position, unit.zoneUnit.Info.BodyHitSize, Color.red);
        }
    }
    void LateUpdate()
    {
        // Property validation runs only outside runtime battles and only until the stage is over.
        if (!Util.BattleMgr.isRunTimeBattle && !Util.BattleMgr.clientBattle.isStageOver)
        {
            unit.ValidateProperty();
        }
    }
    /// <summary>
    /// Hands pooled child objects back to their pool before the holder itself is destroyed.
    /// </summary>
    void AlphaEndDestroy()
    {
        foreach (var place in gameObject.GetComponentsInChildren<ObjectPoolMono>(true))
        {
            place.ReleaseObjectData();
        }
        Destroy(gameObject);
    }
    /// <summary>
    /// The unit reference is cleared here, so no handler may use unit after destruction. Removing
    /// the static SignalSlot handlers stops those events from reaching a destroyed component.
    /// </summary>
    void OnDestroy()
    {
        if (namePanel != null)
        {
            Destroy(namePanel.gameObject);
        }
        unit.Dispose();
        unit = null;
        UnListenEvent();
    }
    void ListenEvent()
    {
        SignalSlot.KillUnitEvent += this.onKillUnitEvent;
        SignalSlot.TipsEvent += this.onTipsEvent;
        SignalSlot.BattleStageWinEvent += this.OnBattleStageWinEvent;
        SignalSlot.BattleGameOverEvent += this.OnBattleGameOverEvent;
        SignalSlot.BattlePauseEvent += this.OnBattlePauseEvent;
    }
    void UnListenEvent()
    {
        SignalSlot.KillUnitEvent -= this.onKillUnitEvent;
        SignalSlot.TipsEvent -= this.onTipsEvent;
        SignalSlot.BattleStageWinEvent -= this.OnBattleStageWinEvent;
        SignalSlot.BattleGameOverEvent -= this.OnBattleGameOverEvent;
        SignalSlot.BattlePauseEvent -= this.OnBattlePauseEvent;
    }
    /// <summary>
    /// Counts kills made by this unit and announces streaks. The first kill is silent, kills 2 to 5
    /// play a sound and show a tip, and any kill past the fifth returns without either. In troops
    /// PVE battles only force 0 keeps count.
    /// </summary>
    public void onKillUnitEvent(int killerID, int deadTemlateID, byte force, int ID)
    {
        try
        {
            if (!Util.BattleMgr.isShowKill)
            {
                return;
            }
            if (killerID != unit.ID)
            {
                return;
            }
            if (Util.BattleMgr.isTroopsPVEBattle)
            {
                if (unit.Force != 0)
                {
                    return;
                }
            }
            killUnitCount++;
            string tips = string.Empty;
            // For example, the third kill credited to this unit plays "TripleKill" and shows the
            // tips_triple_kill text.
            switch (killUnitCount)
            {
                case 1:
                    return;
                case 2:
                    MusicMgr.Instance.PlayFightEffectMusic("DoubleKill");
                    tips = LangManager.GetMsg(LangMsgType.COMPONENT, "tips_double_kill");
                    break;
                case 3:
                    MusicMgr.Instance.PlayFightEffectMusic("TripleKill");
                    tips = LangManager.GetMsg(LangMsgType.COMPONENT, "tips_triple_kill");
                    break;
                case 4:
                    MusicMgr.Instance.PlayFightEffectMusic("QuadraKill");
                    tips = LangManager.GetMsg(LangMsgType.COMPONENT, "tips_quadra_kill");
                    break;
                case 5:
                    MusicMgr.Instance.PlayFightEffectMusic("PentaKill");
                    tips = LangManager.GetMsg(LangMsgType.COMPONENT, "tips_penta_kill");
                    break;
                default:
                    return;
            }
            if (Util.BattleMgr.isShowLog)
            {
                Debug.Log("killUnitCount=" + killUnitCount + " tips=" + tips);
            }
            showTips(tips, unit.ID);
        }
        catch (System.Exception ex)
        {
            Debuger.LogError(ex);
        }
    }
    /// <summary>
    /// The tips field is a language key translated before display; types other than the three
    /// handled are ignored.
    /// </summary>
    public void OnFlyWordTips(XSGFlyWordTipsEvent flyWordTips)
    {
        if (namePanel == null)
        {
            Debuger.LogWarning("namePanel is null .");
            return;
        }
        string content = LangManager.GetMsg(LangMsgType.COMPONENT, flyWordTips.tips);
        switch (flyWordTips.type)
        {
            case XSGFlyWordType.TIPS:
                namePanel.showTips(content);
                break;
            case XSGFlyWordType.BUFF_UP:
                namePanel.showBuffUp(content);
                break;
            case XSGFlyWordType.BUFF_DOWN:
                namePanel.showBuffDown(content);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Applies unit.skillSpeed as the animator's normal speed. It is called from the unit's
    /// OnSkillSpeedChange callback and from AsynicSetSkillSpeed.
    /// </summary>
    public void OnSkillSpeed()
    {
        animaterMono.ChangeNormalSpeed(unit.skillSpeed);
    }
    /// <summary>
    /// The panel check comes before the unit filter, so a unit without a panel logs a warning for
    /// every tip event, including other units' events.
    /// </summary>
    public void onTipsEvent(int unitID, TipsType type, object content)
    {
        if (namePanel == null)
        {
            Debuger.LogWarning("namePanel is null .");
            return;
        }
        if (unitID != unit.ID)
        {
            return;
        }
        switch (type)
        {
            // content is unboxed to match type; if the sender passes another type, the cast
            // throws.
            case TipsType.HP:
                {
                    int hp = (int)content;
                    namePanel.showAddHP(hp);
                    break;
                }
            case TipsType.MP:
                {
                    int mp = (int)content;
                    namePanel.showAddMP(mp);
                    break;
                }
            case TipsType.Words:
                {
                    string tips = (string)content;
                    namePanel.showTips(tips);
                    break;
                }
            case TipsType.BUFF_UP:
                {
                    string tips = (string)content;
                    namePanel.showBuffUp(tips);
                    break;
                }
            case TipsType.BUFF_DOWN:
                {
                    string tips = (string)content;
                    namePanel.showBuffDown(tips);
                    break;
                }
            case TipsType.BUFF_TIPS:
                {
                    string tips = (string)content;
                    namePanel.showBuffTips(tips);
                    break;
                }
            case TipsType.ANIMATER_SPEED:
                {
                    int speed = (int)content;
                    // Zero speed returns early, before the division by zero.
                    if (speed == 0)
                    {
                        return;
                    }
                    // For example, a SkillInterval of 1000 and a speed of 500 give a rate of 2.
                    float rate = XUnitDimic.SkillInterval / speed;
                    animaterMono.ChangeNormalSpeed(rate);
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// A frame pause freezes this object's iTween tweens. Any other pause only switches to idle,
    /// and resuming replays the animation for the unit's current action status.
    /// </summary>
    void OnBattlePauseEvent(bool isPause, bool isPauseFrame)
    {
        if (isPause)
        {
            if (isPauseFrame)
            {
                iTween.Pause(this.gameObject);
            }
            else
            {
                animaterMono.PlayIdle(0.3f);
            }
        }
        else
        {
            if (isPauseFrame)
            {
                iTween.Resume(this.gameObject);
            }
            else
            {
                OnActionChange();
            }
        }
    }
    void OnBattleStageWinEvent()
    {
        RecoverNormalSpeed();
    }
    void RecoverNormalSpeed()
    {
        if (animaterMono != null)
        {
            animaterMono.ChangeNormalSpeed(1);
        }
    }
    /// <summary>
    /// Clears every mount, including Foot_Buff, and resets animation speed before choosing a win or
    /// idle pose.
    /// </summary>
    void OnBattleGameOverEvent(bool isWin)
    {
        try
        {
            ClearAllBuff();
            RecoverNormalSpeed();
            // Turns the player-side result into this unit's own result: force 0 wins when the
            // battle is won, and any other force wins when it is lost. For example, isWin false on
            // a force 2 unit becomes true.
            isWin = (isWin && unit.Force == 0) || (!isWin && unit.Force != 0);
            if (isWin)
            {
                if (XUnitDimic.IsActive)
                {
                    animaterMono.PlayWin();
                }
            }
            else
            {
                if (XUnitDimic.IsActive)
                {
                    animaterMono.PlayIdle(0.3f);
                }
            }
            unit.isWin = true;
        }
        catch (System.Exception ex)
        {
            Debuger.LogError(ex);
        }
    }
    /// <summary>
    /// Attack, Dead and Rebirth play nothing here, since OnSkill, OnDead and OnRebirth drive those
    /// animations. Magic falls back to idle.
    /// </summary>
    void OnActionChange()
    {
        if (animaterMono == null)
        {
            Debuger.LogWarning("animaterMono is null :" + this.name);
            return;
        }
        switch (unit.actionStatus)
        {
            case UnitActionStatus.Idle:
                animaterMono.PlayIdle(0.3f);
                break;
            case UnitActionStatus.Run:
                animaterMono.PlayRun();
                break;
            case UnitActionStatus.Attack:
                break;
            case UnitActionStatus.Dead:
                break;
            case UnitActionStatus.Rebirth:
                break;
            case UnitActionStatus.Magic:
                animaterMono.PlayIdle(0.3f);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Shows the hurt number on the name panel when one exists; the hit effect is launched either
    /// way.
    /// </summary>
    public void OnHurt(UnitHitEvent hit)
    {
        if (hit.senderId == unit.ID && hit.hp > 0 && hit.isDead)
        {//给自己加血不显示头顶数字
            return;
        }
        if (namePanel != null)
        {
            namePanel.showHurt(hit.hp, hit.isCritical);
        }
        launchEffect(hit.effect);
    }
    /// <summary>
    /// A damage event naming an action plays that action with no crossfade; otherwise the default
    /// hurt animation plays.
    /// </summary>
    public void OnUnitDamageEvent(UnitDamageEvent damage)
    {
        if (animaterMono == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(damage.DamageActionName))
        {
            animaterMono.PlayHurt();
        }
        else
        {
             animaterMono.PlaySignalAction(damage.DamageActionName, 0f);
        }
    }
    public void OnEffect(UnitEffectEvent unitEffect)
    {
        launchEffect(unitEffect.effect);
    }
    /// <summary>
    /// Normal skills play their action right away. A big skill first idles, raises a BigSkill talk
    /// line, scales the body to 1.3 times unit.Scale and may start the feature camera. Its action
    /// waits for OnDelayFinish when there is a delay, and OnSkillFinish scales the body back after
    /// totalTime.
    /// </summary>
    void OnSkill(UnitLaunchSkillEvent skill)
    {
        try
        {
            SkillTemplate skillTem = Util.BattleMgr.TemplatesMgr.getSkill(skill.skill_id);
            if (skillTem != null)
            {
                if (isBigSkill(skillTem))
                {
                    animaterMono.PlayIdle(0.3f);
                    int index = skill.action_index;
                    if (unit.Force == 0)
                    {
                        SignalSlot.ExcUnitTalkLineEvent(this.XUnitDimic.templateID, this.XUnitDimic.monsterID, TalkLineType.BigSkill, unit.Force);
                    }
                    else
                    {
                        SignalSlot.ExcUnitTalkLineEvent(this.XUnitDimic.templateID, this.XUnitDimic.monsterID, TalkLineType.BigSkill, unit.Force);
                    }

                    // Times in the template are milliseconds and are divided by 1000 to get
                    // seconds for iTween.
                    var prop = skillTem.Properties as XSangoSkillProperties;
                    float builletTime = prop.BuilletTime / 1000.0f;
                    float actionTime = skillTem.ActionQueueTimeMS / 1000.0f;
                    float magnifyTime = prop.magnifyTimeMS / 1000.0f;
                    float delayActionTime = prop.delayActionTimeMS / 1000.0f;
                    float totalTime = prop.totalTimeMS / 1000.0f;
                    if (builletTime <= 0f)
                    {
                        builletTime = actionTime;
                    }
                    if (magnifyTime <= 0)
                    {
                        magnifyTime = 0.3f;
                    }
                    if (magnifyTime <= 0)
                    {
                        delayActionTime = 0.35f;
                    }
                    // With no total time set, it is the delay plus the action time, e.g. 0.35 s
                    // and 1.2 s give 1.55 s.
                    if (totalTime <= 0)
                    {
                        totalTime = delayActionTime + actionTime;
                    }
                    var bigSkillData = new BigSkillData();
                    bigSkillData.skillTemplate = skillTem;
                    bigSkillData.index = index;
                    bigSkillData.actionTime = actionTime;
                    if (this.XUnitDimic.force == 0 && this.XUnitDimic.isEnableFeature)
                    {
                        FrontCamera.Show().StartFeature(XUnitDimic.ID, builletTime);
                        UnitEffectMono.ShowFeature(this.gameObject, this.XUnitDimic);
                    }
                    if (magnifyTime <= 0)
                    {
                        magnifyTime = 0.001f;
                    }
                    // Stopping running tweens first keeps an earlier big skill's scale or timer
                    // tweens from overlapping the new ones.
                    iTween.Stop(this.gameObject);
                    // iTween calls the onstart and oncomplete targets by method name on this
                    // GameObject; bigSkillData is passed to the completion call.
                    iTween.ScaleTo(this.gameObject, iTween.Hash("scale", unit.Scale * 1.3f, "easeType", "easeOutQuad", "Time", magnifyTime,
                        "onstart", "onBigStart", "oncomplete", "OnMagnifyEnd", "oncompleteparams", bigSkillData));
                    if (delayActionTime > 0)
                    {
                        iTween.TimeTo(this.gameObject, iTween.Hash("time", delayActionTime, "oncomplete", "OnDelayFinish", "oncompleteparams", bigSkillData));
                    }
                    else
                    {
                        playAction(skillTem, skill.action_index);
                    }
                    if (totalTime > 0)
                    {
                        iTween.TimeTo(this.gameObject, iTween.Hash("time", totalTime, "oncomplete", "OnSkillFinish"));
                    }
                }
                else
                {
                    playAction(skillTem, skill.action_index);
                }
            }
            else
            {
                Debuger.LogError("SkillTemplate is null by skillID=" + skill.skill_id);
            }
        }
        catch (System.Exception ex)
        {
            Debuger.LogError(ex);
        }
    }
    /// <summary>
    /// Returns false for a null template or for properties that are not XSangoSkillProperties.
    /// </summary>
    bool isBigSkill(SkillTemplate skillTem)
    {
        if (skillTem != null)
        {
            var prop = skillTem.Properties as XSangoSkillProperties;
            if (prop != null)
            {
                return prop.SkillType == XSangoSkillType.BigSkill;
            }
        }
        return false;
    }
    /// <summary>
    /// An index past the end of the action queue, or a missing template or animator, plays nothing.
    /// Single-action skills play only the entry at index, while others play the whole queue with a
    /// 0.1 s crossfade.
    /// </summary>
    void playAction(SkillTemplate curSkillTemplate, int index)
    {
        try
        {
            if (curSkillTemplate == null || curSkillTemplate.ActionQueue.Count <= index || animaterMono == null)
            {
                return;
            }
            if (curSkillTemplate.IsSingleAction)
            {
                animaterMono.PlaySignalAction(curSkillTemplate.ActionQueue[index].ActionName, 0.1f);
            }
            else
            {
                animaterMono.PlayQueueAction(curSkillTemplate.ActionQueue, 0.1f);
            }
        }
        catch (System.Exception ex)
        {
            Debuger.LogError(name);
            Debuger.LogError(ex);
        }
    }
    /// <summary>
    /// Completion target of the big-skill delay timer; it plays the action saved in BigSkillData.
    /// </summary>
    void OnDelayFinish(BigSkillData bigSkill)
    {
        playAction(bigSkill.skillTemplate, bigSkill.index);
    }
    void OnSkillFinish()
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash("scale", unit.Scale, "easeType", "easeOutQuad", "Time", 0.3f));
    }
    /// <summary>
    /// Holds what the delayed and magnify completion calls need to start the skill action.
    /// </summary>
    struct BigSkillData
    {
        public SkillTemplate skillTemplate;
        public int index;
        public float actionTime;
    }
    /// <summary>
    /// A buff already in buffList is ignored. Otherwise it changes animation through buffHandle,
    /// launches its binding effect with the template ID, and either transforms or plays the
    /// lock-state action.
    /// </summary>
    void OnBuffBegion(UnitLaunchBuffEvent buffBegin)
    {
        if (buffList.Contains(buffBegin.buffTemplateID))
        {
            return;
        }
        buffList.Add(buffBegin.buffTemplateID);
        buffHandle(buffBegin.buffTemplateID, true);
        var buff = Util.BattleMgr.TemplatesMgr.getBuff(buffBegin.buffTemplateID);
        if (buff != null)
        {
            launchEffect(buff.BindingEffect, buffBegin.buffTemplateID, false);
            if (buff.MakeAvatar)
            {
                MakeAvator(buff.UnitFileName, buff.LockStateAction);
            }
            else if (buff.LockStateAction.IsNotEmpty())
            {
                this.animaterMono.PlaySignalAction(buff.LockStateAction, 0.1f);
            }
        }
    }
    /// <summary>
    /// Freeze and lock toggle the animator lock on both start and end; vertigo and no-magic only
    /// switch to idle when they start. Other buff types change no animation.
    /// </summary>
    void buffHandle(int buffTemplateID, bool isStart)
    {
        var buffTem = Util.BattleMgr.TemplatesMgr.getBuff(buffTemplateID);
        var prop = buffTem.Properties as XSangoBuffProperties;
        switch (prop.BuffType)
        {
            case XSangoBuffProperties.XSangoBuffType.eFROZEN:
            case XSangoBuffProperties.XSangoBuffType.eLOCK:
                animaterMono.buffLock(isStart);
                break;
            case XSangoBuffProperties.XSangoBuffType.eVERTIGO:
            case XSangoBuffProperties.XSangoBuffType.eNOMAGIC:
                if (isStart)
                {
                    animaterMono.PlayIdle(0.3f);
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// The animation state is released even for a buff that was never recorded as started.
    /// Transform buffs restore the base model, and buffs with a binding effect let the dimic end
    /// that effect.
    /// </summary>
    void OnBuffEnd(UnitStopBuffEvent buffEnd)
    {
        buffHandle(buffEnd.buffTemplateID, false);
        if (buffList.Contains(buffEnd.buffTemplateID))
        {
            buffList.Remove(buffEnd.buffTemplateID);
        }
        var buffTem = Util.BattleMgr.TemplatesMgr.getBuff(buffEnd.buffTemplateID);
        if (buffTem != null)
        {
            // This local shadows the launchEffect method inside this block.
            var launchEffect = buffTem.BindingEffect;
            if (buffTem.MakeAvatar)
            {
                RecoverAvator();
            }
            if (launchEffect != null)
            {
                XUnitDimic.ExcBuffEnd(buffEnd.buffTemplateID);
            }
        }
    }
    GameObject original;
    GameObject makeAvatar;
    /// <summary>
    /// 变身
    /// </summary>
    void MakeAvator(string resName, string actionName)
    {
        if (resName.IsNullOrEmpty())
        {
            if (actionName.IsNullOrEmpty())
            {
                Debuger.LogWarning("make avator action name is null or empty .");
                return;
            }
            animaterMono.PlaySignalAction(actionName, 0.1f);
        }
        else
        {
            ObjectPoolMgr.Instance.Load(resName, (error, target) =>
            {
                if (error != null)
                {
                    Debuger.LogError(error);
                }
                else
                {
                    // Drops the loaded object when the dimic is no longer active by the time
                    // loading finishes.
                    if (this.gameObject == null || !XUnitDimic.IsActive)
                    {
                        Debuger.LogWarning(" parent is null !");
                        Destroy(target);
                        return;
                    }
                    UnitMono self = this;
                    original.SetActive(false);
                    GameObject avatar = target as GameObject;
                    if (makeAvatar != null)
                    {
                        Destroy(makeAvatar);
                    }
                    makeAvatar = avatar;
                    avatar.transform.parent = self.transform;
                    Util.Normalize(avatar);

                    self.animaterMono = avatar.AddComponent<AnimaterMono>();
                    self.animaterMono.unitMono = self;
                    self.AsynicSetSkillSpeed();
                    if (actionName.IsNotEmpty())
                    {
                        self.animaterMono.PlaySignalAction(actionName, 0.1f);
                    }
                    self.meshRenderMono = avatar.AddComponent<MeshRenderMono>();
                    self.meshRenderMono.setup(avatar.transform);
                    // The name mount is taken from the avatar, and loadedInit rebinds the name
                    // panel to it.
                    self.tranNameBuff = Util.getChildBone(makeAvatar.transform, "Name_Buff", Util.MatchPattern.Whole);
                    self.loadedInit();
                }
            }, ObjectPoolType.ENEMY);
        }
    }
    /// <summary>
    /// Does nothing unless an avatar is active. It destroys the avatar and takes the animator and
    /// renderer back from the base model, whose components were kept while it was hidden.
    /// </summary>
    void RecoverAvator()
    {
        if (makeAvatar == null)
        {
            return;
        }
        Destroy(makeAvatar);
        animaterMono = original.GetComponent<AnimaterMono>();
        meshRenderMono = original.GetComponent<MeshRenderMono>();
        original.SetActive(true);
        tranNameBuff = Util.getChildBone(targetPool.transform, "Name_Buff", Util.MatchPattern.Whole);
        loadedInit();
    }

    /// <summary>
    /// Clears every mount except Foot_Buff and updates the HP/MP display, then notifies the dimic
    /// and raises a Dead talk line. Loot, kill signals and effect clearing only happen on a real
    /// death. The dead animation is started outside the try, so it runs even if an earlier step
    /// throws.
    /// </summary>
    void OnDead(UnitDeadEvent dead)
    {
        try
        {
            ClearDimicBuff();

            if (namePanel != null)
            {
                namePanel.freshHPMP();
            }
            if (XUnitDimic != null)
            {
                XUnitDimic.ExcOnDead();
               
                // A death whose attacker is the unit itself counts as self-killed: it launches the
                // dead effect without sound and raises no kill event.
                bool isSelfKilled = dead.attacker_id == unit.ID;
                if (unit.Force == 0)
                {
                    SignalSlot.ExcUnitTalkLineEvent(this.XUnitDimic.templateID, this.XUnitDimic.monsterID, TalkLineType.Dead, unit.Force);
                }else
                {
                    SignalSlot.ExcUnitTalkLineEvent(this.XUnitDimic.templateID, this.XUnitDimic.monsterID, TalkLineType.Dead, unit.Force);
                }

                if (XUnitDimic.isRealDead)
                {
                    showLoots();
                }
                launchEffect(unit.zoneUnit.Info.DeadEffect, 0, isSelfKilled);
                if (!isSelfKilled && XUnitDimic.isRealDead)
                {
                    SignalSlot.ExcKillUnitEvent(dead.attacker_id, unit.UnitTemlateID, unit.Force, unit.ID);
                }
                // First Blood is announced once per battle manager, for the first enemy killed by
                // another unit while the stage index is 0; the shared flag stops later
                // announcements.
                if (unit.Force != 0 && Util.BattleMgr.isShowKill && !isSelfKilled
                    && Util.BattleMgr.clientBattle.StageIndex == 0)
                {
                    if (!Util.BattleMgr.isEnermyFirstDead)
                    {
                        Util.BattleMgr.isEnermyFirstDead = true;
                        MusicMgr.Instance.PlayFightEffectMusic("FirstBlood");
                        showTips(LangManager.GetMsg(LangMsgType.COMPONENT, "tips_first_blood"), dead.attacker_id);
                    }
                }
                if (XUnitDimic.isRealDead)
                {
                    XUnitDimic.ExcClearAllEffect();
                }

            }
        }
        catch (System.Exception ex)
        {
            Debuger.LogError(ex);
        }

        // With no dimic the death is treated as real.
        StartCoroutine(AsynicPlayDeadAction(XUnitDimic.IsNotNull() ? XUnitDimic.isRealDead : true));
    }
    /// <summary>
    /// Waits frame by frame until the model has loaded, since animaterMono only exists after the
    /// pool callback.
    /// </summary>
    IEnumerator AsynicPlayDeadAction(bool isDead = true)
    {
        while (!isLoadedModel)
        {
            yield return null;
        }
        animaterMono.PlayDead(isDead);
    }
	
    /// <summary>
    /// Only non-zero forces with loot drop items. Items fly from the Chest_Buff mount, or 1.3 above
    /// the unit, and land in a row, one every 1.5 on x. When a position leaves the minX..maxX band,
    /// the step reverses and the row moves 1.0 on y.
    /// </summary>
    void showLoots()
    {
        try
        {
            if (unit.zoneUnit.Force != 0 && XUnitDimic != null)
            {
                if (!XUnitDimic.IsHasLoot)
                {
                    return;
                }
                Vector3 startPos = this.transform.position + Vector3.up * 1.3f;
                Transform tranChest = Util.getChildBone(this.transform, "Chest_Buff", Util.MatchPattern.Whole);
                if (tranChest != null)
                {
                    startPos = tranChest.position;
                }
                List<ItemView> lootList = XUnitDimic.lootList;
                float offsetX = -1.5f;
                float offsetY = 1.0f;
                float minX = 7.5f;
                float maxX = startPos.x + 1;

                // Units left of x 10 spread loot to the right instead. For example, a start x of 4
                // becomes 7, giving a band of 6 to 24 and landings at 7, 8.5, 10 and so on.
                if (startPos.x < 10)
                {
                    offsetX = -offsetX;
                    startPos.x += 3;
                    minX = startPos.x - 1;
                    maxX = 24;
                }
                // High start points build rows downward instead of upward.
                if (startPos.y > 2.3)
                {
                    offsetY = -offsetY;
                }
                // endPos is moved back one step so the first loop step lands on the start x. For
                // example, a start x of 12 gives 12, 10.5, 9 and 7.5; a fifth item at 6 falls
                // below 7.5, so it lands at 7.5 one row over.
                Vector3 endPos = startPos;
                endPos.x -= offsetX;
                for (int i = 0; i < lootList.Count; i++)
                {
                    endPos.x += offsetX;
                    if (endPos.x < minX || endPos.x > maxX)
                    {
                        offsetX = -offsetX;
                        endPos.x += offsetX;
                        endPos.y += offsetY;
                    }
                    LootItemMono.show(startPos, endPos, lootList[i]);
                }
            }
        }
        catch (System.Exception ex)
        {
            Debuger.LogError(ex);
        }
    }
    /// <summary>
    /// Runtime battles show no kill tips.
    /// </summary>
    void showTips(string tips,int killerID)
    {
        if (Util.BattleMgr.isRunTimeBattle)
        {
            return;
        }
        PanelTips.Show().setup(tips, killerID);
    }
    /// <summary>
    /// The sound plays even before the model loads, unless the effect comes from a self-kill. A
    /// named visual effect waits for the loaded model: without it the method returns early and also
    /// skips the camera shake.
    /// </summary>
    void launchEffect(LaunchEffect launchEffect, int buffTemID=0, bool isSelfKill = false, float delayTime = 0f)
    {
        if (launchEffect != null && Util.BattleMgr.isShowEffect)
        {
            if (!string.IsNullOrEmpty(launchEffect.SoundName) && !isSelfKill)
            {
                MusicMgr.Instance.PlayEffectMusic(launchEffect.SoundName, ObjectPoolType.ENEMY);
            }
            if (!string.IsNullOrEmpty(launchEffect.Name))
            {
                if (!isLoadedModel)
                {
                    return;
                }
                UnitEffectMono.show(launchEffect, this.gameObject, buffTemID, XUnitDimic, delayTime);
            }
            // EarthQuakeMS is in milliseconds, e.g. 500 shakes the main camera for 0.5 s by
            // EarthQuakeXYZ on every axis.
            float earthQuakeTime = launchEffect.EarthQuakeMS / 1000.0f;
            if (earthQuakeTime > 0)
            {
                iTween.ShakePosition(Camera.main.gameObject, launchEffect.EarthQuakeXYZ * Vector3.one, earthQuakeTime);
            }

        }
    }
    public void ClearAllBuff(float delay = 0)
    {
        ClearOneBuff("Head_Buff", this.gameObject, delay);
        ClearOneBuff("Chest_Buff", this.gameObject, delay);
        ClearOneBuff("L_Hand_Buff", this.gameObject, delay);
        ClearOneBuff("R_Hand_Buff", this.gameObject, delay);
        ClearOneBuff("Foot_Buff", this.gameObject, delay);
        ClearOneBuff("Extra_Buff", this.gameObject, delay);
    }
    /// <summary>
    /// Same as ClearAllBuff but keeps the Foot_Buff mount, where the boss effect sits.
    /// </summary>
    public void ClearDimicBuff(float delay = 0)
    {
        ClearOneBuff("Head_Buff", this.gameObject, delay);
        ClearOneBuff("Chest_Buff", this.gameObject, delay);
        ClearOneBuff("L_Hand_Buff", this.gameObject, delay);
        ClearOneBuff("R_Hand_Buff", this.gameObject, delay);
        ClearOneBuff("Extra_Buff", this.gameObject, delay);
    }
    public void ClearFootEffect(float delay = 0)
    {
        ClearOneBuff("Foot_Buff", this.gameObject, delay);
    }

    /// <summary>
    /// Destroys every child of the named mount bone after the delay, then broadcasts ClearMount for
    /// that mount to the shared effect root. The broadcast does not require a receiver.
    /// </summary>
    void ClearOneBuff(string name, GameObject targetGame = null, float delay = 0)
    {
        if (targetGame == null)
        {
            Debuger.LogError("ClearOneBuff  targetGame is null .");
            return;
        }
        Transform unit = targetGame.transform;
        Transform target = Util.getChildBone(unit, name, Util.MatchPattern.Whole);
        if (target != null)
        {
            foreach (Transform tran in target)
            {
                Destroy(tran.gameObject, delay);
            }
            Util.GetRoot("Root_Effect_Mount").BroadcastMessage("ClearMount", target, SendMessageOptions.DontRequireReceiver);
        }
    }
    /// <summary>
    /// Stage-win data is recorded before the rebirth animation when the stage was already won.
    /// </summary>
    void OnRebirth()
    {
        if (XUnitDimic.isStageWin)
        {
            XUnitDimic.AddStageWinData();
        }
        animaterMono.OnRebirth();
    }
    bool isMp;
    /// <summary>
    /// The first MP change after creation is swallowed by the isMp flag; later ones refresh the
    /// HP/MP display.
    /// </summary>
    void OnMPChange()
    {
        if (!isMp)
        {
            isMp = true;
            return;
        }
        if (namePanel != null)
        {
            namePanel.freshHPMP();
        }
    }
    void OnModifyHP(int hp)
    {
        if (namePanel != null)
        {
            namePanel.showAddHP(hp);
        }
    }
    /// <summary>
    /// When no panel exists yet, the MP gain is replayed by a coroutine that waits for the panel.
    /// </summary>
    void OnModifyMP(int mp)
    {
        if (namePanel.IsNotNull())
        {
            namePanel.showAddMP(mp);
        }
        else
        {
            StartCoroutine(AsyncShowMP(mp));
        }
    }
    /// <summary>
    /// Polls each frame until namePanel is set, then waits one more frame before showing the MP
    /// gain.
    /// </summary>
    IEnumerator AsyncShowMP(int mp)
    {
        while (namePanel.IsNull())
        {
            yield return null;
        }
        yield return null;
        namePanel.showAddMP(mp);
    }
    /// <summary>
    /// 进入下一步
    /// </summary>
    void OnIntoNext()
    {
        // Destroying the holder runs OnDestroy, which disposes the unit and unsubscribes the
        // static events.
        Destroy(this.gameObject);
    }
    public void OnUpdateY(float y)
    {
        this.y = y;
    }
}
