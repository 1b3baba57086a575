/*
 * Drives a local battle client from Unity's frame loop and turns the client's layer events into
 * scene objects, effects, floating tips and subclass hooks. A subclass passes an AbstractBattle to
 * InitClient, which stores it, clears the unit table and subscribes four layer events. Update does
 * nothing while paused, which is the starting state, or when no client is held. Otherwise OnUpdate
 * converts the frame time to milliseconds, steps the zone itself for the two local-play client
 * types, and then updates the client. ClearCurrentStage pauses, unsubscribes and drops the client,
 * so InitClient must run again before updates resume.
 */
using System;
using System.Collections.Generic;
using CommonAI.Zone;
using SLua;
using XSangoCommon.Client;
using CommonAIClient.Client;
using CommonAI.ZoneClient;
using CommonUI.Display;
public class UnityLocalBattle
{
    protected bool isPlayReport;
    /// <summary>
    /// Starts true, so Update is a no-op until a subclass calls Pause(false) after setting up a
    /// client.
    /// </summary>
    bool isPause = true;

    /// <summary>
    /// Set by InitClient and cleared to null by UnListenEvent; OnUpdate and the event wiring both
    /// depend on it.
    /// </summary>
    AbstractBattle client = null;

    //记录场上所有的角色
    protected Dictionary<int, U3DZoneUnit> unitDic = new Dictionary<int, U3DZoneUnit>();

    protected float curAddSpeedTimes = 1.0f;
    protected int maxAddSpeedTimes = 2;

    /// <summary>
    /// Loads the base Lua scripts. Any exception is logged and swallowed, so construction itself
    /// never fails on a Lua load error.
    /// </summary>
    public UnityLocalBattle()
    {
        try
        {
            BattleMgr.LoadBaseLua();
        }
        catch (System.Exception e)
        {
            Debuger.LogError(e);
        }
    }

    /// <summary>
    /// True for the two local-play client types, whose zone is not stepped by the client and must
    /// be advanced from OnUpdate.
    /// </summary>
    protected bool IsBattleLocalPlay
    {
        get
        {
            return (client is BattleLocalPlay || client is XSangoCommon.Client.XSGBattleLocalPlay);
        }
    }

    protected void InitClient(AbstractBattle client)
    {
        // A null client is only logged. It is still stored and Init still runs, and ListenEvent
        // then checks IsNotNull before touching the layer.
        if (client == null)
        {
            Debuger.LogError("client is null . ");
        }

        this.client = client;

        this.Init();
    }

    public  bool IsPause{
            get{
                return this.isPause;
            }
        }
    
    /// <summary>
    /// Entry point meant to be called once per frame by the owner; the pause check comes first, so
    /// a paused battle does no work even with a client held.
    /// </summary>
    public void Update()
    {
        if (isPause)
        {
            return;
        }
        if (client == null) 
        {

            return;
        }

        this.OnUpdate();
    }

    protected virtual void OnUpdate()
    {
        if (client == null)
        {
            Debuger.LogError("client is null . ");
            return;
        }

        //与时间有关的全部都用这个 deltaTime
        int deltaTime = (int)(UnityEngine.Time.deltaTime * 1000);

        // deltaTime is the frame time in whole milliseconds, truncated; for example 0.0167 s
        // becomes 16. The same value feeds BeginUpdate, the zone step and Update so all three
        // agree on elapsed time.
        client.BeginUpdate(deltaTime);

        //client local play 需要自己驱动
        if (client is BattleLocalPlay)
        {
           (client as BattleLocalPlay ).Zone.Update(deltaTime);
        }

        //client local play 需要自己驱动
        if (client is XSGBattleLocalPlay )
        {
            (client as XSGBattleLocalPlay ).Zone.Update(deltaTime);
        }

        // Runs after the zone step, so the client processes what the zone produced during this
        // same frame.
        client.Update(deltaTime);
    }

    protected virtual void Init()
    {
        // Clears units from any previous stage before the new client's events can arrive.
        this.unitDic.Clear();

        //客户端初始化
        this.ListenEvent();
    }

    public virtual void Dispose()
    {
        // Disposal currently means tearing down the stage: pause, unsubscribe and release the
        // client.
        this.ClearCurrentStage();
    }

    /// <summary>
    /// 清理当前关卡的数据
    /// </summary>
    protected virtual void ClearCurrentStage()
    {
        // Pausing first makes Update return early before the client reference is dropped by
        // UnListenEvent.
        this.isPause = true;

        this.UnListenEvent();
    }

    public U3DZoneUnit GetU3DUnitByID(int ID)
    {
        // Returns null for an ID that is not in the table instead of throwing.
        if (unitDic.ContainsKey(ID))
        {
            return unitDic[ID];
        }

        return null;
    }

    /// <summary>
    /// Pause,leave the fight,will called here 
    /// </summary>
    /// <param name="pause"></param>
    protected void Pause(bool pause)
    {
        // Shared switch read by Update and IsPause; subclasses use it to freeze frame stepping,
        // for example while a duel panel is shown.
        this.isPause = pause;
    }

    protected virtual void ListenEvent()
    {
        // The four handlers added here must match the ones removed in UnListenEvent, or the layer
        // keeps references to this battle.
        if (this.client.IsNotNull())
        {
            this.client.Layer.LayerInit += this.OnLayerInit;
            this.client.Layer.ObjectEnter += this.OnObjectEnter;
            this.client.Layer.ObjectLeave += this.OnObjectLeave;
            this.client.Layer.MessageReceived += this.Layer_MessageReceived;
        }
    }

    protected virtual void UnListenEvent()
    {
        if (this.client.IsNotNull())
        {
            this.client.Layer.LayerInit -= this.OnLayerInit;
            this.client.Layer.ObjectEnter -= this.OnObjectEnter;
            this.client.Layer.ObjectLeave -= this.OnObjectLeave;
            this.client.Layer.MessageReceived -= this.Layer_MessageReceived;

            // Dropping the client here makes Update return early from now on, until InitClient
            // supplies a new one.
            this.client = null;
        }
    }

    protected virtual void OnLayerInit(ZoneLayer layer)
    {
        //curStage.fileName是场景名字
        string resName = layer.Data.FileName;  
        // The layer's data file name is used as the resource name for the pool load. In the
        // callback, a clonable result gets an empty holder object of that name under NextRoot with
        // the pooled background parented to it and stretched by BgStretch. Util.isLoadedAll is
        // called whether or not a background was created.
        ObjectPoolMgr.Instance.LoadObjecPoolData(resName, (error, objectPoolData) =>
        {
            if (objectPoolData.IsCanClone)
            {
                //不添加背景的时候上边的backgroup会报错
                UnityEngine.GameObject backObj = new UnityEngine.GameObject(resName);

                backObj.transform.parent = Util.NextRoot.transform;

                UnityEngine.GameObject bgObj = objectPoolData.ApplyGameObject();

                bgObj.transform.parent = backObj.transform;

                bgObj.AddComponent<BgStretch>();
            }

            Util.isLoadedAll();

        }, ObjectPoolType.ENEMY);
    }

    protected virtual void OnObjectEnter(ZoneLayer layer, ZoneObject obj)
    {
        // Units go to the OnZoneUnitEnter hook. Spells show an effect only when effects are
        // enabled, and items are only logged.
        if (obj is ZoneUnit)
        {
            this.OnZoneUnitEnter(obj as ZoneUnit);
        }
        else if (obj is CommonAI.ZoneClient.ZoneSpell)
        {
            if (Util.BattleMgr.isShowEffect)
            {
                ZoneSpell msg = obj as ZoneSpell;
                SpellEffectMono.show(msg);
            }
        }
        else if (obj is CommonAI.ZoneClient.ZoneItem)
        {
            Debuger.LogError("ZoneItem");
            if (Util.BattleMgr.isShowEffect)
            {
                ZoneItem msg = obj as ZoneItem;
                Debuger.LogError("掉落" + msg.Info.Name);
            }
        }

    }

    protected virtual void OnObjectLeave(ZoneLayer layer, ZoneObject obj)
    {
        // Mirrors OnObjectEnter. A leaving spell raises the spell-unloaded signal by its object ID
        // so its effect can be removed.
        if (obj is ZoneUnit)
        {
            this.OnZoneUnitLeave(obj as ZoneUnit);
        }
        else if (obj is CommonAI.ZoneClient.ZoneSpell)
        {
            if (Util.BattleMgr.isShowEffect)
            {
                SignalSlot.ExcSpellUnloadedEvent(obj.ObjectID);
            }
        }
        else if (obj is CommonAI.ZoneClient.ZoneItem)
        {
            Debuger.LogError("ZoneItem leave");
            if (Util.BattleMgr.isShowEffect)
            {
                ZoneItem msg = obj as ZoneItem;
                Debuger.LogError("掉落" + msg.Info.Name);
            }
        }
    }
    protected virtual void Layer_MessageReceived(ZoneLayer layer, CommonLang.Protocol.IMessage msg)
    {
        // Dispatches by message type. Skill launch and focus events are accepted but do nothing
        // here; effect events play a sound, script commands become floating tips, and the report
        // and validation events go to virtual hooks.
        if (msg is CommonAI.Zone.UnitLaunchSkillEvent)
        {
            //单位发起技能
        }
        else if (msg is CommonAI.Zone.UnitFocuseEvent)
        {
        }
        else if (msg is CommonAI.Zone.AddEffectEvent)
        {
            CommonAI.Zone.AddEffectEvent evt = msg as CommonAI.Zone.AddEffectEvent;

            if (evt.effect != null)
            {
                // Plays the effect's sound only when the event carries an effect.
                MusicMgr.Instance.PlayEffectMusic(evt.effect.SoundName, ObjectPoolType.ENEMY);
            }
        }
        else if (msg is CommonAI.Zone.ScriptCommandEvent)
        {
            CommonAI.Zone.ScriptCommandEvent evt = msg as CommonAI.Zone.ScriptCommandEvent;

            if (Util.BattleMgr.isShowLog)
            {
                UnityEngine.Debug.Log("飘字提示=" + evt.message);
            }

            // The message is split on commas as "case,unitID,value". For example, "2,1005,-120"
            // gives tipsCase 2, unit 1005, type HP and param -120. "1,1005,dodge" gives BUFF_TIPS
            // with the localized text for "dodge". A non-numeric case or ID makes Convert.ToInt32
            // throw, and fewer than two fields throws an index exception.
            string[] value = evt.message.Split(',');
            int tipsCase = Convert.ToInt32(value[0]);//具体应该干什么   1 2 3 4
            int ID = Convert.ToInt32(value[1]); //单位id
            object param = null;

            TipsType type = TipsType.BUFF_TIPS;
            switch (tipsCase)
            {
                case 1:
                    //buff
                    string str = value[2];
                    // Picks the display style from the buff key. A key that is not listed keeps
                    // the BUFF_TIPS default.
                    switch (str)
                    {
                        case "dodge":
                        case "miss":
                        case "immunity":
                        case "lockHP":
                        case "absorb":
                            type = TipsType.BUFF_TIPS;
                            break;
                        case "REDMAGIC_UP":
                        case "REDPHY_UP":
                        case "POWER_UP":
                        case "MAGIC_UP":
                        case "HP_UP":
                        case "COMBAT_UP":
                        case "DEF_UP":
                        case "CRIT_UP":
                        case "ATKSPEED_UP":
                        case "MP_UP":
                        case "MAGIC_DEF_UP":
                        case "ABSORB_UP":
                        case "TIPS_IRONMAIDENDAMAGE":
                            type = TipsType.BUFF_UP;
                            break;
                        case "DAMAGE_DOWN":
                        case "REDMAGIC_DOWN":
                        case "REDPHY_DOWN":
                        case "POWER_DOWN":
                        case "MAGIC_DOWN":
                        case "COMBAT_DONW":
                        case "DEF_DOWN":
                        case "CRIT_DOWN":
                        case "ATKSPEED_DOWN":
                        case "MP_DOWN":
                        case "MAGIC_DEF_DOWN":
                        case "ABSORB_DOWN":
                            type = TipsType.BUFF_DOWN;
                            break;
                        default:
                            break;
                    }

                    // The text is localized from the raw key whichever style was chosen, so
                    // unlisted keys still get a message lookup.
                    param = LangManager.GetMsg(LangMsgType.fight, str);
                    break;
                case 2:
                    //伤害、治疗
                    type = TipsType.HP;
                    param = Convert.ToInt32(value[2]);
                    break;
                case 3:
                    //回魔
                    type = TipsType.MP;
                    param = Convert.ToInt32(value[2]);
                    break;
                case 4:
                    //加速/减速
                    type = TipsType.ANIMATER_SPEED;
                    param = Convert.ToInt32(value[2]);
                    break;
                default:
                    break;
            }

            // Sent for every script command. An unknown case number still fires with BUFF_TIPS and
            // a null param.
            SignalSlot.ExcTipsEvent(ID, type, param);
        }
        else if (msg is XSangoCommon.Plugin.XSGReportFormationEvent)
        {
            // The report and validation events carry no logic here; each is passed to its own
            // virtual hook for subclasses that record or replay battles.
            this.OnReportFormation(msg as XSangoCommon.Plugin.XSGReportFormationEvent);
        }
        else if (msg is XSangoCommon.Plugin.XSGReportSoloEvent)
        {
            this.OnReportSolo(msg as XSangoCommon.Plugin.XSGReportSoloEvent);
        }
        else if (msg is XSangoCommon.Plugin.XSGReportBeginEvent)
        {
            this.OnReportBegin(msg as XSangoCommon.Plugin.XSGReportBeginEvent);
        }
        else if (msg is XSangoCommon.Plugin.XSGReportOverEvent)
        {
            this.OnReportOver(msg as XSangoCommon.Plugin.XSGReportOverEvent);
        }
        else if (msg is XSangoCommon.Plugin.XSGValidateResultEvent)
        {
            this.OnValidateResult(msg as XSangoCommon.Plugin.XSGValidateResultEvent);
        }
        else if (msg is XSangoCommon.Plugin.XSGValidateSoloEvent)
        {
            this.OnValidateSolo(msg as XSangoCommon.Plugin.XSGValidateSoloEvent);
        }
        else if (msg is XSangoCommon.Plugin.XSGAspectRatioEvent)
        {
            this.OnAspectRatio(msg as XSangoCommon.Plugin.XSGAspectRatioEvent);
        }
    }

    /// <summary>
    /// Empty hooks, meant to be overridden; the base class does nothing on unit enter or leave or
    /// on any report event.
    /// </summary>
    protected virtual void OnZoneUnitEnter(ZoneUnit evt)
    {
    }

    protected virtual void OnZoneUnitLeave(ZoneUnit evt)
    {
    }


    protected virtual void OnReportFormation(XSangoCommon.Plugin.XSGReportFormationEvent evt)
    {
    }

    protected virtual void OnReportSolo(XSangoCommon.Plugin.XSGReportSoloEvent evt)
    {
    }

    protected virtual void OnReportBegin(XSangoCommon.Plugin.XSGReportBeginEvent evt)
    {
    }

    protected virtual void OnReportOver(XSangoCommon.Plugin.XSGReportOverEvent evt)
    {
    }

    protected virtual void OnValidateResult(XSangoCommon.Plugin.XSGValidateResultEvent evt)
    { 
    }

    protected virtual void OnValidateSolo(XSangoCommon.Plugin.XSGValidateSoloEvent evt)
    {
    }

    public virtual void OnAspectRatio(XSangoCommon.Plugin.XSGAspectRatioEvent evt)
    {
    }
}
