/*
 * A static event hub for battle notifications: code raises an event through its matching Exc
 * method, and listeners subscribe to the static event. Each Exc method does nothing when no
 * handler is attached. It catches any exception from a handler and logs it with Debug.LogError, so
 * a failing listener never reaches the caller. Because the catch wraps the whole multicast call, a
 * throwing handler stops the handlers after it in the same event from running.
 */
using System;
using UnityEngine;

using CommonAI.ZoneClient;
using CommonUI;


using TalkLineType = CommonAI.TalkLineType;


/// <summary>
/// The events are static, so subscribers stay attached across battles until they unsubscribe
/// themselves.
/// </summary>
public static class SignalSlot
{
    /// <summary>
    /// info参数：删除的SpellID
    /// </summary>
    public static event Action<int> SpellUnloadedEvent;

    /// <summary>
    /// info参数：删除的ZoneUnitID
    /// </summary>
    public static event Action<ZoneUnit> UnitUnloadedEvent;

    /// <summary>
    /// 加载所有Unit完成
    /// 信息参数：无
    /// </summary>
    public static event Action LoadAllUnitFinishEvent;

    /// <summary>
    /// 战场激活
    /// </summary>
    public static event Action BattleStart;

    /// <summary>
    /// 战场 暂停,继续
    /// </summary>
    public static event Action<bool, bool> BattlePauseEvent;

    /// <summary>
    /// 阶段完成
    /// 信息参数：true 我方胜利 false 我方失败
    /// </summary>
    public static event Action BattleStageWinEvent;

    /// <summary>
    /// 胜利或失败事件
    /// 信息参数：true 我方胜利 false 我方失败
    /// </summary>
    public static event Action<bool> BattleGameOverEvent;

    /// <summary>
    /// 我方或敌方击败另一方的某一单位
    /// 信息参数：
    /// killerID 为击杀者 这个值不为0是主公的TemplateId
    /// deadTemplateID 阵亡者TemplateID
    /// force 阵亡者所属武将的战方。0 我方势力 1 敌方势力
    /// ID 我为我方阵亡就是我父ID，敌方则为我方阵亡武将ID；
    ///    敌方阵亡则反过来
    /// </summary>
    public static event Action<int, int, byte, int> KillUnitEvent;

    /// <summary>
    /// 救援某单位（如果TempID==0 则是召唤白起或霍去病）
    /// 信息参数：得到的单位模板ID
    /// </summary>
    public static event Action<int, byte> AddRescueUnitEvent;

    /// <summary>
    /// 单位说话事件
    /// 信息参数：参数1:unitID 参数2：随机输出的TemplateID（heroID）
    /// </summary>
    public static event Action<int, int, TalkLineType, byte> UnitTalkLineEvent;

    /// <summary>
    /// 战场消息提示
    /// 信息参数：目标unitID， 类型（SkillEnd 和 BuffOver)
    /// </summary>
    public static event Action<int, TipsType, object> TipsEvent;

    /// <summary>
    /// 收集掉落道具
    /// 信息参数：掉落道具和掉落金币
    /// </summary>
    public static event Action CollectDropItem;


    /// <summary>
    /// 特性效果开始
    /// </summary>
    public static event Action<int> FeatureStart;

    /// <summary>
    /// 特性效果结束
    /// </summary>
    public static event Action FeatureOver;



    /// <summary>
    /// Passes the removed spell ID unchanged to every SpellUnloadedEvent handler.
    /// </summary>
    public static void ExcSpellUnloadedEvent(int spellID)
    {
        try
        {
            if (SpellUnloadedEvent != null)
            {
                SpellUnloadedEvent(spellID);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Forwards the removed zone unit exactly as given; no check is made on it here.
    /// </summary>
    public static void ExcUnitUnloadedEvent(ZoneUnit zoneUnit)
    {
        try
        {

            if (UnitUnloadedEvent != null)
            {
                UnitUnloadedEvent(zoneUnit);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Takes no data; listeners only learn that loading has finished.
    /// </summary>
    public static void ExcLoadAllUnitFinishEvent()
    {
        try
        {
            if (LoadAllUnitFinishEvent != null)
            {
                LoadAllUnitFinishEvent();
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Raised with no arguments; listeners read any battle state they need themselves.
    /// </summary>
    public static void ExcBattleStart()
    {
        try
        {
            if (BattleStart != null)
            {
                BattleStart();
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// isPauseFrame defaults to false. NorthBattle passes true for both its pause and its resume so
    /// that the pair matches.
    /// </summary>
    public static void ExcBattlePauseEvent(bool isPause, bool isPauseFrame = false)
    {
        try
        {
            if (BattlePauseEvent != null)
            {
                BattlePauseEvent(isPause, isPauseFrame);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    public static void ExcBattleStageWinEvent()
    {
        try
        {
            if (BattleStageWinEvent != null)
            {
                BattleStageWinEvent();
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Forwards the win flag exactly as received.
    /// </summary>
    public static void ExcBattleGameOverEvent(bool isWin)
    {
        try
        {
            if (BattleGameOverEvent != null)
            {
                BattleGameOverEvent(isWin);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Forwards all four values unchanged and in declaration order; the force byte is not checked
    /// against 0 or 1 here.
    /// </summary>
    public static void ExcKillUnitEvent(int killerID, int deadTemplateID, byte force, int ID)
    {
        try
        {
            if (KillUnitEvent != null)
            {
                KillUnitEvent(killerID, deadTemplateID, force, ID);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// A template ID of 0 is forwarded like any other value; listeners decide what it means.
    /// </summary>
    public static void ExcAddRescueUnitEvent(int rescueTemplateID, byte force)
    {
        try
        {
            if (AddRescueUnitEvent != null)
            {
                AddRescueUnitEvent(rescueTemplateID, force);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// The first argument becomes the unit ID seen by listeners, and monsterID the template ID.
    /// </summary>
    public static void ExcUnitTalkLineEvent(int TemID, int monsterID, TalkLineType type, byte force)
    {
        try
        {
            if (UnitTalkLineEvent != null)
            {
                UnitTalkLineEvent(TemID, monsterID, type, force);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// content is an untyped object, so each listener has to cast it according to type.
    /// </summary>
    public static void ExcTipsEvent(int unitID, TipsType type, object content)
    {
        try
        {
            if (TipsEvent != null)
            {
                TipsEvent(unitID, type, content);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Carries no data; listeners fetch the drop items and gold themselves.
    /// </summary>
    public static void ExcCollectDropItem()
    {
        try
        {
            if (CollectDropItem != null)
            {
                CollectDropItem();
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Passes the feature ID to listeners when a feature effect begins.
    /// </summary>
    public static void ExcFeatureStart(int ID)
    {
        try
        {
            if (FeatureStart != null)
            {
                FeatureStart(ID);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// Has no ID argument, unlike FeatureStart, so listeners must know themselves which feature
    /// ended.
    /// </summary>
    public static void ExcFeatureOver()
    {
        try
        {
            if (FeatureOver != null)
            {
                FeatureOver();
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }
}
