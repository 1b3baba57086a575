/*
 * Tracks one side of a one-vs-one duel and moves it through a turn state machine held in pState.
 * GenAttActionStruct turns the current state into this side's next ActionStruct and advances the
 * state. GenDefActionStruct reacts to the opponent's action by dealing damage, changing either
 * side's state or handing the attack turn over through heroUnit.ChangeState. The two sides stay in
 * step through the has* flags: each side sets its own flags, and the other side reads them through
 * Util.OneVsOneLocal.GetOppPlayer. While a report plays back, generated actions are swapped for
 * stored ones, and while recording, each non-null action is appended to the report.
 */
using System;
using com.GardeVan.Protocol;

public class PlayerStruct
{
  public bool playGuideTrick = false;
  /// <summary>
  /// Handshake flags. Each one is set on this side when it reaches a step. The opponent's
  /// GenAttActionStruct reads it to decide whether it may pass that step or must return null and
  /// try again on a later call.
  /// </summary>
  private bool hasSec = false;
  private bool hasSprint = false;
  private bool hasSneaked = false;
  private bool hasSneakedSprint = false;
  private bool hasGuildDef = false;
  private bool hasGuildBigskill = false;
  public bool initSoloSkill = false;

  /// <summary>
  /// Results of the sec-kill and sneak rolls, set by DoSecKill/SerDoSecKill and
  /// TriggerSneak/SerTriggerSneak and cleared by RefreshDetail.
  /// </summary>
  private bool secKill = false;
  private bool sneakOpp = false;
  private bool sneakedByOpp = false;

  private OneVsOneUnit heroUnit = null;
  private UnityEngine.GameObject hero_obj = null;
  private PlayerInfo info = null;
  private PlayerAni ani = null;

  private POS_TYPE pos;

  private int Id;

  public PlayerStruct(PlayerInfo info, POS_TYPE pos, PlayerAni ani)
  {
    this.info = info;
    this.pos = pos;
    this.Id = info.getIdentity();
    this.ani = ani;
  }

  public bool SecKill
  {
    get { return secKill; }
  }

  public bool SneakOpp
  {
    get { return sneakOpp; }
  }

  public bool SneakedByOpp
  {
    get { return sneakedByOpp; }
  }

  /// <summary>
  /// Turn state read by both action generators. It is also written from outside this instance, by
  /// DoSecKill on the opponent and by the opponent's GenDefActionStruct in the SHOOT_HURT branch.
  /// </summary>
  public PLAYER_STATE pState
  {
    get;
    set;
  }

  public OneVsOneUnit HeroUnit
  {
    get { return heroUnit; }
  }

  public void SetHeroUnit(OneVsOneUnit unit)
  {
    this.heroUnit = unit;
  }

  public UnityEngine.GameObject heroObj
  {
    get { return hero_obj; }
  }

  public void SetHeroObj(UnityEngine.GameObject obj)
  {
    this.hero_obj = obj;
  }

  public PlayerInfo Info
  {
    get { return info; }
  }

  public PlayerAni Ani
  {
    get { return ani; }
  }

  public POS_TYPE Pos
  {
    get { return pos; }
  }

  /// <summary>
  /// After this call, any method that touches ani, heroUnit or info would throw a
  /// NullReferenceException.
  /// </summary>
  public void CleanObj()
  {
    ani = null;
    heroUnit = null;
    hero_obj = null;
    info = null;
  }

  /// <summary>
  /// Clears only the per-duel roll and handshake flags. pState, initSoloSkill and heroUnit are left
  /// as they were, so StateInit still has to run to reset the turn state.
  /// </summary>
  public void RefreshDetail(PlayerInfo info)
  {
    this.info = info;
    this.Id = info.getIdentity();

    this.secKill = false;
    this.sneakOpp = false;
    this.sneakedByOpp = false;
    this.hasGuildDef = false;
    this.hasGuildBigskill = false;

    this.hasSec = false;
    this.hasSprint = false;
    this.hasSneaked = false;
    this.hasSneakedSprint = false;
  }

  /// <summary>
  /// Both sides start in STATE_DEFY. Only the side whose pos equals first_pos gets the attack
  /// combat state; the other waits until a defend reaction hands the turn over.
  /// </summary>
  public void StateInit(POS_TYPE first_pos)
  {
    ani.HideTail();
    this.pState = PLAYER_STATE.STATE_DEFY;
    this.heroUnit.InitState();
    if (this.pos == first_pos)
    {
      this.heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
    }
  }

  public void StateOver()
  {
    if (heroUnit != null)
    {
      heroUnit.OverState();
      heroUnit.ChangeState(COMBAT_STATE.STATE_STAND_BY);
    }
    else
    {
      Debuger.LogError("heroUnit==null");
    }
  }

  /// <summary>
  /// Builds this side's next action from pState and advances pState. Returns null when this side
  /// must wait for the opponent to set a handshake flag.
  /// </summary>
  public ActionStruct GenAttActionStruct()
  {
    ActionStruct action = null;
    // A false value marks a call that produces no saved action, so playback does not take a stored
    // action on that call.
    bool need_save = true;
    if (pState == PLAYER_STATE.STATE_DEFY)
    {
      action = new ActionStruct(ACTION_TYPE.ACTION_F_DEFY, this);
      pState = PLAYER_STATE.STATE_DEFY_OVER;
    }
    else if (pState == PLAYER_STATE.STATE_DEFY_OVER)
    {
      // The sneak-roll winner shoots first and then waits in STATE_SNEAK_AFTER_SPRINT.
      if (sneakOpp && !sneakedByOpp)
      {
        hasSneaked = true;

        action = new ActionStruct(ACTION_TYPE.ACTION_SNEAK_SHOT, this);
        pState = PLAYER_STATE.STATE_SNEAK_AFTER_SPRINT;
      }
      else if (sneakedByOpp && !sneakOpp)
      {
        OneVsOneLocal ooc = Util.OneVsOneLocal;
        PlayerStruct opp = ooc.GetOppPlayer(pos);

        // The sneaked side waits until the opponent has actually fired (hasSneaked).
        if (!opp.hasSneaked)
        {
          need_save = false;
        }
        else
        {
          action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT_BESNEAKED, this);
          pState = PLAYER_STATE.STATE_BESNEAKED;
        }
      }
      else
      {
        // The side at Defy_pos sprints at once; the other side waits for the opponent's hasSprint.
        // Example: Defy_pos is left and right calls first, so right sets its flag and returns
        // null; left then sprints, and right's next call yields its sprint.
        hasSprint = true;
        OneVsOneLocal ooc = Util.OneVsOneLocal;
        POS_TYPE redef_pos = ooc.Defy_pos;
        if (pos != redef_pos && !ooc.GetOppPlayer(pos).hasSprint)
        {
          need_save = false;
        }
        else
        {
          action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT, this);
          pState = PLAYER_STATE.STATE_SEC;
        }
      }
    }
    else if (pState == PLAYER_STATE.STATE_SNEAK_AFTER_SPRINT)
    {
      // The shooter's sprint waits for the victim's follow-up sprint. Both sprints use half the
      // normal actionTime.
      if (!Util.OneVsOneLocal.GetOppPlayer(pos).hasSneakedSprint)
      {
        need_save = false;
      }
      else
      {
        action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT, this);
        action.actionTime /= 2;
        pState = PLAYER_STATE.STATE_SEC;
      }
    }
    else if (pState == PLAYER_STATE.STATE_BESNEAK_AFTER_SPRINT)
    {
      hasSneakedSprint = true;

      action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT, this);
      // The sneaked side's sprint uses a hero-specific sound and, when a voice config exists, its
      // be-sneaked line.
      action.Effect.Effect_sound_res_name =
        "/res/xSanguo/sound/solo/" + info.HeroId + "_6.assetBundles";
      HeroVoiceLinesConfig vc = GameDataManager.Instance.getHeroVoiceLinesConfig(Info.HeroId);
      if (vc != null)
        action.Effect.Talk_sound_content = vc.getBeSneakedTalk();
      action.actionTime /= 2;
      pState = PLAYER_STATE.STATE_SEC;
    }
    else if (pState == PLAYER_STATE.STATE_SEC)
    {
      // Same gating as the sprint step, using hasSec.
      hasSec = true;
      OneVsOneLocal ooc = Util.OneVsOneLocal;
      POS_TYPE redef_pos = ooc.Defy_pos;
      if (pos != redef_pos && !ooc.GetOppPlayer(pos).hasSec)
      {
        need_save = false;
      }
      else
      {
        action = new ActionStruct(ani.GetSecActionType(info.HeroId), this);
        pState = PLAYER_STATE.STATE_RUN;
      }
    }
    else if (pState == PLAYER_STATE.STATE_SEC_KILL)
    {
      // Same gating as STATE_SEC. Clearing the animation resource and moving to STATE_SEC_KILL_RUN
      // leads to ACTION_SPRINT_SECKILL, which is emitted without changing state again;
      // GenDefActionStruct then decides the kill.
      hasSec = true;
      OneVsOneLocal ooc = Util.OneVsOneLocal;
      POS_TYPE redef_pos = ooc.Defy_pos;
      if (pos != redef_pos && !ooc.GetOppPlayer(pos).hasSec)
      {
        need_save = false;
      }
      else
      {
        action = new ActionStruct(ani.GetSecActionType(info.HeroId), this);
        action.Effect.Effect_ani_res_name = null;
        pState = PLAYER_STATE.STATE_SEC_KILL_RUN;
      }
    }
    else if (pState == PLAYER_STATE.STATE_SEC_KILL_RUN)
    {
      action = new ActionStruct(ACTION_TYPE.ACTION_SPRINT_SECKILL, this);
    }
    else if (pState == PLAYER_STATE.STATE_SHOT_ESCAPE)
    {
      action = new ActionStruct(ACTION_TYPE.ACTION_SHOT_ESCAPE, this);
      // The escape shot lasts as long as the opponent's unit has time left, then this side returns
      // to normal running.
      action.actionTime = Util.OneVsOneLocal.GetOppPlayer(pos).heroUnit.GetRemainTime();
      pState = PLAYER_STATE.STATE_RUN;
    }
    else if (pState == PLAYER_STATE.STATE_RUNKILL_ESCAPE)
    {
      action = new ActionStruct(ACTION_TYPE.ACTION_RUNKILL_ESCAPE, this);
      action.actionTime = Util.OneVsOneLocal.GetOppPlayer(pos).heroUnit.GetRemainTime();
      action.TargetSelf = true;
      pState = PLAYER_STATE.STATE_RUN;
    }
    else if (pState == PLAYER_STATE.STATE_KILL_ESCAPE)
    {
      action = new ActionStruct(ACTION_TYPE.ACTION_KILL_ESCAPE, this);
    }
    else if (pState == PLAYER_STATE.STATE_RUN)
    {
      bool is_escape = false;
      // Solo skills are applied at most once per side, guarded by initSoloSkill. During playback
      // the skill comes from the report, and while recording its id is stored.
      if (pos == Util.OneVsOneLocal.AiPos && !initSoloSkill)
      {
        DuelSkillTemplateView soloSkill = info.getSoloSkill();
        if (Util.OneVsOneLocal.PlayingRec)
        {
          soloSkill = SoloUtil.GetSoloSkill(Util.OneVsOneLocal.SoloReport.GetAiSoloSkillId());
        }
        if (soloSkill != null)
        {
          info.GenSoloSkillBuff(this, soloSkill);
          initSoloSkill = true;
          if (Util.OneVsOneLocal.RecordingRec)
          {
            Util.OneVsOneLocal.SoloReport.SetAiSoloSkillId(soloSkill.id);
          }
        }
      }

      if (pos == Util.OneVsOneLocal.PlayerPos && !initSoloSkill)
      {
        // The player side gets a solo skill only in PVP modes. Any exception is logged, so the
        // turn still goes on to the escape check and produces an action.
        if (Util.BattleMgr.isPVP || Util.BattleMgr.isMonthPVP)
        {
          try
          {
            DuelSkillTemplateView soloSkill = info.getSoloSkill();
            if (Util.OneVsOneLocal.PlayingRec)
            {
              soloSkill = SoloUtil.GetSoloSkill(Util.OneVsOneLocal.SoloReport.GetPlayerSoloSkillId().id);
            }
            if (soloSkill != null)
            {
              info.GenSoloSkillBuff(this, soloSkill);
              Util.OneVsOneLocal.Ui.ShowBtnEffectDir(soloSkill.id);
              initSoloSkill = true;
              if (Util.OneVsOneLocal.RecordingRec)
              {
                Util.OneVsOneLocal.SoloReport.SetPlayerSoloSkillId(soloSkill.id);
              }
            }
          }
          catch (Exception ex)
          {
            Debuger.LogError(ex.ToString());
          }
        }
      }
      // No escape roll during playback; an escape can only come from the stored action swapped in
      // below.
      if (Util.OneVsOneLocal.PlayingRec)
      {

      }
      else if (!heroUnit.AlreadyCheckEscape && info.isEscape(this))
      {
        if (pos == Util.OneVsOneLocal.PlayerPos)
        {
          Util.OneVsOneLocal.playerEscape = true;
        }
        else
        {
          Util.OneVsOneLocal.aiEscape = true;
        }

        action = new ActionStruct(ACTION_TYPE.ACTION_ESCAPE, this);
        is_escape = true;
        Util.OneVsOneLocal.StartEscape();
      }
      if (!is_escape)
      {
        action = new ActionStruct(info.GetPActionType(this), this);
      }
      // The defend guide is shown only for big-skill actions generated on the non-player side.
      if (pos == Util.OneVsOneLocal.PlayerPos)
      {
      }
      else if (SoloUtil.isBigSkill(action.Type) && !hasGuildDef)
      {
        ShowGuild(GUIDE_BTN_TYPE.GUIDE_BTN_DEF);
      }
    }
    else if (pState == PLAYER_STATE.STATE_WIN)
    {
      action = new ActionStruct(ACTION_TYPE.ACTION_F_WIN, this);
      // need_save is still true here, so during playback this always takes getAction(1) and
      // returns at once. That skips the generic playback step and recording, and returns null if
      // the report has no action.
      if (Util.OneVsOneLocal.PlayingRec && need_save)
      {
        action = Util.OneVsOneLocal.SoloReport.getAction(1);
        if (action != null)
        {
          action.Player = Util.OneVsOneLocal.GetPlayerByPos(action.player_pos);
          ActionStruct.UpdateAction(action);
          if (action.trigger_pos == POS_TYPE.POS_LEFT || action.trigger_pos == POS_TYPE.POS_RIGHT)
          {
            action.Trigger = Util.OneVsOneLocal.GetPlayerByPos(action.trigger_pos);
          }
          return action;
        }
        return null;
      }
    }
    else if (pState == PLAYER_STATE.STATE_WIN_LOOK_ESCAPE)
    {
      action = new ActionStruct(ACTION_TYPE.ACTION_F_WIN, this);
      var opp = Util.OneVsOneLocal.GetOppPlayer(pos);
      // Moves the opponent's hero to the escape-success position over the win action's duration.
      iTween.MoveTo(opp.heroObj,
          iTween.Hash("position", Scene_Effect.rightEscapeSucPos, "time", action.actionTime, "easetype", iTween.EaseType.easeOutCirc));
    }

    // The branches above still run during playback so that pState and the flags advance. Their
    // action is then replaced by the next stored one, rebound to the live PlayerStruct by
    // player_pos. A trigger is restored only for a left or right position.
    if (Util.OneVsOneLocal.PlayingRec && need_save)
    {
      action = Util.OneVsOneLocal.SoloReport.getAction(-1);
      if (action != null)
      {
        action.Player = Util.OneVsOneLocal.GetPlayerByPos(action.player_pos);
        ActionStruct.UpdateAction(action);
        if (SoloUtil.isBigSkill(action.Type))
        {
          action.Player.Info.SetDoBigSkill();
          Util.OneVsOneLocal.Ui.btnEffectBig.SetActive(false);
        }
        if (action.trigger_pos == POS_TYPE.POS_LEFT || action.trigger_pos == POS_TYPE.POS_RIGHT)
        {
          action.Trigger = Util.OneVsOneLocal.GetPlayerByPos(action.trigger_pos);
        }
      }
    }

    // Positions are stored so that playback can rebind Player and Trigger to live instances.
    if (Util.OneVsOneLocal.RecordingRec && action != null)
    {
      action.player_pos = action.Player.pos;
      if (action.Trigger != null)
      {
        action.trigger_pos = action.Trigger.pos;
      }

      Util.OneVsOneLocal.SoloReport.AddAction(action);
    }

    return action;
  }

  // BUFF
  public void DoRemoveBuff()
  {
    // Expired buffs are collected first and removed after the loop, so the map is not modified
    // while it is being enumerated. Each one is removed by its skill template id.
    System.Collections.Generic.List<AbsDuelBuff> dellist = new System.Collections.Generic.List<AbsDuelBuff>();
    foreach (var buff in info.BuffMap.Values)
    {
      if (buff.decreaseAndCheckExpire(info))
      {
        dellist.Add(buff);
      }
    }
    if (dellist.Count > 0)
    {
      foreach (var buff in dellist)
      {
        info.BuffMap.Remove(buff.getSkillT().id);
      }
    }
    // Buff expiry can change power, so the power display is refreshed after every tick.
    Util.OneVsOneLocal.Ui.refreshHpAnger(info.GetPower(), pos, VALUE_TYPE.VALUE_POWER);
  }

  /// <summary>
  /// Reacts, as the defender, to the opponent's attAction. It returns either a reaction action or
  /// null after only changing states. Which side attacks next is decided by the ChangeState calls
  /// in each branch.
  /// </summary>
  public ActionStruct GenDefActionStruct(ActionStruct attAction)
  {
    ActionStruct action = null;
    bool need_save = true;

    // A be-sneaked sprint never makes a saved reaction.
    if (attAction.Type == ACTION_TYPE.ACTION_SPRINT_BESNEAKED)
    {
      need_save = false;
    }

    if (SoloUtil.isShowAction(attAction.Type))
    {
      if (pState == PLAYER_STATE.STATE_DEFY)
      {
        heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
        return null;
      }
      else if (pState == PLAYER_STATE.STATE_DEFY_OVER)
      {
        // After the defy display, both sides enter the attack combat state and the skip button
        // appears.
        heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
        attAction.Player.heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);

        Util.OneVsOneLocal.Ui.ShowRealSkipBtn();

        return null;
      }
    }
    else if (attAction.Type == ACTION_TYPE.ACTION_SPRINT)
    {
      if (pState == PLAYER_STATE.STATE_SEC || pState == PLAYER_STATE.STATE_SEC_KILL)
      {
        heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
        return null;
      }
    }
    else if (attAction.Type == ACTION_TYPE.ACTION_SPRINT_SECKILL)
    {
      // The side whose own sec-kill roll succeeded wins. The other side loses all its current HP
      // and emits a death action.
      if (secKill)
      {
        pState = PLAYER_STATE.STATE_WIN;
        heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
        need_save = false;
      }
      else
      {
        Damage damage = new Damage();
        damage.damage = info.Hp;
        info.reduceHp(info.Hp);

        ACTION_TYPE type = ACTION_TYPE.ACTION_F_DEAD;
        action = new ActionStruct(type, this, attAction.Player);
        action.Effect.Talk_sound_res_name = null;
        action.damage = damage;

        // During playback the stored death action from getAction(0) replaces the live one. Its
        // recorded HP change is applied, and the method returns before the generic playback and
        // recording steps.
        if (Util.OneVsOneLocal.PlayingRec && need_save)
        {
          action = Util.OneVsOneLocal.SoloReport.getAction(0);
          if (action != null)
          {
            action.Player = Util.OneVsOneLocal.GetPlayerByPos(action.player_pos);
            ActionStruct.UpdateAction(action);
            if (action.damage != null)
            {
              action.Player.info.RecHpChange(action.damage.damage);
            }
            if (action.trigger_pos == POS_TYPE.POS_LEFT || action.trigger_pos == POS_TYPE.POS_RIGHT)
            {
              action.Trigger = Util.OneVsOneLocal.GetPlayerByPos(action.trigger_pos);
            }
          }
          return action;
        }
      }
    }
    else if (attAction.Type == ACTION_TYPE.ACTION_SNEAK_SHOT)
    {
      // The shooter's tryArrow computes the damage on this side. The hurt reaction names the
      // shooter as trigger and leaves this side STATE_BESNEAKED.
      Damage damage = attAction.Player.info.tryArrow(info, 0);
      action = new ActionStruct(ACTION_TYPE.ACTION_SHOOT_HURT, this, attAction.Player);
      action.damage = damage;
      pState = PLAYER_STATE.STATE_BESNEAKED;
    }
    else if (attAction.Type == ACTION_TYPE.ACTION_SHOOT_HURT)
    {
      // Runs on the shooter when it receives the victim's hurt reaction. The victim goes to the
      // half-time follow-up sprint and the shooter to its waiting state, and both get the attack
      // combat state.
      if (attAction.Player.pState == PLAYER_STATE.STATE_BESNEAKED)
      {
        attAction.Player.pState = PLAYER_STATE.STATE_BESNEAK_AFTER_SPRINT;
        attAction.Player.heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);

        pState = PLAYER_STATE.STATE_SNEAK_AFTER_SPRINT;
        heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
        return null;
      }
    }
    else if (SoloUtil.isFAttAction(attAction.Type))
    {
      if (pState == PLAYER_STATE.STATE_SEC_KILL_RUN)
      {
        heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
        return null;
      }
      else
      {
        // ShowGuild is called only for the defy side. If it shows a guide, the unit is not
        // switched and there is no zoom-out.
        if (pos == Util.OneVsOneLocal.Defy_pos &&
        !ShowGuild(GUIDE_BTN_TYPE.GUIDE_BTN_ATT)
        )
        {
          heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
          Util.OneVsOneLocal.ShowZoomOut();
        }
        need_save = false;
      }
    }
    else if (SoloUtil.isPAttAction(attAction.Type))
    {
      // A self-targeted attack deals no damage. The opponent takes the turn and buffs tick on both
      // sides.
      if (attAction.TargetSelf)
      {
        Util.OneVsOneLocal.GetOppPlayer(pos).heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
        Util.OneVsOneLocal.GetOppPlayer(pos).DoRemoveBuff();
        DoRemoveBuff();
        need_save = false;
      }
      else
      {
        // The attacker's GenDamage against this side picks the reaction type from its attack
        // result. Death overrides the type when info reports this side dead.
        Damage damage = attAction.Player.info.GenDamage(info);
        ACTION_TYPE type = SoloUtil.GetDefActionType(damage.attackResult);
        if (info.isDead())
        {
          type = ACTION_TYPE.ACTION_F_DEAD;
        }
        action = new ActionStruct(type, this, attAction.Player);
        action.damage = damage;
      }
    }
    else if (attAction.Type == ACTION_TYPE.ACTION_P_HURT
    || attAction.Type == ACTION_TYPE.ACTION_P_PARRY
    || attAction.Type == ACTION_TYPE.ACTION_P_DODGE)
    {
      // Here attAction.Player is the side that was hit. It gets the next attack turn, and buffs
      // tick on both sides.
      if (!attAction.TargetSelf)
      {
        attAction.Player.heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
        attAction.Player.DoRemoveBuff();
        DoRemoveBuff();
      }
      need_save = false;
    }
    else if (attAction.Type == ACTION_TYPE.ACTION_F_DEAD)
    {
      if (!attAction.TargetSelf)
      {
        // The opponent's death makes this side the winner.
        pState = PLAYER_STATE.STATE_WIN;
        heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
      }
      need_save = false;
    }
    else if (attAction.Type == ACTION_TYPE.ACTION_SHOT_ESCAPE
    || attAction.Type == ACTION_TYPE.ACTION_KILL_ESCAPE)
    {
      // Both escape-kill actions take all of this side's current HP. The death action has no
      // trigger.
      Damage damage = new Damage();
      damage.damage = info.Hp;
      info.reduceHp(info.Hp);

      ACTION_TYPE type = ACTION_TYPE.ACTION_F_DEAD;
      action = new ActionStruct(type, this, attAction.Player);
      action.damage = damage;
      action.Trigger = null;
      if (attAction.Type == ACTION_TYPE.ACTION_KILL_ESCAPE)
      {
        attAction.Player.ani.DoIdle();
      }
    }
    else if (attAction.Type == ACTION_TYPE.ACTION_ESCAPE)
    {
      // Only a side still in STATE_RUN moves on to watching the escape.
      if (pState == PLAYER_STATE.STATE_RUN)
      {
        pState = PLAYER_STATE.STATE_WIN_LOOK_ESCAPE;
        heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
      }
      need_save = false;
    }
    else if (attAction.Type == ACTION_TYPE.ACTION_RUNKILL_ESCAPE)
    {
      // The runner's kill is produced later by GenAttActionStruct in STATE_KILL_ESCAPE.
      pState = PLAYER_STATE.STATE_KILL_ESCAPE;
      heroUnit.ChangeState(COMBAT_STATE.STATE_ATT);
      return null;
    }

    // Same playback swap as in GenAttActionStruct, with the recorded HP change applied to the
    // stored action's player.
    if (Util.OneVsOneLocal.PlayingRec && need_save)
    {
      action = Util.OneVsOneLocal.SoloReport.getAction(-1);
      if (action != null)
      {
        action.Player = Util.OneVsOneLocal.GetPlayerByPos(action.player_pos);
        ActionStruct.UpdateAction(action);
        if (action.damage != null)
        {
          action.Player.info.RecHpChange(action.damage.damage);
        }
        if (action.trigger_pos == POS_TYPE.POS_LEFT || action.trigger_pos == POS_TYPE.POS_RIGHT)
        {
          action.Trigger = Util.OneVsOneLocal.GetPlayerByPos(action.trigger_pos);
        }
      }
    }

    if (Util.OneVsOneLocal.RecordingRec && action != null)
    {
      action.player_pos = action.Player.pos;
      if (action.Trigger != null)
      {
        action.trigger_pos = action.Trigger.pos;
      }

      Util.OneVsOneLocal.SoloReport.AddAction(action);
    }

    return action;
  }

  /// <summary>
  /// Shows a tutorial pointer over the attack, trick or big-skill button. Returns true only when a
  /// guide id was found and the guide was shown. It acts only in the story-guide or stage-guide
  /// context while one of that context's four guide steps is still pending.
  /// </summary>
  public bool ShowGuild(GUIDE_BTN_TYPE guild_btn)
  {
    bool is_story_guide = GameDataManager.Instance.pveData.LastStageID == -6;
    bool is_stage_guide = GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_3");
    if ((GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_1") ||
      GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_2") ||
      GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_3") ||
      GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_4")
      ) && is_story_guide
      || (GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_1") ||
      GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_2") ||
      GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_3") ||
      GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_4")
      ) && is_stage_guide)
    {
      int guild_id = 0;
      string text = null;
      // The attack button's position is the default. The trick and big-skill branches replace it
      // with their own button's position.
      SoloUtil.guide_Btn = guild_btn;

      UnityEngine.Vector3 screen_pos = Util.GetScrenPos(Util.OneVsOneLocal.Ui.btnAtt.gameObject);
      if (guild_btn == GUIDE_BTN_TYPE.GUIDE_BTN_ATT)
      {
        if (GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_1") && is_story_guide
          || GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_1") && is_stage_guide)
        {
          // The run camera is shown before the button position is read again, so the pointer uses
          // the position after the camera change.
          Util.OneVsOneLocal.ShowRunCamera();
          screen_pos = Util.GetScrenPos(Util.OneVsOneLocal.Ui.btnAtt.gameObject);
          // In this branch only the story context sets a guide id, so in the stage context the
          // method returns false.
          if (is_story_guide)
          {
            guild_id = GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STROY_ONEVSONE_1");
            text = XSanguoLuaEngine.Lua.doString(
              @"return DataManager.role:GetGuideWordById(4)").ToString();
          }
        }
      }
      else if (guild_btn == GUIDE_BTN_TYPE.GUIDE_BTN_TRICK)
      {
        screen_pos = Util.GetScrenPos(Util.OneVsOneLocal.Ui.btnTrick.gameObject);
        if (GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_3") && is_story_guide
          || GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_3") && is_stage_guide)
        {
          // In this branch only the stage context sets a guide id.
          if (is_stage_guide)
          {
            guild_id = GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_ONEVSONE_3");
            text = XSanguoLuaEngine.Lua.doString(
              @"return DataManager.role:GetGuideWordById(5)").ToString();
          }
        }
      }
      else if (guild_btn == GUIDE_BTN_TYPE.GUIDE_BTN_BIGSKILL)
      {
        screen_pos = Util.GetScrenPos(Util.OneVsOneLocal.Ui.btnBigSkill.gameObject);
        if (GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_4") && is_story_guide)
        {
          // Marking hasGuildBigskill stops checkShowBigSkillGuide from showing this guide again.
          hasGuildBigskill = true;
          guild_id = GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_STROY_ONEVSONE_4");
          text = XSanguoLuaEngine.Lua.doString(
            @"return DataManager.role:GetGuideWordById(7)").ToString();
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_4") && is_stage_guide)
        {
          hasGuildBigskill = true;
          guild_id = GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_ONEVSONE_4");
          text = XSanguoLuaEngine.Lua.doString(
            @"return DataManager.role:GetGuideWordById(7)").ToString();
        }
      }

      if (guild_id != 0)
      {

        // The y value is flipped against the screen height. Example: with a height of 720 and a
        // button at y 100, the guide gets 620.
        GuideReleaseSkill grs = new GuideReleaseSkill(
          guild_id, screen_pos.x, UnityEngine.Screen.height - screen_pos.y, true, true, text);
        grs.Show();
        return true;
      }
      else
      {
        return false;
      }
    }
    else
    {
      return false;
    }
  }

  /// <summary>
  /// Runs at most once per duel, because hasGuildBigskill is set before either guide is shown.
  /// </summary>
  public void checkShowBigSkillGuide()
  {
    if (info.showBigSkillGuild(this) && !hasGuildBigskill)
    {
      hasGuildBigskill = true;
      if (Util.BattleMgr.isStoryPvEBattle && GuideUtil.need_guide("GUIDE_INDEX_STROY_ONEVSONE_4"))
      {
        ShowGuild(GUIDE_BTN_TYPE.GUIDE_BTN_BIGSKILL);
      }
      else if (GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_3")
      && GuideUtil.need_guide("GUIDE_INDEX_ONEVSONE_3"))
      {
        ShowGuild(GUIDE_BTN_TYPE.GUIDE_BTN_TRICK);
      }
    }
  }

  public void DoAction(ActionStruct action)
  {
    heroUnit.DoAction(action);
  }

  /// <summary>
  /// During playback the recorded trigger is used instead of rolling again. A success is written to
  /// the report while recording.
  /// </summary>
  public void DoSecKill(PlayerStruct target)
  {
    bool sec_kill = false;
    if (Util.OneVsOneLocal.PlayingRec)
    {
      sec_kill = Util.OneVsOneLocal.SoloReport.sec_kill_trigger;
    }
    else
    {
      sec_kill = info.TriggerSeckill(target.info, 0);
    }

    if (sec_kill)
    {
      secKill = true;
      pState = PLAYER_STATE.STATE_SEC_KILL;
      // Both sides enter STATE_SEC_KILL, but only this side gets secKill. GenDefActionStruct uses
      // that flag to pick the winner.
      Util.OneVsOneLocal.GetOppPlayer(pos).pState = PLAYER_STATE.STATE_SEC_KILL;

      if (Util.OneVsOneLocal.RecordingRec)
      {
        Util.OneVsOneLocal.SoloReport.sec_kill_trigger = true;
      }
    }
  }

  /// <summary>
  /// During playback the recorded trigger replaces the roll.
  /// </summary>
  public void TriggerSneak(PlayerStruct target)
  {
    bool sneak = false;
    if (Util.OneVsOneLocal.PlayingRec)
    {
      sneak = Util.OneVsOneLocal.SoloReport.sneak_trigger;
    }
    else
    {
      sneak = SoloUtil.TriggerSneak(info, target.info);
    }

    if (sneak)
    {
      // The lower-power side becomes the sneaker. Example: power 30 here against 50 on the target
      // sets sneakOpp here and sneakedByOpp on the target. With equal power no flag is set, but
      // the trigger is still recorded.
      if (info.GetPower() < target.info.GetPower())
      {
        sneakOpp = true;
        target.sneakedByOpp = true;
      }
      else if (info.GetPower() > target.info.GetPower())
      {
        sneakedByOpp = true;
        target.sneakOpp = true;
      }

      if (Util.OneVsOneLocal.RecordingRec)
      {
        Util.OneVsOneLocal.SoloReport.sneak_trigger = true;
      }
    }
  }

  /// <summary>
  /// Applies the solo skill with this id, if SoloUtil finds its template.
  /// </summary>
  public void GenSoloSkillBuff(int skill)
  {
    DuelSkillTemplateView t_skill = SoloUtil.GetSoloSkill(skill);
    if (t_skill != null)
    {
      info.GenSoloSkillBuff(this, t_skill);
    }
  }

  /// <summary>
  /// Same roll as DoSecKill, but without the report or any pState change; the caller gets the
  /// result.
  /// </summary>
  public bool SerDoSecKill(PlayerStruct target)
  {
    bool sec_kill = false;
    sec_kill = info.TriggerSeckill(target.info, 0);

    if (sec_kill)
    {
      secKill = true;
    }

    return sec_kill;
  }

  /// <summary>
  /// Same rules as TriggerSneak, with no report access. It returns the roll even when equal power
  /// left both sides unflagged.
  /// </summary>
  public bool SerTriggerSneak(PlayerStruct target)
  {
    bool sneak = false;
    sneak = SoloUtil.TriggerSneak(info, target.info);

    if (sneak)
    {
      if (info.GetPower() < target.info.GetPower())
      {
        sneakOpp = true;
        target.sneakedByOpp = true;
      }
      else if (info.GetPower() > target.info.GetPower())
      {
        sneakedByOpp = true;
        target.sneakOpp = true;
      }
    }

    return sneak;
  }
}
