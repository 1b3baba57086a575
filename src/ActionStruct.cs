/*
 * Describes one queued duel action. The constructor works out, from an ACTION_TYPE and the acting
 * player, the animation and follow-up clip names, the duration, whether the action targets its own
 * player, and an Effect holding the sound, voice-line and visual resource names that SoloUtil
 * looks up. UpdateAction can later recompute the duration, and it swaps in a fallback attack type
 * when the hero's animation set lacks the requested clip. getActionTime picks a duration from
 * fixed values, the hero's talk timings or clip lengths in HeroActionDic. ActionBeginTime and
 * ActionOverTime are only stored here for callers to fill.
 */
using System;
using UnityEngine;

public class ActionStruct
{
    private Effect effect;
    private ACTION_TYPE type;
    private string actionName;
    private string actionQueName;
    private float actionBeginTime;
    private float actionOverTime;
    public POS_TYPE player_pos = POS_TYPE.POS_NONE;
    private PlayerStruct player;
    public POS_TYPE trigger_pos = POS_TYPE.POS_NONE;
    /// <summary>
    /// The constructor sets this only for ACTION_F_DEAD. For other types it stays null unless it is
    /// assigned through Trigger, even though the Effect was still given the trigger.
    /// </summary>
    private PlayerStruct trigger;
    private bool targetSelf;
    /// <summary>
    /// Set only when the big skill (ACTION_P_ATTACK06) belongs to the player standing at the local
    /// player's position.
    /// </summary>
    public bool slowAction;

    public ActionStruct()
    {
    }

    public ActionStruct(ACTION_TYPE type, PlayerStruct player, PlayerStruct trigger = null)
    {
        // A death action hides the local control buttons as soon as it is built.
        if (type == ACTION_TYPE.ACTION_F_DEAD)
        {
            Util.OneVsOneLocal.Ui.HideControlBtns();
        }
        this.player = player;
        if (type == ACTION_TYPE.ACTION_F_DEAD)
        {
            this.trigger = trigger;
        }
        this.type = type;
        this.targetSelf = false;
        bool buffSkill = false;
        // A big skill whose SkillT target is "self" is a buff. Its damage is generated from the
        // player's own info against itself, and the flag also changes how getActionTime picks the
        // duration.
        if ((SoloUtil.isBigSkill(type) && (player.Info.SkillT != null)) && player.Info.SkillT.target.Equals("self"))
        {
            this.damage = player.Info.GenDamage(player.Info);
            buffSkill = true;
        }
        // Self buffs, both sprint variants, F attacks and the sprint second kill all act on their
        // own player. Every other type leaves targetSelf false.
        if (buffSkill)
        {
            this.targetSelf = true;
        }
        else if ((type == ACTION_TYPE.ACTION_SPRINT) || (type == ACTION_TYPE.ACTION_SPRINT_BESNEAKED))
        {
            this.targetSelf = true;
        }
        else if (SoloUtil.isFAttAction(type))
        {
            this.targetSelf = true;
        }
        else if (type == ACTION_TYPE.ACTION_SPRINT_SECKILL)
        {
            this.targetSelf = true;
        }
        // The Effect is built from the original type, before the ACTION_KILL_ESCAPE remap below,
        // so its sounds and visuals follow the escape type.
        this.effect = new Effect(type, player, trigger);
        // Only the local parameter changes. Type keeps ACTION_KILL_ESCAPE, while the animation
        // names and duration come from ACTION_P_ATTACK01.
        if (type == ACTION_TYPE.ACTION_KILL_ESCAPE)
        {
            type = ACTION_TYPE.ACTION_P_ATTACK01;
        }
        if (SoloUtil.isBigSkill(type) && (player.Pos == Util.OneVsOneLocal.PlayerPos))
        {
            this.slowAction = true;
        }
        this.actionName = SoloUtil.GetActionName(type);
        this.actionQueName = SoloUtil.GetQueActionName(type);
        this.actionTime = this.getActionTime(type, player, buffSkill);
    }

    /// <summary>
    /// Refreshes a built action against the player's current animation data. Durations for self
    /// buffs and show actions are recomputed. A P or F attack whose clip name is missing from
    /// HeroActionDic is replaced by the type the animation component offers, and the name and
    /// duration are derived again from that new type.
    /// </summary>
    public static void UpdateAction(ActionStruct action)
    {
        bool buffSkill = false;
        if (SoloUtil.isBigSkill(action.Type) && ((action.Player.Info.SkillT != null)))
        {
            if (action.Player.Info.SkillT.target.Equals("self"))
            {
                buffSkill = true;
                action.actionTime = action.getActionTime(action.Type, action.Player, buffSkill);
            }
        }
        if (SoloUtil.isShowAction(action.Type))
        {
            action.actionTime = action.getActionTime(action.Type, action.Player, buffSkill);
        }
        if (SoloUtil.isPAttAction(action.Type) && !action.Player.Ani.HeroActionDic.ContainsKey(action.ActionName))
        {
            action.Type = action.Player.Ani.GetPActionType(SoloUtil.isBigSkill(action.Type));
            action.ActionName = SoloUtil.GetActionName(action.Type);
            action.actionTime = action.getActionTime(action.Type, action.Player, buffSkill);
        }
        if (SoloUtil.isFAttAction(action.Type) && !action.Player.Ani.HeroActionDic.ContainsKey(action.ActionName))
        {
            action.Type = action.Player.Ani.GetSecActionType(action.Player.Info.HeroId);
            action.ActionName = SoloUtil.GetActionName(action.Type);
            action.actionTime = action.getActionTime(action.Type, action.Player, buffSkill);
        }
    }

    public Effect Effect
    {
        get
        {
            return this.effect;
        }
        set
        {
            this.effect = value;
        }
    }

    /// <summary>
    /// Filled by the constructor only for self-targeted big skills; otherwise it stays null until a
    /// caller sets it.
    /// </summary>
    public Damage damage { get; set; }

    public ACTION_TYPE Type
    {
        get
        {
            return this.type;
        }
        set
        {
            this.type = value;
        }
    }

    public string ActionName
    {
        get
        {
            return this.actionName;
        }
        set
        {
            this.actionName = value;
        }
    }

    public string ActionQueName
    {
        get
        {
            return this.actionQueName;
        }
        set
        {
            this.actionQueName = value;
        }
    }

    public float ActionBeginTime
    {
        get
        {
            return this.actionBeginTime;
        }
        set
        {
            this.actionBeginTime = value;
        }
    }

    public float ActionOverTime
    {
        get
        {
            return this.actionOverTime;
        }
        set
        {
            this.actionOverTime = value;
        }
    }

    public float actionTime { get; set; }

    public PlayerStruct Player
    {
        get
        {
            return this.player;
        }
        set
        {
            this.player = value;
        }
    }

    public PlayerStruct Trigger
    {
        get
        {
            return this.trigger;
        }
        set
        {
            this.trigger = value;
        }
    }

    public bool TargetSelf
    {
        get
        {
            return this.targetSelf;
        }
        set
        {
            this.targetSelf = value;
        }
    }

    /// <summary>
    /// Returns the duration in seconds. Show actions and ACTION_F_WIN use the hero's talk timings,
    /// and the sprint, escape, prepare and run types get fixed values. Everything else uses the
    /// clip length stored in HeroActionDic under the type's animation name, or falls back to 1 when
    /// the animator, the name or the entry is missing.
    /// </summary>
    public float getActionTime(ACTION_TYPE type, PlayerStruct player, bool buffSkill = false)
    {
        if (SoloUtil.isShowAction(type))
        {
            return player.Ani.talk_defy_time;
        }
        if (type == ACTION_TYPE.ACTION_SPRINT)
        {
            return 2f;
        }
        if (type == ACTION_TYPE.ACTION_F_WIN)
        {
            return player.Ani.talk_win_time;
        }
        if (type == ACTION_TYPE.ACTION_SHOT_ESCAPE)
        {
            return 1.55f;
        }
        // ACTION_F_WIN was already handled above, so a successful look-escape skips talk_win_time
        // and is timed by the dictionary clip length for ACTION_F_WIN's animation name.
        if (type == ACTION_TYPE.ACTION_LOOK_ESCAPE_SUC)
        {
            type = ACTION_TYPE.ACTION_F_WIN;
        }
        if (type == ACTION_TYPE.ACTION_SPRINT_SECKILL)
        {
            return 0.5f;
        }
        if (type == ACTION_TYPE.ACTION_ESCAPE)
        {
            return 1.8f;
        }
        if (type == ACTION_TYPE.ACTION_SPRINT_BESNEAKED || (type == ACTION_TYPE.ACTION_SNEAK_SHOT))
        {
            return 1.55f;
        }
        if (type == ACTION_TYPE.ACTION_PREPARE)
        {
            return 2f;
        }
        if (type == ACTION_TYPE.ACTION_F_RUN)
        {
            return 0.1f;
        }
        string actionName = SoloUtil.GetActionName(type);
        if ((player.Ani.Ani != null) && (actionName != null) && player.Ani.HeroActionDic.ContainsKey(actionName))
        {
            float target = player.Ani.HeroActionDic[actionName];
            // P attacks prefer the time configured in ActionConfig, but a self buff ignores it and
            // uses the raw clip length.
            if (SoloUtil.isPAttAction(type))
            {
                if (player.Ani.ActionConfig != null)
                {
                    target = player.Ani.ActionConfig.getTime(actionName);
                }
                else
                {
                    target = player.Ani.HeroActionDic[actionName];
                }
                if (buffSkill)
                {
                    target = player.Ani.HeroActionDic[actionName];
                }
            }
            else if (SoloUtil.isFAttAction(type))
            {
                // F attacks run for half the clip: a 1.2 second clip gives 0.6.
                target /= 2f;
            }
            return target;
        }
        return 1f;
    }
}

/// <summary>
/// Outcome of one hit: the amount, the crit flag, the protocol AttackResult, the skill id and any
/// buff it carries.
/// </summary>
public class Damage
{
    public bool redbg;
    public int damage;
    public bool crit;
    public com.GardeVan.Protocol.AttackResult attackResult;
    public int skillId;
    public com.GardeVan.Protocol.DuelBuffView buff;

    public Damage()
    {
    }

    public Damage(bool redbg, int damage, bool crit, com.GardeVan.Protocol.AttackResult attackResult, int skillId, com.GardeVan.Protocol.DuelBuffView buff)
    {
        this.redbg = redbg;
        this.damage = damage;
        this.crit = crit;
        this.attackResult = attackResult;
        this.skillId = skillId;
        this.buff = buff;
    }
}

/// <summary>
/// Resource names for what an action plays: a voice-line sound and its text, a hit or skill sound,
/// a visual effect, and a death sound.
/// </summary>
public class Effect
{
    public string Talk_sound_res_name;
    public string Talk_sound_content;
    public string Effect_sound_res_name;
    public string Effect_ani_res_name;
    public string Effect_sound_dead_res_name;

    public Effect(string talkSoundResName, string talkSoundContent, string effectSoundResName, string effectAniResName, string effectSoundDeadResName)
    {
        this.Talk_sound_res_name = talkSoundResName;
        this.Talk_sound_content = talkSoundContent;
        this.Effect_sound_res_name = effectSoundResName;
        this.Effect_ani_res_name = effectAniResName;
        this.Effect_sound_dead_res_name = effectSoundDeadResName;
    }

    public Effect(ACTION_TYPE type, PlayerStruct player, PlayerStruct trigger)
    {
        this.InitAttDetail(type, player, trigger);
    }

    /// <summary>
    /// Fills the names through SoloUtil lookups, each of which may return null when the type has no
    /// such resource. The death sound is built from ActionConfig.code only for ACTION_F_DEAD with a
    /// config present; otherwise that field keeps its current value.
    /// </summary>
    public void InitAttDetail(ACTION_TYPE type, PlayerStruct player, PlayerStruct trigger)
    {
        if (type == ACTION_TYPE.ACTION_F_DEAD && player.Ani.ActionConfig != null)
        {
            this.Effect_sound_dead_res_name = "/res/xSanguo/sound/fight/" + player.Ani.ActionConfig.code + "_dead.assetBundles";
        }
        this.Talk_sound_res_name = SoloUtil.GetTalkSoundResName(type, player);
        this.Talk_sound_content = SoloUtil.GetTalkSoundContent(type, player);
        this.Effect_sound_res_name = SoloUtil.GetEffectSoundResName(type, player, trigger);
        this.Effect_ani_res_name = SoloUtil.GetEffectAniResName(type, player);
    }
}
