

/*
 * Runs one fighter in a one-on-one duel as a state machine driven from FixedUpdate. In STATE_ATT
 * it asks the player for an attack action. In STATE_DOING it plays that action (position,
 * animation, sound, effects, UI) and hands it to the shared duel controller. In STATE_WAITING it
 * counts time until the action's duration has passed, then returns to STATE_STAND_BY and passes
 * the finished action back to the controller. Opponent actions arrive through DoAction, which
 * either generates a defensive reply or, while this unit is busy, applies big-skill damage in
 * place. Recording writes escape results and mid-action hurts to the report, and playback reads
 * them back.
 */
using UnityEngine;
using CommonAI;
using System;


public class OneVsOneUnit : MonoBehaviour
{
    /// <summary>
    /// 宝物探索缴费逃跑
    /// </summary>
    private bool alreadyCheckEscape = false;
    
    public bool AlreadyCheckEscape
    {
        get { return alreadyCheckEscape; }
        set { alreadyCheckEscape = value; }
    }
    /// <summary>
    /// The action currently being played. It is replaced in STATE_ATT, in DoAction and by the death
    /// handling. DoAni, DoEffect, DoUiFresh, GetRemainTime and the asset and Invoke callbacks read
    /// this field, not a parameter, so it must be set whenever state is DOING or WAITING.
    /// </summary>
    private ActionStruct action;


    /// <summary>
    /// Seconds elapsed in the current action's STATE_WAITING phase. It is reset to 0 when waiting
    /// starts and again when the action finishes.
    /// </summary>
    private float waitTime;
    private COMBAT_STATE state;
    /// <summary>
    /// Created in Start, so it stays null until the component has first been enabled. This is why
    /// InitState and OverState check it.
    /// </summary>
    private OneVsOneNamePanel namePanel;
    private PlayerStruct player;
    /// <summary>
    /// Makes the escape roll happen at most once per round. The opponent's unit may also set it
    /// through SetHasCalRunEscape when it resolves the roll. InitState clears it.
    /// </summary>
    bool hasCalRunEscape = false;
    /// <summary>
    /// Makes DoSecKill fire at most once per round. InitState clears it.
    /// </summary>
    public bool hasCalSec = false;
    /// <summary>
    /// Projectile object for shot actions. onBundleLoadBackRhand builds it only while it is null,
    /// and arrowFly reuses it.
    /// </summary>
    private GameObject arrow;
    
    public PlayerStruct Player
    {
        get
        {
            return player;
        }
    }
    #region 位置相关
    private Vector3 faceRightEulerAngles = new Vector3(0, 0, 0);
    /// <summary>
    /// The right-side hero is turned 180 degrees around Y so it faces the left-side hero.
    /// </summary>
    private Vector3 faceLeftEulerAngles = new Vector3(0, 180, 0);
    /// <summary>
    /// The start marks mirror each other across z = 0: left at z = -13, right at z = 13. The show
    /// marks below do the same at z = -8 and z = 8.
    /// </summary>
    Vector3 initLeftPos = new Vector3(-9, 0, -13);
    Vector3 initRightPos = new Vector3(-9, 0, 13);
    Vector3 initShowLeftPos = new Vector3(-9f, 0, -8);
    Vector3 initShowRightPos = new Vector3(-9f, 0, 8);

    /// <summary>
    /// The two battle marks differ only in x (185 against 183). InitBattleState gives both sides
    /// the same rotation and mirrors the left hero with a negative X scale instead.
    /// </summary>
    private Vector3 leftBattlePos = new Vector3(185f, 0, 83f);
    private Vector3 rightBattlePos = new Vector3(183f, 0, 83f);

    /// <summary>
    /// Target marks for a sprint that is interrupted by a sneak shot. arrowFly also aims at these,
    /// offset 1.5 along z.
    /// </summary>
    private Vector3 leftBeSneakedPos = new Vector3(-9, 0, -6.5f);
    private Vector3 rightBeSneakedPos = new Vector3(-9, 0, 6.5f);

    /// <summary>
    /// Height used for both the arrow's start point and its flight target.
    /// </summary>
    private float yV = 1f;

    /// <summary>
    /// A normal sprint ends at z = -1 and z = 1, so the heroes meet near the centre. A seckill
    /// sprint starts both sides at z = 0 and ends crossed over: left at z = 2, right at z = -2.
    /// </summary>
    Vector3 leftSprintPos = new Vector3(-9, 0, -1);
    Vector3 rightSprintPos = new Vector3(-9, 0, 1);
    Vector3 leftSeckillPos = new Vector3(-9, 0, 2);
    Vector3 rightSeckillPos = new Vector3(-9, 0, -2);
    Vector3 leftSeckillSprintPos = new Vector3(-9, 0, 0);
    Vector3 rightSeckillSprintPos = new Vector3(-9, 0, 0);
    #endregion
    /// <summary>
    /// Renames the GameObject to "Pos_HeroId_Name" and puts the hero on its start mark. It then
    /// disables the component so FixedUpdate does not run until InitState enables it. This call
    /// must come before any other method, since they all read player.
    /// </summary>
    public void Init(PlayerStruct player)
    {
        this.name = string.Format("{0}_{1}_{2}", player.Pos,player.Info.HeroId, player.Info.Name);
        this.player = player;
        InitSprintPos();
        state = COMBAT_STATE.STATE_STAND_BY;
        this.enabled = false;
        alreadyCheckEscape = false;
    }
    /// <summary>
    /// 每一局都要重新初始化信息
    /// </summary>
    public void InitState()
    {
        // InitState re-arms the unit for a new round. CancelInvoke drops any pending HideTail,
        // delayShowHurtNum or arrowFly from the previous round so they cannot run against the new
        // round's action.
        InitSprintPos();
        state = COMBAT_STATE.STATE_STAND_BY;
        if (namePanel != null)
        {
            namePanel.gameObject.SetActive(true);
        }
        this.enabled = true;
        hasCalRunEscape = false;
        hasCalSec = false;
        CancelInvoke();
        alreadyCheckEscape = false;
        hasCalRunEscape = false;

        // Undoes the -1 X scale that InitBattleState applies to the left hero.
        if (player.Pos == POS_TYPE.POS_LEFT)
        {
            player.heroObj.transform.localScale = new Vector3(1, player.heroObj.transform.localScale.y, player.heroObj.transform.localScale.z);
        }
        // Removes the iTween component on this unit's own GameObject. This stops a value tween
        // started by onSoloBundleLoadBack in an earlier round before its completion callback can
        // apply a buff.
        Destroy(GetComponent("iTween"));
    }
    public void OverState()
    {
        // Stops FixedUpdate, hides the name panel and cancels pending Invoke calls. The current
        // action and state are left as they are.
        this.enabled = false;
        if (namePanel != null)
        {
            namePanel.gameObject.SetActive(false);
        }
        CancelInvoke();
    }
    /// <summary>
    /// Puts the hero on its side's start mark and turns it toward the opponent. A Pos that is
    /// neither left nor right leaves the transform untouched. SelfStateInit and SelfStateRest also
    /// call this to reset the hero around sprints and show actions.
    /// </summary>
    public void InitSprintPos()
    {
        if (player.Pos == POS_TYPE.POS_LEFT)
        {
            player.heroObj.transform.position = initLeftPos;
            player.heroObj.transform.eulerAngles = faceRightEulerAngles;
        }
        else if (player.Pos == POS_TYPE.POS_RIGHT)
        {
            player.heroObj.transform.position = initRightPos;
            player.heroObj.transform.eulerAngles = faceLeftEulerAngles;
        }
    }
    /// <summary>
    /// Places the hero on its battle mark. Both sides use the same rotation, and the left hero is
    /// mirrored through a -1 X scale. InitState resets that scale to 1 later.
    /// </summary>
    public void InitBattleState()
    {
        if (player.Pos == POS_TYPE.POS_LEFT)
        {
            player.heroObj.transform.position = leftBattlePos;
            player.heroObj.transform.eulerAngles = faceRightEulerAngles;
            player.heroObj.transform.localScale = new Vector3(-1, player.heroObj.transform.localScale.y, player.heroObj.transform.localScale.z);
            player.Ani.Ani.Play(SoloUtil.ACTION_NAMES_STRING[12]);
        }
        else if (player.Pos == POS_TYPE.POS_RIGHT)
        {
            player.heroObj.transform.position = rightBattlePos;
            player.heroObj.transform.eulerAngles = faceRightEulerAngles;
            player.Ani.Ani.Play(SoloUtil.ACTION_NAMES_STRING[12]);
        }
    }

    /// <summary>
    ///  得到当前动作时间
    /// </summary>
    public float GetCurTime()
    {
        return waitTime;
    }
    /// <summary>
    /// 得到剩余动作时间
    /// </summary>
    public float GetRemainTime()
    {
        // Time left in the current action. For example, actionTime 3 with waitTime 1.7 gives 1.3,
        // which is below the 1.4 threshold FixedUpdate uses to start a seckill. arrowFly uses this
        // value as the arrow's flight time.
        return action.actionTime - waitTime;
    }

    /// <summary>
    /// 改变状态 状态简介
    /// 第一阶段 生成自己和对方动作
    /// 第二阶段 播放动作 、 伤害计算，等待动作结束，生成下一时刻动作
    /// </summary>
    /// <param name="state"></param>
    public void ChangeState(COMBAT_STATE state)
    {
        Debuger.LogWarning(this.player.Info.Name + "state == " + state + "......" + this.player.Info.getIdentity());
        // Setting the state from outside also forces Time.timeScale back to 1, ending any slow
        // motion that a slow action started. The escape branch in FixedUpdate calls this on the
        // opponent with STATE_ATT.
        this.state = state;
        if (Time.timeScale != 1)
        {
            Time.timeScale = 1;
        }
    }

    #region 编辑器相关
    void Start()
    {
        // Unity calls Start only once the component is first enabled. Init disables it, so the
        // panel is created only after the first InitState. That first InitState therefore still
        // sees namePanel as null.
        namePanel = OneVsOneNamePanel.Show();
        namePanel.Setup(this);
    }

    void OnDestroy()
    {
        // The name panel lives apart from this object, so it is destroyed here together with the
        // unit.
        if (namePanel != null)
        {
            Destroy(namePanel.gameObject);
        }

        player = null;
        action = null;
    }
    #endregion
    public bool HasCalRunEscape() { return hasCalRunEscape; }
    public void SetHasCalRunEscape(bool hascal) { hasCalRunEscape = hascal; }
    public bool HasCalSec { get { return hasCalSec; } }
    /// <summary>
    /// Runs one step of the state machine per physics tick. STATE_STAND_BY does nothing here; the
    /// unit leaves it only through DoAction or ChangeState.
    /// </summary>
    public void FixedUpdate()
    {
        // While the battle is paused, the hero's animation is paused and the tick returns before
        // any state work, so waitTime does not advance.
        if (Util.OneVsOneLocal.battlePause == true)
        {
            player.Ani.DoPause();
            return;
        }
        player.checkShowBigSkillGuide();
        if (state == COMBAT_STATE.STATE_ATT)
        {
            // If GenAttActionStruct returns null, the state stays STATE_ATT and the request is
            // retried on the next tick.
            action = null;

            action = player.GenAttActionStruct();
            if (action != null)
            {
                state = COMBAT_STATE.STATE_DOING;
            }
            else
            {
                Debuger.LogWarning("player.GenAttActionStruct() == null");
            }
        }
        else if (state == COMBAT_STATE.STATE_DOING)
        {
            if (action.slowAction)
            {
                // Slow actions run at half speed. The finish branch below or ChangeState sets the
                // speed back to 1.
                Time.timeScale = 0.5f;
            }
            // The order matters. SelfStateInit starts the position tweens with the full actionTime
            // and may then cut actionTime to 2/3 for a killing blow. DoUiFresh then schedules its
            // delayed hurt number from the shortened value. For example, 3 s becomes 2 s, and the
            // hurt number appears after about 1.33 s.
            SelfStateInit();
            DoAni();
            DoEffect();
            DoUiFresh();
            Util.OneVsOneLocal.SceneDoAction(action);
            waitTime = 0;
            state = COMBAT_STATE.STATE_WAITING;
            
            //大军师自动替队友放大招
            if (!Util.OneVsOneLocal.RecordingRec && Util.OneVsOneLocal.PlayingRec  && Util.BattleMgr.clientBattle is BattleReportReplay)
            {
                // Only during playback of a recorded report, not while recording. When the AI
                // side's unit starts a defensive or dodge action, no action insertion is pending
                // (addActionIndex is -1) and the opponent's anger is full, the controller fires
                // the big skill automatically and the big-skill button effect is hidden.
                if (SoloUtil.isDefAction(action.Type) || action.Type == ACTION_TYPE.ACTION_P_DODGE)
                {
                    if (player.Pos == Util.OneVsOneLocal.AiPos && Util.OneVsOneLocal.SoloReport.addActionIndex == -1 && Util.OneVsOneLocal.GetOppPlayer(player.Pos).Info.isSpFull)
                    {
                        Util.OneVsOneLocal.DoBigSkill();
                        if (Util.OneVsOneLocal.Ui.btnEffectBig != null)
                        {
                            Util.OneVsOneLocal.Ui.btnEffectBig.SetActive(false);
                        }
                    }
                }
            }
            
        }
        else if (state == COMBAT_STATE.STATE_WAITING)
        {
            // In playback, once the report's skip time is reached during this side's show action,
            // the skip is played and the tick returns without advancing waitTime. The check
            // therefore repeats on every tick while the condition holds.
            if (Util.OneVsOneLocal.PlayingRec && player.Pos == Util.OneVsOneLocal.SoloReport.skip_defy_talk_pos && SoloUtil.isShowAction(action.Type) && Util.OneVsOneLocal.SoloReport.skip_time <= waitTime)
            {
                Util.OneVsOneLocal.Ui.PlaySkipDefy();
                return;
            }
            
            // Half a second into an escape action, the escape result is settled once. Live play
            // asks the opponent's Info whether the escape succeeds and marks the opponent's unit
            // as done. Playback takes the recorded result instead, so the replay matches the
            // original fight.
            if (action != null && action.Type == ACTION_TYPE.ACTION_ESCAPE && waitTime >= 0.5f && hasCalRunEscape == false)
            {
                hasCalRunEscape = true;
                
                bool RunEscape = false;
                if (Util.OneVsOneLocal.PlayingRec)
                {
                    RunEscape = Util.OneVsOneLocal.SoloReport.runEscape;
                }
                else
                {
                    RunEscape = Util.OneVsOneLocal.GetOppPlayer(player.Pos).Info.handleEscape(this.player.Info, 0);
                    Util.OneVsOneLocal.GetOppPlayer(player.Pos).HeroUnit.SetHasCalRunEscape(true);
                }
                
                if (RunEscape)
                {
                    // On a successful escape, the opponent is put into STATE_ATT so its next tick
                    // generates its response. Its pState is set from the escape type. In playback,
                    // the type computed by handleKillEscape is overwritten with the recorded one.
                    Util.OneVsOneLocal.runEscape = true;
                    ACTION_TYPE runtype = player.Info.handleKillEscape(Util.OneVsOneLocal.GetOppPlayer(player.Pos).Info);
                    if (Util.OneVsOneLocal.PlayingRec)
                    {
                        runtype = Util.OneVsOneLocal.SoloReport.runType;
                    }
                    Util.OneVsOneLocal.GetOppPlayer(player.Pos).HeroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
                    
                    if (runtype == ACTION_TYPE.ACTION_SHOT_ESCAPE)
                    {
                        Util.OneVsOneLocal.GetOppPlayer(player.Pos).pState = PLAYER_STATE.STATE_SHOT_ESCAPE;
                    }
                    else if (runtype == ACTION_TYPE.ACTION_RUNKILL_ESCAPE)
                    {
                        Util.OneVsOneLocal.GetOppPlayer(player.Pos).pState = PLAYER_STATE.STATE_RUNKILL_ESCAPE;
                    }
                    if (Util.OneVsOneLocal.RecordingRec)
                    {
                        Util.OneVsOneLocal.SoloReport.runType = runtype;
                    }
                }

                // The roll is recorded whether it succeeded or failed, so playback can reproduce
                // both outcomes.
                if (Util.OneVsOneLocal.RecordingRec)
                {
                    Util.OneVsOneLocal.SoloReport.runEscape = RunEscape;
                }
                
            }
            // Inside FixedUpdate, Time.deltaTime is the fixed step in game time. At a timeScale of
            // 0.5, an action therefore takes twice as long in real time.
            waitTime += Time.deltaTime;
            // When the action has run its full time, timing and pose are restored, the UI and
            // scene are told it ended, and the unit returns to stand-by. A winning unit also ends
            // the combat. The action then goes to the controller's DoAction, and the return skips
            // the sprint check below.
            if (waitTime >= action.actionTime)
            {
                if (action.slowAction && Time.timeScale != 1)
                {
                    Time.timeScale = 1;
                }
                SelfStateRest();
                DoUiFreshOver();
                Util.OneVsOneLocal.SceneDoActionOver(action);
                waitTime = 0;
                state = COMBAT_STATE.STATE_STAND_BY;
                if (player.pState == PLAYER_STATE.STATE_WIN || player.pState == PLAYER_STATE.STATE_WIN_LOOK_ESCAPE)
                {
                    if (Util.OneVsOneLocal.PlayingRec)
                    {
                        // Playback passes the report's skip_battle flag, and live play always
                        // passes false.
                        Util.OneVsOneLocal.CombatOver(Util.OneVsOneLocal.SoloReport.skip_battle);
                    }
                    else
                    {
                        Util.OneVsOneLocal.CombatOver(false);
                    }
                }
                Util.OneVsOneLocal.DoAction(action);
                return;
            }

            // Only the unit at the local player's position starts the seckill check, once per
            // round, when 1.4 s or less of a sprint remain. With actionTime 2.0, it fires on the
            // first tick after waitTime reaches 0.6.
            if (action != null && action.Type == ACTION_TYPE.ACTION_SPRINT && player.Pos == Util.OneVsOneLocal.PlayerPos && GetRemainTime() <= 1.4f && !hasCalSec)
            {
                Util.OneVsOneLocal.DoSecKill(false);
                hasCalSec = true;
            }

        }
    }
    /// <summary>
    /// 所有解释动作时，子体调用该方法
    /// </summary>
    public void DoAction(ActionStruct action)
    {
        // A sneak shot always interrupts this unit, so it is answered with a defensive action
        // below whatever it was doing.
        if (action.Type == ACTION_TYPE.ACTION_SNEAK_SHOT)
        {
            state = COMBAT_STATE.STATE_STAND_BY;
        }
        
        //自身状态被改变
        if (SoloUtil.isPAttAction(action.Type) && !isDoingBigSkill() && this.action != null && state == COMBAT_STATE.STATE_WAITING && SoloUtil.isFAttAction(this.action.Type))
        {
            // An incoming P attack cancels this unit's own F attack while it waits on it, unless
            // the unit is in a big skill. It then drops into the stand-by branch and defends.
            state = COMBAT_STATE.STATE_STAND_BY;
        }
        
        if (state == COMBAT_STATE.STATE_STAND_BY)
        {
            // An incoming self-targeted big skill is ignored if the opponent's unit is itself mid
            // big skill. Otherwise a defensive reply is generated. A null reply leaves the unit in
            // stand-by, which the log at the end reports.
            if (SoloUtil.isBigSkill(action.Type) && action.TargetSelf && Util.OneVsOneLocal.GetOppPlayer(player.Pos).HeroUnit.isDoingBigSkill())
            {
                return;
            }
            this.action = null;
            this.action = player.GenDefActionStruct(action);
            if (this.action != null)
            {
                state = COMBAT_STATE.STATE_DOING;
            }
        }
        else 
        {
            // While this unit is in a big skill, defensive or dodge actions belonging to another
            // player are dropped without any effect.
            if (isDoingBigSkill())
            {
                if (SoloUtil.isDefAction(action.Type) || action.Type == ACTION_TYPE.ACTION_P_DODGE)
                {
                    if (player.Info.getIdentity() != action.Player.Info.getIdentity())
                    {
                        Debuger.LogWarning(player.Info.Name + "is playing bigskill, be hurted by opp'action=" + action.Type);
                        return;
                    }
                }
            }
            
            // Busy case: either in a big skill, or waiting on a defensive reaction. Only an
            // incoming big skill aimed at the opponent (TargetSelf false) does anything here. It
            // deals damage without replacing the current action unless that damage kills.
            if (isDoingBigSkill() || (state == COMBAT_STATE.STATE_WAITING && this.action != null && SoloUtil.isDefAction(this.action.Type)))
            {
                if (isDoingBigSkill())
                {
                    Debuger.LogWarning(player.Info.Name + "is playing bigskill, be hurted ;;player.id = " + player.Info.getIdentity());
                }
                if (state == COMBAT_STATE.STATE_WAITING && this.action != null && SoloUtil.isDefAction(this.action.Type))
                {
                    Debuger.LogWarning(player.Info.Name + "is playing hurt, be hurted ;;player.id = " + player.Info.getIdentity());
                }
                

                if (SoloUtil.isBigSkill(action.Type) && action.TargetSelf == false)
                {
                    // Live damage comes from GenShowDamage. Playback first checks that the
                    // report's next action belongs to this player and returns without applying
                    // anything if it does not. It then takes the damage from that recorded action
                    // and applies it to HP.
                    Damage damage = action.Player.Info.GenShowDamage(player.Info);
                    ActionStruct tempAction = null;
                    if (Util.OneVsOneLocal.PlayingRec)
                    {
                        if (Util.OneVsOneLocal.SoloReport.isWrongAction(player.Info.getIdentity()))
                        {
                            Debuger.LogWarning("action 's player's id =="+Util.OneVsOneLocal.GetPlayerByPos(Util.OneVsOneLocal.SoloReport.actions[Util.OneVsOneLocal.SoloReport.actionIndex].player_pos).Info.getIdentity()+
                                "/////action index is wrong:...player's Name =" + player.Info.Name+".....player's id"+player.Info.getIdentity());
                            return;
                        }
                        tempAction = Util.OneVsOneLocal.SoloReport.getAction(-1);
                        ActionStruct.UpdateAction(tempAction);
                        damage = tempAction.damage;
                        player.Info.RecHpChange(damage.damage);
                    }

                    Util.OneVsOneLocal.RefreshAnger();
                    Debuger.LogWarning("action.player'name=" + action.Player.Info.Name + "........................player'name ="
                         + player.Info.Name + "' hpscale=" + player.Info.Hp+"......player'id="+player.Info.getIdentity());
                    Util.OneVsOneLocal.Ui.refreshHpAnger(player.Info.HpScale, player.Pos, VALUE_TYPE.VALUE_HP);
                    // On a kill, the current action is replaced with an F_DEAD action, or with the
                    // recorded action in playback, and set to DOING. The next FixedUpdate
                    // therefore plays the death at once. During recording, the positions are
                    // stored so the report can find both players again.
                    if (player.Info.isDead())
                    {
                        Debuger.LogWarning(player.Info.Name + "'s action is playing but is dead;;player.id = " +player.Info.getIdentity());
                        this.action = null;
                        this.action = new ActionStruct(ACTION_TYPE.ACTION_F_DEAD, this.Player, action.Player);
                        
                        this.action.damage = damage;
                        if (Util.OneVsOneLocal.PlayingRec)
                        {
                            this.action = tempAction;
                        }
                        if (this.action != null)
                        {
                            state = COMBAT_STATE.STATE_DOING;
                            
                            if (Util.OneVsOneLocal.RecordingRec)
                            {
                                this.action.player_pos = this.action.Player.Pos;
                                if (this.action.Trigger != null)
                                {
                                    this.action.trigger_pos = this.action.Trigger.Pos;
                                }
                                Util.OneVsOneLocal.SoloReport.AddAction(this.action, false);
                            }
                        }
                    }
                    else
                    {
                        Debuger.LogWarning(player.Info.Name + "'s action is playing but not dead;;player.id = " + player.Info.getIdentity());
                        // When the target survives, only a hurt number is shown, built from a
                        // defensive action type derived from the attack result. The unit's own
                        // action and state stay the same. During recording, that hurt action is
                        // stored in the report.
                        ACTION_TYPE type = SoloUtil.GetDefActionType(damage.attackResult);
                        ActionStruct tempAction2 = new ActionStruct(type, player, null);
                        tempAction2.damage = damage;
                        if (Util.OneVsOneLocal.PlayingRec)
                        {
                            tempAction2 = tempAction;
                        }
                        namePanel.showHurt(tempAction2);
                        if (Util.OneVsOneLocal.RecordingRec)
                        {
                            if (tempAction2 != null)
                            {
                                tempAction2.player_pos = tempAction2.Player.Pos;
                                if (tempAction2.Trigger != null)
                                {
                                    tempAction2.trigger_pos = tempAction2.Trigger.Pos;
                                }
                                Util.OneVsOneLocal.SoloReport.AddAction(tempAction2, false);
                            }
                        }
                    }
                }
            }
        }
        // Logs when the unit is still in stand-by after handling the incoming action, meaning no
        // reply was generated.
        if (state == COMBAT_STATE.STATE_STAND_BY)
        {
            Debuger.LogWarning(action.Player.Info.Name + ";;" + action.Type + ";;;" + player.Info.Name);
        }
    }
    /// <summary>
    /// 是否在发大招
    /// </summary>
    public bool isDoingBigSkill()
    {
        // True only while waiting on a big skill. During the single STATE_DOING tick that starts
        // one, this still returns false.
        if (state == COMBAT_STATE.STATE_WAITING && action != null && SoloUtil.isBigSkill(action.Type))
        {
            return true;
        }
        return false;
    }
    public void DoAni()
    {
        // For P attacks, the weapon tail is shown and then hidden after the clip length stored in
        // HeroActionDic under the action's name. InitState and OverState cancel that pending hide.
        player.Ani.DoAction(action);
        if (SoloUtil.isPAttAction(action.Type))
        {
            player.Ani.ShowTail();
            Invoke("HideTail", player.Ani.HeroActionDic[action.ActionName]);
        }
    }
    public void HideTail()
    {
        player.Ani.HideTail();
    }

    /// <summary>
    /// Loads the clip asynchronously and plays it on a temporary "Music" object under the
    /// ConstMusic root. It also stretches the current action to the clip length plus 0.1 s; a 2.4 s
    /// clip gives actionTime 2.5. The action changed is whichever one the field holds when the load
    /// completes. If the holder has already been destroyed, the callback only logs.
    /// </summary>
    public void PlayEffectMusic(string resName)
    {
        if (string.IsNullOrEmpty(resName) || !MusicMgr.Instance.IsPlayEffect)
        {
            return;
        }
        GameObject gameObject = new GameObject("Music");
        gameObject.transform.parent = Util.GetRoot("ConstMusic").transform;


        ObjectPoolMgr.Instance.Load(resName, delegate(string error, UnityEngine.Object target)
        {
            if (error != null)
            {
                Debuger.LogError(error);
            }
            else if (gameObject == null)
            {
                Debuger.LogWarning(" parent is null !");
            }
            else
            {
                AudioClip source = target as AudioClip;
                gameObject.name = source.name;

                AudioSource audioSource = gameObject.AddComponent<AudioSource>();
                audioSource.clip = source;
                audioSource.Play();
                action.actionTime = audioSource.clip.length + 0.1f;
                Destroy(gameObject, audioSource.clip.length + 0.1f);
            }
        }, ObjectPoolType.ENEMY);
    }
    public void DoEffect()
    {
        // Each non-empty sound name on the action's effect is played, so up to three sounds can
        // start together.
        if (!string.IsNullOrEmpty(action.Effect.Talk_sound_res_name))
        {
            MusicMgr.Instance.PlayEffectMusic(action.Effect.Talk_sound_res_name, ObjectPoolType.ENEMY);
        }
        if (!string.IsNullOrEmpty(action.Effect.Effect_sound_res_name))
        {
            MusicMgr.Instance.PlayEffectMusic(action.Effect.Effect_sound_res_name, ObjectPoolType.ENEMY);
        }
        if (!string.IsNullOrEmpty(action.Effect.Effect_sound_dead_res_name))
        {
            MusicMgr.Instance.PlayEffectMusic(action.Effect.Effect_sound_dead_res_name, ObjectPoolType.ENEMY);
        }
        if (!string.IsNullOrEmpty(action.Effect.Effect_ani_res_name))
        {
            ObjectPoolMgr.Instance.LoadObjecPoolData(action.Effect.Effect_ani_res_name,
             onBundleLoadBack, ObjectPoolType.ENEMY);
            // Shot-type actions also load two fixed bundles. One is attached to a bone through
            // onBundleLoadBack, and the other is built into the arrow by onBundleLoadBackRhand.
            if (action.Type == ACTION_TYPE.ACTION_P_SHOOT || action.Type == ACTION_TYPE.ACTION_SHOT_ESCAPE || action.Type == ACTION_TYPE.ACTION_SNEAK_SHOT)
            {
                ObjectPoolMgr.Instance.LoadObjecPoolData("/res/xSanguo/effect/p_shoot_01_1.assetBundles",
                    onBundleLoadBack, ObjectPoolType.ENEMY);
                ObjectPoolMgr.Instance.Load("/res/xSanguo/effect/p_shoot_01_3.assetBundles",
                    onBundleLoadBackRhand, ObjectPoolType.ENEMY);
            }
        }
    }

    /// <summary>
    /// Loads a solo-skill effect. The buff itself is granted later, when the tween started in
    /// onSoloBundleLoadBack completes.
    /// </summary>
    public void DoSoloSkillEffect(string res_name)
    {
        ObjectPoolMgr.Instance.LoadObjecPoolData(res_name,
           onSoloBundleLoadBack, ObjectPoolType.ENEMY);
    }

    /// <summary>
    /// Attaches the effect to the hero's Foot_Buff bone, matching the hero's rotation and scale so
    /// it mirrors by side. It is destroyed after its lifetime. If the resource name contains a solo
    /// skill's icon name, a 1-to-0 value tween runs on this unit's object over two thirds of that
    /// lifetime. Its completion callback grants the matching buff, so a 1.5 s effect grants it at
    /// 1.0 s.
    /// </summary>
    public void onSoloBundleLoadBack(string error, ObjectPoolData objectPoolData)
    {
        if (error != null || objectPoolData == null)
        {
            Debuger.LogError(error);
            return;
        }
        string bone_name = "Foot_Buff";
        Transform target = Util.getChildBone(player.heroObj.transform, bone_name, Util.MatchPattern.Whole);
        if (target != null)
        {
            GameObject gameObject = objectPoolData.Apply() as GameObject;
            gameObject.transform.localRotation = player.heroObj.transform.localRotation;
            gameObject.transform.localScale = player.heroObj.transform.localScale;
            gameObject.transform.parent = target;
            gameObject.transform.localPosition = Vector3.zero;
            Destroy(gameObject, Util.GetLifeTime(gameObject));
            if (objectPoolData.resName.Contains(SoloUtil.GetSoloSkill((int)SoloSkillType.NormalBuff).icon))
            {
                iTween.ValueTo(base.gameObject, iTween.Hash("from", 1, "to", 0, "time", Util.GetLifeTime(gameObject) * 2f / 3f, "easetype", iTween.EaseType.linear,
                "onupdate", "onupdate", "oncomplete", "oncompleteEffectAtt"));
            }
            else if (objectPoolData.resName.Contains(SoloUtil.GetSoloSkill((int)SoloSkillType.DefSkillBuff).icon))
            {
                iTween.ValueTo(base.gameObject, iTween.Hash("from", 1, "to", 0, "time", Util.GetLifeTime(gameObject) * 2f / 3f, "easetype", iTween.EaseType.linear,
                "onupdate", "onupdate", "oncomplete", "oncompleteEffectDef"));
            }
            else if (objectPoolData.resName.Contains(SoloUtil.GetSoloSkill((int)SoloSkillType.TrickSkillBuff).icon))
            {
                iTween.ValueTo(base.gameObject, iTween.Hash("from", 1, "to", 0, "time", Util.GetLifeTime(gameObject) * 2f / 3f, "easetype", iTween.EaseType.linear,
                "onupdate", "onupdate", "oncomplete", "oncompleteEffectTrick"));
            }
            
        }
        
    }
    void oncompleteEffectAtt()
    {
        // The tween can finish after the hero has died, so a dead hero is not given the buff or
        // the hurt text.
        if (player.Info.isDead())
        {
            return;
        }
        player.Info.RealGenSoloSkillBuff(SoloUtil.GetSoloSkill((int)SoloSkillType.NormalBuff));
        showSoloSkillHurtNum(SoloUtil.GetSoloSkill((int)SoloSkillType.NormalBuff).desc);
    }
    void oncompleteEffectDef()
    {
        if (player.Info.isDead())
        {
            return;
        }
        player.Info.RealGenSoloSkillBuff(SoloUtil.GetSoloSkill((int)SoloSkillType.DefSkillBuff));
        showSoloSkillHurtNum(SoloUtil.GetSoloSkill((int)SoloSkillType.DefSkillBuff).desc);
    }
    void oncompleteEffectTrick()
    {
        if (player.Info.isDead())
        {
            return;
        }
        player.Info.RealGenSoloSkillBuff(SoloUtil.GetSoloSkill((int)SoloSkillType.TrickSkillBuff));
        showSoloSkillHurtNum(SoloUtil.GetSoloSkill((int)SoloSkillType.TrickSkillBuff).desc);
    }
    /// <summary>
    /// Builds the arrow from the loaded object only while no arrow exists yet. It is placed in the
    /// hero's parent space, 0.5 back in x (2 for a shot escape), at height yV and 1.5 toward the
    /// opponent in z. It stays hidden until arrowFly runs 0.8 s later, and only if the hero has an
    /// R_Hand_Buff bone.
    /// </summary>
    public void onBundleLoadBackRhand(string error, UnityEngine.Object target)
    {
        if (error != null)
        {
            Debuger.LogError(error);
            return;
        }
        string bone_name = "R_Hand_Buff";
        
        Transform target2 = Util.getChildBone(player.heroObj.transform, bone_name, Util.MatchPattern.Whole);
        
        
        if (target2 != null)
        {
            if (arrow == null)
            {
                if (player.Pos == POS_TYPE.POS_LEFT || player.Pos == POS_TYPE.POS_RIGHT)
                {
                    arrow = target as GameObject;
                    arrow.AddComponent<OneVsOneArrow>();
                    arrow.transform.localRotation = player.heroObj.transform.localRotation;
                    arrow.transform.localScale = player.heroObj.transform.localScale;
                    arrow.transform.parent = player.heroObj.transform.parent;
                    arrow.transform.localPosition = new Vector3(player.heroObj.transform.localPosition.x - (action.Type==ACTION_TYPE.ACTION_SHOT_ESCAPE?2:0.5f), yV, player.heroObj.transform.localPosition.z + 1.5f);
                    if (player.Pos == POS_TYPE.POS_RIGHT)
                    {
                        arrow.transform.localPosition = new Vector3(player.heroObj.transform.localPosition.x - (action.Type == ACTION_TYPE.ACTION_SHOT_ESCAPE?2:0.5f), yV, player.heroObj.transform.localPosition.z - 1.5f);
                    }
                    arrow.SetActive(false);
                }
            }
            Invoke("arrowFly", 0.8f);
        }
    }
    void arrowFly()
    {
        // The arrow flies linearly over the action's remaining time, so it lands as the action
        // ends; for example, 1.2 s left gives a 1.2 s flight. Its target depends on the action
        // type: a P shoot aims past the right sprint mark, a shot escape at the right escape
        // point, and a sneak shot at the opposite side's be-sneaked mark.
        arrow.SetActive(true);
        if (action.Type == ACTION_TYPE.ACTION_P_SHOOT)
        {
            iTween.MoveTo(arrow, iTween.Hash("position", new Vector3(rightSprintPos.x, yV, rightSprintPos.z-1.5f), "time", GetRemainTime(), "easetype", "linear", "oncomplete", "arriveToDes"));
        }
        else if (action.Type == ACTION_TYPE.ACTION_SHOT_ESCAPE)
        {
            iTween.MoveTo(arrow, iTween.Hash("position", new Vector3(Scene_Effect.rightEscapePos.x, yV, Scene_Effect.rightEscapePos.z - 1.5f), "time", GetRemainTime(), "easetype", "linear", "oncomplete", "arriveToDes"));
        }
        else if (action.Type == ACTION_TYPE.ACTION_SNEAK_SHOT)
        {
            if (player.Pos == POS_TYPE.POS_LEFT)
            {
                iTween.MoveTo(arrow, iTween.Hash("position", new Vector3(rightBeSneakedPos.x, yV, rightBeSneakedPos.z - 1.5f), "time", GetRemainTime(), "easetype", "linear", "oncomplete", "arriveToDes"));
            }
            else if (player.Pos == POS_TYPE.POS_RIGHT)
            {
                iTween.MoveTo(arrow, iTween.Hash("position", new Vector3(leftBeSneakedPos.x, yV, leftBeSneakedPos.z + 1.5f), "time", GetRemainTime(), "easetype", "linear", "oncomplete", "arriveToDes"));
            }
        }
    }
    /// <summary>
    /// Attaches a loaded effect to the Foot_Buff bone. For shot actions, one particular bundle goes
    /// to L_Hand_Buff instead, and nothing is attached if the bone is missing. The bundle that
    /// SelfStateRest loads is moved out to the hero's parent. It is given the local player's hero
    /// rotation and placed at a fixed local point (-7.45, 2, 0).
    /// </summary>
    public void onBundleLoadBack(string error, ObjectPoolData objectPoolData)
    {
        if (error != null || objectPoolData == null)
        {
            Debuger.LogError(error);
            return;
        }
        string bone_name = "Foot_Buff";
        if (SoloUtil.isShotAction(action.Type) && objectPoolData.resName == "/res/xSanguo/effect/p_shoot_01_2.assetBundles")
        {
            bone_name = "L_Hand_Buff";
        }
        Transform target = Util.getChildBone(player.heroObj.transform, bone_name, Util.MatchPattern.Whole);
        
        if (target != null)
        {
            GameObject gameObject = objectPoolData.Apply() as GameObject;
            gameObject.transform.localRotation = player.heroObj.transform.localRotation;
            gameObject.transform.localScale = player.heroObj.transform.localScale;
            gameObject.transform.parent = target;
            gameObject.transform.localPosition = Vector3.zero;

            if (objectPoolData.resName == "/res/xSanguo/effect/zhugong_jiaofeng.assetBundles")
            {
                gameObject.transform.parent = player.heroObj.transform.parent;
                gameObject.transform.localRotation = Util.OneVsOneLocal.GetPlayerByPos(Util.OneVsOneLocal.PlayerPos).heroObj.transform.localRotation;
                gameObject.transform.localPosition = new Vector3(-7.45f, 2, 0);
            }

            Destroy(gameObject, Util.GetLifeTime(gameObject));
        }
    }
    public void delayShowHurtNum()
    {
        // Runs through Invoke, so it shows whatever action the field holds when the delay ends.
        showHurtNum(action);
    }
    public void DoUiFresh()
    {
        // Shows the talk bubble first. Hurt numbers are delayed to two thirds of the action time
        // when the damage carries a buff, and shown at once otherwise.
        if (!string.IsNullOrEmpty(action.Effect.Talk_sound_content))
        {
            Util.OneVsOneLocal.Ui.showTalk(player.Pos, action.Effect.Talk_sound_content, string.Empty);
        }
        if (namePanel != null && action.damage != null)
        {
            if (action.damage.buff != null)
            {
                Invoke("delayShowHurtNum", action.actionTime * 2 / 3);
            }
            else
            {
                showHurtNum(action);
            }
        }

        // Actions that hit this hero (TargetSelf false) refresh the shared anger and power and
        // this side's HP bar.
        if (action.TargetSelf == false)
        {
            Util.OneVsOneLocal.RefreshAnger();
            Util.OneVsOneLocal.RefreshPower();

            Debuger.LogWarning("action.player" + action.Player.Info.Name +"type"+action.Type+ "........................player" + player.Info.Name + "' hpscale=" + player.Info.Hp + "......" + player.Info.getIdentity());
            Util.OneVsOneLocal.Ui.refreshHpAnger(player.Info.HpScale, player.Pos, VALUE_TYPE.VALUE_HP);
        }

    }
    public void DoUiFreshOver()
    {
        // The talk bubble stays open after a death or win action and closes after any other.
        if (action.Type != ACTION_TYPE.ACTION_F_DEAD && action.Type != ACTION_TYPE.ACTION_F_WIN)
        {
            Util.OneVsOneLocal.Ui.closeTalk(player.Pos);
        }

        // When this hero finishes a big skill aimed at itself, its anger and power bars are
        // refreshed from the current values.
        if (action.TargetSelf == true && (SoloUtil.isBigSkill(action.Type)))
        {
            Util.OneVsOneLocal.Ui.refreshHpAnger(player.Info.SpScale, player.Pos, VALUE_TYPE.VALUE_ANGER);
            Util.OneVsOneLocal.Ui.refreshHpAnger(player.Info.GetPower(), player.Pos, VALUE_TYPE.VALUE_POWER);
        }
    }
    public void SelfStateRest()
    {
        // A show action moves the hero to the show marks, so finishing one puts it back on its
        // start mark.
        if (SoloUtil.isShowAction(action.Type))
        {
            InitSprintPos();
        }
        // An F attack that ends while the player is in STATE_SEC_KILL_RUN loads the fixed effect
        // that onBundleLoadBack places at the scene point.
        if (player.pState == PLAYER_STATE.STATE_SEC_KILL_RUN && SoloUtil.isFAttAction(action.Type))
        {
            ObjectPoolMgr.Instance.LoadObjecPoolData("/res/xSanguo/effect/zhugong_jiaofeng.assetBundles",
            onBundleLoadBack, ObjectPoolType.ENEMY);
        }
    }
    public void SelfStateInit()
    {
        // Poses the hero for the action before it plays. Show actions use the show marks, and the
        // left hero's X scale is reset to 1.
        if (SoloUtil.isShowAction(action.Type))
        {
            if (player.Pos == POS_TYPE.POS_LEFT)
            {
                player.heroObj.transform.position = initShowLeftPos;
                player.heroObj.transform.eulerAngles = faceRightEulerAngles;
                player.heroObj.transform.localScale = new Vector3(1, player.heroObj.transform.localScale.y, player.heroObj.transform.localScale.z);
            }
            else if (player.Pos == POS_TYPE.POS_RIGHT)
            {
                player.heroObj.transform.position = initShowRightPos;
                player.heroObj.transform.eulerAngles = faceLeftEulerAngles;
            }

        }
        else if (action.Type == ACTION_TYPE.ACTION_SPRINT)
        {
            // A hero whose opponent snuck up on it starts its sprint from where it already stands.
            // Otherwise it is reset to the start mark first.
            if (player.SneakedByOpp == false)
            {
                InitSprintPos();
            }
            HeroSprint();
        }
        else if (action.Type == ACTION_TYPE.ACTION_SPRINT_BESNEAKED)
        {
            InitSprintPos();
            HeroSprintBeSneaked();
        }
        else if (action.Type == ACTION_TYPE.ACTION_SPRINT_SECKILL)
        {
            if (player.Pos == POS_TYPE.POS_LEFT)
            {
                player.heroObj.transform.position = leftSeckillSprintPos;
            }
            else if (player.Pos == POS_TYPE.POS_RIGHT)
            {
                player.heroObj.transform.position = rightSeckillSprintPos;
            }
            HeroSprintDead();
        }
        else if (action.Type == ACTION_TYPE.ACTION_P_SHOOT)
        {
            // A P shoot removes the hero's iTween component, stopping any sprint tween in progress
            // so the hero shoots from where it is.
            Destroy(player.heroObj.GetComponent("iTween"));
        }
        else if (action.Type == ACTION_TYPE.ACTION_ESCAPE)
        {
            // Both escape types slide the hero to its side's escape point over the full action
            // time, decelerating as it goes.
            iTween.MoveTo(player.heroObj, iTween.Hash("position", player.Pos == POS_TYPE.POS_RIGHT ? Scene_Effect.rightEscapePos : Scene_Effect.leftEscapePos, "time", action.actionTime, "easetype", "easeOutCirc"));
        }
        else if (action.Type == ACTION_TYPE.ACTION_RUNKILL_ESCAPE)
        {
            iTween.MoveTo(player.heroObj, iTween.Hash("position", player.Pos == POS_TYPE.POS_RIGHT ? Scene_Effect.rightEscapePos : Scene_Effect.leftEscapePos, "time", action.actionTime, "easetype", "easeOutCirc"));
        }
        // On a killing blow while the centred camera is off and the main camera is on, the
        // attacker queues its attack clip and steps 3 units along z. The action is cut to two
        // thirds. For example, 3 s becomes 2 s, and that tween also lasts 2 s.
        if (player.Info.isDead() && action.Trigger!=null &&Util.OneVsOneLocal.SceneEffect.cameraCenter.activeSelf == false && Util.OneVsOneLocal.SceneEffect.cam.gameObject.activeSelf == true)
        {
            action.Trigger.Ani.Ani.PlayQueued(SoloUtil.ACTION_NAMES_STRING[(int)RoleAction.ACTION_ATTACK]);
            iTween.MoveTo(action.Trigger.heroObj, iTween.Hash("position", new Vector3(action.Trigger.heroObj.transform.position.x, action.Trigger.heroObj.transform.position.y, action.Trigger.heroObj.transform.position.z + 3),"time",action.actionTime * 2 / 3, "easetype", "easeOutCirc"));
            action.actionTime = action.actionTime * 2/3;
        }
    }

    /// <summary>
    /// The sprint tween lasts the full actionTime with ease-in, so the hero accelerates and arrives
    /// exactly as the action ends. Any other Pos leaves the hero where it is.
    /// </summary>
    public void HeroSprint()
    {
        if (player.Pos == POS_TYPE.POS_LEFT)
        {
            iTween.MoveTo(player.heroObj, iTween.Hash("position", leftSprintPos, "time", action.actionTime, "easetype", "easeInQuad"));
        }
        else if (player.Pos == POS_TYPE.POS_RIGHT)
        {
            iTween.MoveTo(player.heroObj, iTween.Hash("position", rightSprintPos, "time", action.actionTime, "easetype", "easeInQuad"));
        }
    }
    /// <summary>
    /// Same timing as HeroSprint, but the hero stops at its be-sneaked mark instead of the meeting
    /// point.
    /// </summary>
    void HeroSprintBeSneaked()
    {
        if (player.Pos == POS_TYPE.POS_LEFT)
        {
            iTween.MoveTo(player.heroObj, iTween.Hash("position", leftBeSneakedPos, "time", action.actionTime, "easetype", "easeInQuad"));
        }
        else if (player.Pos == POS_TYPE.POS_RIGHT)
        {
            iTween.MoveTo(player.heroObj, iTween.Hash("position", rightBeSneakedPos, "time", action.actionTime, "easetype", "easeInQuad"));
        }
    }
    /// <summary>
    /// Moves the hero from the centre to the crossed-over seckill mark over the action time.
    /// </summary>
    public void HeroSprintDead()
    {
        if (player.Pos == POS_TYPE.POS_LEFT)
        {
            iTween.MoveTo(player.heroObj, iTween.Hash("position", leftSeckillPos, "time", action.actionTime, "easetype", "easeInQuad"));
        }
        else if (player.Pos == POS_TYPE.POS_RIGHT)
        {
            iTween.MoveTo(player.heroObj, iTween.Hash("position", rightSeckillPos, "time", action.actionTime, "easetype", "easeInQuad"));
        }
    }


    /// <summary>
    /// 显示伤害数组
    /// </summary>
    void showHurtNum(ActionStruct action)
    {
        // namePanel is not checked here; DoUiFresh checks it before calling, but the death path in
        // DoAction calls namePanel directly.
        namePanel.showHurt(action);
    }
    /// <summary>
    /// Shows the buff's description text through the name panel. Only the buff completion callbacks
    /// call this.
    /// </summary>
    public void showSoloSkillHurtNum(string desc)
    {
        namePanel.showSoloSkillHurtNum(desc);
    }


}
