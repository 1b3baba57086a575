/*
 * Tracks red-dot badges per menu type and shows or hides the UI object registered for each type. A
 * change is applied at once only while the main menu screen is current. Otherwise it waits in a
 * queue until UpdateStateInMainState replays it. UpdateStates maps each server note to a type and
 * sets activity flags in GameDataManager. It then turns the dot on and records whether opening
 * that UI should clear it. States are kept even for types with no registered object.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using CommonUI.Layout;
using MFUI;
using com.GardeVan.Protocol;
using CommonUI.UI;
using CommonUI.Node;

/// <summary>
/// 红点管理器
/// </summary>
public class RedDotManager {
    //单例
    public static readonly RedDotManager Instance = new RedDotManager();

    /// <summary>
    ///  挂载了红点的节点信息
    /// </summary>
    private Dictionary<int, object> mNodes;

    // 红点类型常量
    public const int TYPE_PILLAGE = 1;  //  掠夺
    public const int TYPE_FORMATION = 2; // 布阵(保留）
    public const int TYPE_HERO = 3; // 武将(保留)
    public const int TYPE_EQUIP = 4; // 装备（保留）
    public const int TYPE_BAG = 5; // 背包（保留）
    public const int TYPE_MISSION = 6; // 任务
    public const int TYPE_ACTIVITY = 7; // 活动
    public const int TYPE_RECRUIT = 8;    // 招募
    public const int TYPE_MAIL = 9;// 邮件
    public const int TYPE_PVP_OVO = 10;    // pvp1v1
    public const int TYPE_PVP_MVM = 11;    // pvp3v3
    public const int TYPE_SIGN = 12;   // 签到
    public const int TYPE_FRIEND = 13;    // 好友
    public const int TYPE_EVENTS = 14;    // 活动
    public const int TYPE_MALL = 15;    // 商城
    public const int TYPE_FACTION = 16;    // 军团
    public const int TYPE_MONTH_BATTLE = 17;    // 天梯
    public const int TYPE_ACTIVITY_VIP = 18;    // 天使活动
    public const int TYPE_ACTIVITY_ADMIRE = 19;    // 仰慕活动
    public const int TYPE_ACTIVITY_CHARGE = 20;    // 累计充值
    public const int TYPE_ACTIVITY_CONSUME = 21;    // 累计消费
    public const int TYPE_ACTIVITY_COLLECTHEROSOUL = 22;    // 召回活动
    /// <summary>
    /// Combined activity entry; updateActivity returns it when any of its seven activity flags is
    /// set.
    /// </summary>
    public const int TYPE_ACTIVITY_ALL = 23;    // 仰慕活动、天使活动、累计充值、累计消费活动、召回全部
    public const int TYPE_TIME_PVE = 24; //限时武将活动
    public const int TYPE_ACTIVITY_INVITE = 25; //邀请有礼活动
    public const int TYPE_XUNBAO = 26;//寻宝



    /// <summary>
    /// 红点当UI被打开时是否清理自身
    /// </summary>
    private Dictionary<int, bool> mClearStateWhenOpens;

    /// <summary>
    /// 红点状态队列，服务器发回红点状态，会刷新进来，当主界面没打开时，不会马上刷新，而是先记录在队列中
    /// 主界面打开时，再把队列中的记录一次性刷新之后拿到界面上显示
    /// </summary>
    private Dictionary<int, bool> mStateQueue;

    /// <summary>
    /// 红点状态信息
    /// </summary>
    private Dictionary<int, bool> mStates;

    private RedDotManager() {
        mNodes = new Dictionary<int, object>();
        mClearStateWhenOpens = new Dictionary<int, bool>();
        mStateQueue = new Dictionary<int, bool>();
        // 分开存储，避免主界面每打开一次都会循环
        mStates = new Dictionary<int, bool>();
    }


    /// <summary>
    /// 注册一个挂载红点的节点控件，与某个红点类型绑定
    /// </summary>
    /// <param name="menu"></param>
    /// <param name="node"></param>
    public void RegisteRedDot(int menu, System.Object node) {
        // Registering again for a type replaces the earlier object; only DisplayNode and
        // GameObject objects are acted on when states are applied.
        mNodes[menu] = node;
    }

    /// <summary>
    /// 刷新某个红点菜单打开时的状态
    /// </summary>
    /// <param name="menu"></param>
    public void UpdateStateWhenUIOpen(int menu) {
        // A dot is cleared only when the server marked it clearWhenOpen. The flag is then dropped
        // whatever its value, so later opens leave the dot alone until another server note sets it
        // again.
        if(IsClearWhenOpen(menu)) {
            UpdateState(menu, false);
        }
        if(mClearStateWhenOpens.ContainsKey(menu)) {
            mClearStateWhenOpens.Remove(menu);
        }
    }

    /// <summary>
    /// 刷新红点UI，主界面更新的所有红点状态
    /// </summary>
    public void UpdateStateInMainState() {
        // Re-applies every stored state to the registered objects first, then applies the queued
        // states, so a queued value overrides the stored one and is merged into mStates.
        foreach(int each in mStates.Keys) {
            UpdateStateNow(each, mStates[each]);
        }

        foreach(int each in mStateQueue.Keys) {
            UpdateStateNow(each, mStateQueue[each]);
            mStates[each] = mStateQueue[each];
        }

        // With the queue empty, IsOpen falls back to mStates.
        mStateQueue.Clear();
    }

    /// <summary>
    /// 更新某个节点红点状态，若当前在主界面，则实时刷新，否则把这个状态缓存起来，在UpdateStateInMainState中去实时刷新
    /// </summary>
    /// <param name="menu"></param>
    /// <param name="open"></param>
    public void UpdateState(int menu, bool open) {
        // Only the exact state name StateMainMenu counts as the main screen; any other current
        // state queues the change instead.
        if(ScreenViewMgr.Instance.currentState == "StateMainMenu") {

            // A stale queued value is dropped so a later UpdateStateInMainState cannot overwrite
            // this immediate one.
            if(mStateQueue.ContainsKey(menu)) {
                mStateQueue.Remove(menu);
            }

            UpdateStateNow(menu, open);
            mStates[menu] = open;
        } else {
            UpdateStateDelay(menu, open);
        }
    }

    /// <summary>
    /// 某个菜单的红点是否已经显示
    /// </summary>
    /// <param name="menu"></param>
    /// <returns></returns>
    public bool IsOpen(int menu) {
        // A queued value is newer than the stored one, so it is checked first; types in neither
        // map read as off.
        if(mStateQueue.ContainsKey(menu)) {
            return mStateQueue[menu];
        } else if(mStates.ContainsKey(menu)) {
            return mStates[menu];
        }

        return false;
    }

    /// <summary>
    /// 根据服务器发送过来的红点信息，显示大菜单上的红点
    /// </summary>
    /// <param name="nodes"></param>
    public void UpdateStates(MajorUIRedPointNote[] nodes) {
        // Null or empty input changes nothing.
        if(nodes == null || nodes.Length == 0) {
            return;
        }

        foreach(var node in nodes) {
            Debug.Log("Call from server menu:" + node.menu + ";the clearopen is " + node.clearWhenOpen);

            // Stays 0 for menus with no dot type, which skips the UpdateState at the end of the
            // loop.
            int menu = 0;
            switch(node.menu) {
                //掠夺
                case MajorMenu.ItemChipMenu:
                    menu = TYPE_PILLAGE;
                    break;
                //邮件
                case MajorMenu.MailMenu:
                    menu = TYPE_MAIL;
                    break;
                //任务
                case MajorMenu.TaskMenu:
                    menu = TYPE_MISSION;
                    break;
                //招募
                case MajorMenu.HeroCardMarketMenu:
                    menu = TYPE_RECRUIT;
                    break;
                //签到
                case MajorMenu.SignMenu:
                    menu = TYPE_SIGN;
                    break;
                //1v1
                case MajorMenu.ArenaRankMenu:
                    menu = TYPE_PVP_OVO;
                    break;
                //好友
                case MajorMenu.SnsMenu:
                    menu = TYPE_FRIEND;
                    break;
                //活动
                case MajorMenu.Activity:
                    // Each activity case sets its GameDataManager flag first, and that flag is one
                    // of the seven read by updateActivity, so these cases always map to
                    // TYPE_ACTIVITY_ALL.
                    GameDataManager.Instance.canDoUpgradeAward = true;
                    menu = updateActivity();
                    break;
                //商城
                case MajorMenu.ShopMenu:
                    menu = TYPE_MALL;
                    break;
                //军团
                case MajorMenu.FactionReqMenu:
                    GameDataManager.Instance.hasFactionApply = true;
                    menu = TYPE_FACTION;
                    // On the guild screen the faction dot is shown directly, without passing
                    // through the queue or mStates.
                    if(ScreenViewMgr.Instance.currentState == "StateGuild") {
                        UpdateStateNow(TYPE_FACTION, GameDataManager.Instance.hasFactionApply);
                    }
                    break;
                //天梯
                case MajorMenu.LadderMenu:
                    menu = TYPE_MONTH_BATTLE;
                    // This Lua call runs for every ladder note, whatever screen is current.
                    LuaSupport.CallLuaClassStaticMethod("script.State.StateMonthBattle.MonthBattleMainUI", "HasGiftOrReport");
                    break;
                //天使
                case MajorMenu.AnswerMenu:
                    GameDataManager.Instance.canDoActivityVIP = true;
                    menu = updateActivity();
                    break;
                //仰慕
                case MajorMenu.HeroAdmireMenu:
                    GameDataManager.Instance.canDoActivityAdmire = true;
                    menu = updateActivity();
                    break;
                //累计充值
                case MajorMenu.SumChargeMenu:
                    GameDataManager.Instance.canDoActivityCharge = true;
                    menu = updateActivity();
                    break;
                //累计消费
                case MajorMenu.SumConsumeMenu:
                    GameDataManager.Instance.canDoActivityConsume = true;
                    menu = updateActivity();
                    break;
                case MajorMenu.InviteFriendMenu:
                    GameDataManager.Instance.canDoActivityInvite = true;
                    menu = updateActivity();
                    break;
                //召回
                case MajorMenu.CollectHeroSoulMenu:
                    GameDataManager.Instance.canDoActivityRecall = true;
                    menu = updateActivity();
                    break;
                case MajorMenu.TimeBattleMenu:
                    menu = TYPE_TIME_PVE;
                    break;
                // These four cases only set flags that updateActivity does not read, and menu
                // stays 0, so no dot state is recorded for them.
                case MajorMenu.BigDayChargeMenu:
                    GameDataManager.Instance.canDoActivityBigDayCharge = true;
                    break;
                case MajorMenu.BigDayConsumeMenu:
                    GameDataManager.Instance.canDoActivityBigDayConsume = true;
                    break;
                case MajorMenu.BigSumChargeMenu:
                    GameDataManager.Instance.canDoActivityBigCharge = true;
                    break;
                case MajorMenu.BigSumConsumeMenu:
                    GameDataManager.Instance.canDoActivityBigConsume = true;
                    break;
                //寻宝
                default:
                    {
                        // Of the unmapped menus only value 46 sets a flag; every other value is
                        // ignored.
                        if (node.menu == (MajorMenu)46)
                        {
                            GameDataManager.Instance.canDoActivityOpen = true;
                        }
                    }
                    break;
            }

            // On the events screen the individual activity dots are pushed straight from the flags
            // after each note, bypassing the queue and mStates.
            if(ScreenViewMgr.Instance.currentState == "StateEvents") {
                //活动
                UpdateStateNow(TYPE_EVENTS, GameDataManager.Instance.canDoUpgradeAward);
                UpdateStateNow(TYPE_ACTIVITY_VIP, GameDataManager.Instance.canDoActivityVIP);
                UpdateStateNow(TYPE_ACTIVITY_ADMIRE, GameDataManager.Instance.canDoActivityAdmire);
                UpdateStateNow(TYPE_ACTIVITY_CHARGE, GameDataManager.Instance.canDoActivityCharge);
                UpdateStateNow(TYPE_ACTIVITY_CONSUME, GameDataManager.Instance.canDoActivityConsume);
                UpdateStateNow(TYPE_ACTIVITY_COLLECTHEROSOUL, GameDataManager.Instance.canDoActivityRecall);
                UpdateStateNow(TYPE_ACTIVITY_INVITE, GameDataManager.Instance.canDoActivityInvite);
            }

            // Server notes only turn a dot on; dots go off through UpdateStateWhenUIOpen or a
            // direct UpdateState with false.
            if(menu > 0) {
                UpdateState(menu, true);
                // The clear flag is stored after the state, so it takes effect on the next
                // UpdateStateWhenUIOpen for this type.
                mClearStateWhenOpens[menu] = node.clearWhenOpen;
            }
        }
    }

    /// <summary>
    /// 设置红点的清理类型
    /// </summary>
    /// <param name="menuInt"></param>
    /// <param name="clearWhenOpen"></param>
    public void UpdateClearWhenOpen(int menuInt, bool clearWhenOpen) {
        // Only types that already have a flag from a server note are changed; other types are
        // ignored.
        if(mClearStateWhenOpens.ContainsKey(menuInt)) {
            mClearStateWhenOpens[menuInt] = clearWhenOpen;
        }
    }

    /// <summary>
    /// Returns TYPE_ACTIVITY_ALL when any of the seven activity flags is set, otherwise 0, which
    /// callers treat as no dot.
    /// </summary>
    public int updateActivity() {
        int menu = 0;
        if(GameDataManager.Instance.canDoUpgradeAward ||
            GameDataManager.Instance.canDoActivityVIP ||
            GameDataManager.Instance.canDoActivityAdmire ||
            GameDataManager.Instance.canDoActivityCharge ||
            GameDataManager.Instance.canDoActivityConsume ||
            GameDataManager.Instance.canDoActivityRecall ||
            GameDataManager.Instance.canDoActivityInvite) {
            menu = TYPE_ACTIVITY_ALL;
        }
        return menu;
    }

    /// <summary>
    /// 检测该菜单是否打开了
    /// </summary>
    /// <param name="menu"></param>
    /// <returns></returns>
    public bool isMenuOpen(int menu) {
        // Unlike IsOpen, this reads only applied states and ignores queued ones; a missing type
        // leaves the out value false.
        bool isOpen = false;
        mStates.TryGetValue(menu, out isOpen);
        return isOpen;
    }

    #region Function

    private bool IsClearWhenOpen(int menu) {
        if(mClearStateWhenOpens.ContainsKey(menu)) {
            return mClearStateWhenOpens[menu];
        } else {
            // 默认累积显示
            return false;
        }
    }

    private void UpdateStateDelay(int menu, bool open) {
        if(mStateQueue.ContainsKey(menu)) {
            mStateQueue.Remove(menu);
        }

        // Only the latest queued value per type is kept.
        mStateQueue[menu] = open;
    }

    private void UpdateStateNow(int menu, bool open) {
        // An unregistered type is logged and nothing is shown, but its state is still kept by the
        // callers, so it appears once the object is registered and UpdateStateInMainState runs.
        if(!mNodes.ContainsKey(menu)) {
            Debug.Log("The menu of " + menu + " is not registed");
            return;
        }
        
        object node = mNodes[menu];

        if(node == null) {
            return;
        }

        // A DisplayNode is toggled through Visible and a GameObject through SetActive; objects of
        // any other type are left unchanged.
        if(node is DisplayNode) {
            ((DisplayNode)node).Visible = open;
        } else if(node is GameObject) {
            GameObject gameObjectUI = (GameObject) node;
            if (gameObjectUI != null) {
                gameObjectUI.SetActive(open);
            }
        }
    }

    /// <summary>
    /// Also drops all registrations, so every later update logs as unregistered until objects are
    /// registered again.
    /// </summary>
    public void Clear() {
        mStateQueue.Clear();
        mStates.Clear();
        mClearStateWhenOpens.Clear();

        mNodes.Clear();
    }

    #endregion
}
