/*
 * Static helpers for one-versus-one duels. InitSoloSkillConfig fills a four-slot cache of duel
 * skill templates once, and later lookups search that cache by id. The crit, dodge, block and
 * sneak checks all roll through isHit on a 1..10000 scale. The remaining methods classify
 * ACTION_TYPE values and map them to animation clip names and to the sound, voice-line and effect
 * resource names that ActionStruct and Effect read when an action is built.
 */
using com.GardeVan.Protocol;
using System;
using UnityEngine;

public class SoloUtil
{
    public const int attID = -1;
    public const int defID = -2;
    public const int trickID = -3;
    public const int arrowSneakID = 2;
    public const int bigSkillID = 4;
    public static GUIDE_BTN_TYPE guide_Btn = GUIDE_BTN_TYPE.GUIDE_BTN_NONE;
    /// <summary>
    /// Becomes true only after every cache slot has been filled, and from then on it blocks further
    /// InitSoloSkillConfig calls.
    /// </summary>
    public static bool hasSoloSkill = false;
    /// <summary>
    /// Slots hold ids -1, -2, -3 and 2 in that order, matching attID, defID, trickID and
    /// arrowSneakID.
    /// </summary>
    private static DuelSkillTemplateView[] soloSkills = new DuelSkillTemplateView[4];
    public const int Max_Damage_Res = 0x19c8;
    public const int Max_AddAnger_Num = 200;
    /// <summary>
    /// GetActionName indexes this table by the numeric ACTION_TYPE value for types it does not
    /// special-case, so the entry order must follow the enum order.
    /// </summary>
    public static string[] ACTION_NAMES_STRING = new string[] { 
        "Take 001", "p_attack01", "p_attack02", "p_attack03", "p_attack04", "p_attack05", "p_attack06", "p_shoot", "f_defy", "p_parry", "p_dodge", "p_hurt", "f_run", "f_idle", "f_attack01", "f_attack02", 
        "f_attack03", "f_attack04", "f_skill01", "f_parry", "f_hurt", "f_win", "f_dead"
     };
    public const string P_SHOOT_01_1 = "/res/xSanguo/effect/p_shoot_01_1.assetBundles";
    public const string P_SHOOT_01_2 = "/res/xSanguo/effect/p_shoot_01_2.assetBundles";
    public const string P_SHOOT_01_3 = "/res/xSanguo/effect/p_shoot_01_3.assetBundles";
    public const string P_SHOOT_01_HIT01 = "/res/xSanguo/effect/p_shoot_01_hit01.assetBundles";
    public const string P_HIT_ANI = "/res/xSanguo/effect/qizhan_hit.assetBundles";
    public const string POWER_STRING = "武力%";
    public const string RES_DAMAGE_STRING = "免伤%";
    public const string DODGE_STRING = "闪避%";
    public const string CRIT_STRING = "暴击%";
    public const int Ten_Thousand = 0x2710;
    public const int Thousand = 0x3e8;
    public const int MaxSp = 0x3e8;
    public const int Sp_By_Damage = 200;
    public const int Sp_After_Attack = 200;
    public const string SEC_KILL_ANI_NAME = "/res/xSanguo/effect/zhugong_jiaofeng.assetBundles";
    public const string SEC_KILL_SOUND_NAME = "/res/xSanguo/sound/fight/dantiao_pengzhuang.assetBundles";
    public const string SOLO_SOUND_PATH = "/res/xSanguo/sound/solo/";
    public const float ACTION_SHOT_ESCAPE_TIME = 1.55f;
    public const float SPRINT_TIME = 2f;
    public const float SPRINT_SECKILL_TIME = 0.5f;
    public const float ESCAPE_TIME = 1.8f;
    public const float SPRINT_BESNEAKED_TIME = 1.55f;
    public const float DEFAULT_TIME = 1f;
    public const float PREPARE_TIME = 2f;
    public const float INTERVAL_TIME = 0.1f;

    /// <summary>
    /// Linear search that skips empty slots, so it returns false for every id until a matching
    /// template is cached.
    /// </summary>
    public static bool IsSoloSkill(int skillId)
    {
        foreach (DuelSkillTemplateView duel in soloSkills)
        {
            if ((duel != null) && (duel.id == skillId))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same search as IsSoloSkill, returning the template itself or null.
    /// </summary>
    public static DuelSkillTemplateView GetSoloSkill(int skillId)
    {
        foreach (DuelSkillTemplateView duel in soloSkills)
        {
            if ((duel != null) && (duel.id == skillId))
            {
                return duel;
            }
        }
        return null;
    }

    /// <summary>
    /// Places each view whose id matches a slot; a later view with the same id overwrites an
    /// earlier one, and views with other ids are ignored. If any slot is still empty, the method
    /// returns without setting hasSoloSkill, so a later call can fill the rest.
    /// </summary>
    public static void InitSoloSkillConfig(DuelSkillTemplateView[] views)
    {
        if (!hasSoloSkill)
        {
            foreach (DuelSkillTemplateView duel in views)
            {
                if (duel.id == -1)
                {
                    soloSkills[0] = duel;
                }
                else if (duel.id == -2)
                {
                    soloSkills[1] = duel;
                }
                else if (duel.id == -3)
                {
                    soloSkills[2] = duel;
                }
                else if (duel.id == 2)
                {
                    soloSkills[3] = duel;
                }
            }
            foreach (DuelSkillTemplateView duel2 in soloSkills)
            {
                if (duel2 == null)
                {
                    return;
                }
            }
            views = null;
            hasSoloSkill = true;
        }
    }

    /// <summary>
    /// Crit chance is the attacker's crit rate minus the defender's crit resistance, floored at
    /// zero, out of 10000. For example, 1500 against 500 gives a 10% roll.
    /// </summary>
    public static bool calculateCrit(PlayerInfo attack, PlayerInfo def)
    {
        int min = attack.getCritRate() - def.getCritResRate();
        min = Mathf.Max(0, min);
        return isHit(min, 0x2710);
    }

    /// <summary>
    /// Only the defender's dodge value counts; the attacker argument is not read.
    /// </summary>
    public static bool calculateDodge(PlayerInfo attack, PlayerInfo def)
    {
        return isHit(def.getDodge(), 0x2710);
    }

    /// <summary>
    /// Block chance is defCalm / ((defCalm + attCalm) * 2 * revise), capped at 0.25 and scaled to
    /// the 10000 range. With both calm values at 100 and revise 1, that is 100/400 = 0.25, a 25%
    /// roll. A defender with zero calm never blocks, which also avoids dividing by zero when both
    /// are zero.
    /// </summary>
    public static bool calculateBlock(PlayerInfo attack, PlayerInfo def, float revise)
    {
        if (def.getCalm() == 0)
        {
            return false;
        }
        float f = ((float) def.getCalm()) / (((def.getCalm() + attack.getCalm()) * 2) * revise);
        f = Mathf.Min(f, 0.25f);
        return isHit((int) (f * 10000f), 0x2710);
    }

    /// <summary>
    /// Draws an integer from 1 to max inclusive, since the int overload of Random.Range excludes
    /// its upper bound. It hits when the draw is at most min, so the chance is min/max: a min of 0
    /// or less never hits, and a min of max or more always does.
    /// </summary>
    public static bool isHit(int min, int max)
    {
        int num = UnityEngine.Random.Range(1, max + 1);
        return (num <= min);
    }

    /// <summary>
    /// Sprint, escape and besneaked types share the "f_run" clip, sneak shot and shot escape share
    /// "p_shoot", and a shoot hurt uses "p_hurt". Other types index ACTION_NAMES_STRING directly.
    /// </summary>
    public static string GetActionName(ACTION_TYPE type)
    {
        if ((((type == ACTION_TYPE.ACTION_SPRINT) || (type == ACTION_TYPE.ACTION_SPRINT_SECKILL)) || ((type == ACTION_TYPE.ACTION_ESCAPE) || (type == ACTION_TYPE.ACTION_RUNKILL_ESCAPE))) || (type == ACTION_TYPE.ACTION_SPRINT_BESNEAKED))
        {
            return ACTION_NAMES_STRING[12];
        }
        if (type == ACTION_TYPE.ACTION_SNEAK_SHOT)
        {
            return ACTION_NAMES_STRING[7];
        }
        if (isShotDefAction(type))
        {
            return ACTION_NAMES_STRING[11];
        }
        if (type == ACTION_TYPE.ACTION_SHOT_ESCAPE)
        {
            return ACTION_NAMES_STRING[7];
        }
        return ACTION_NAMES_STRING[(int) type];
    }

    /// <summary>
    /// Returns the clip that follows the action: "f_idle" after defy, win and the shots; "f_run"
    /// after attacks, hurt, parry, dodge and shoot hurt; otherwise null.
    /// </summary>
    public static string GetQueActionName(ACTION_TYPE type)
    {
        if ((((type == ACTION_TYPE.ACTION_F_DEFY) || (type == ACTION_TYPE.ACTION_F_WIN)) || (type == ACTION_TYPE.ACTION_P_SHOOT)) || (type == ACTION_TYPE.ACTION_SHOT_ESCAPE))
        {
            return ACTION_NAMES_STRING[13];
        }
        if (((((isPAttAction(type) || isFAttAction(type)) || (type == ACTION_TYPE.ACTION_P_HURT)) || ((type == ACTION_TYPE.ACTION_P_PARRY) || (type == ACTION_TYPE.ACTION_P_DODGE))) || isShotDefAction(type)))
        {
            return ACTION_NAMES_STRING[12];
        }
        return null;
    }

    public static bool isBigSkill(ACTION_TYPE type)
    {
        return (type == ACTION_TYPE.ACTION_P_ATTACK06);
    }

    /// <summary>
    /// Show actions use the animator's defy key. The others build a per-hero path from
    /// SOLO_SOUND_PATH, the hero id and a numbered suffix, so hero 12 dying gives SOLO_SOUND_PATH +
    /// "12_5.assetBundles". Types without a voice return null.
    /// </summary>
    public static string GetTalkSoundResName(ACTION_TYPE type, PlayerStruct player)
    {
        if (isShowAction(type))
        {
            return player.Ani.talk_defy_key;
        }
        int heroId = player.Info.HeroId;
        if (isBigSkill(type))
        {
            return ((SOLO_SOUND_PATH + heroId + "_3.assetBundles"));
        }
        if (type == ACTION_TYPE.ACTION_F_DEAD)
        {
            return ((SOLO_SOUND_PATH + heroId + "_5.assetBundles"));
        }
        if (type == ACTION_TYPE.ACTION_F_WIN)
        {
            return ((SOLO_SOUND_PATH + heroId + "_4.assetBundles"));
        }
        if (type == ACTION_TYPE.ACTION_ESCAPE)
        {
            return ((SOLO_SOUND_PATH + heroId + "_7.assetBundles"));
        }
        if ((type == ACTION_TYPE.ACTION_SHOT_ESCAPE) || (type == ACTION_TYPE.ACTION_RUNKILL_ESCAPE))
        {
            return ((SOLO_SOUND_PATH + heroId + "_8.assetBundles"));
        }
        if (type == ACTION_TYPE.ACTION_LOOK_ESCAPE_SUC)
        {
            return ((SOLO_SOUND_PATH + heroId + "_8.assetBundles"));
        }
        return null;
    }

    public static bool isShowAction(ACTION_TYPE type)
    {
        return ((type == ACTION_TYPE.ACTION_SHOW_LEFT) || ((type == ACTION_TYPE.ACTION_SHOW_RIGHT) || (type == ACTION_TYPE.ACTION_F_DEFY)));
    }

    /// <summary>
    /// Relies on the P attack values being contiguous in ACTION_TYPE; the F attack check below
    /// relies on the same for its range.
    /// </summary>
    public static bool isPAttAction(ACTION_TYPE type)
    {
        return ((type >= ACTION_TYPE.ACTION_P_ATTACK01) && (type <= ACTION_TYPE.ACTION_P_ATTACK06));
    }

    public static bool isFAttAction(ACTION_TYPE type)
    {
        return ((type >= ACTION_TYPE.ACTION_F_ATTACK01) && (type <= ACTION_TYPE.ACTION_F_ATTACK04));
    }

    /// <summary>
    /// Returns null whenever the hero has no voice-line config or the type has no line. Show
    /// actions pick their line by whether the player stands at Defy_pos.
    /// </summary>
    public static string GetTalkSoundContent(ACTION_TYPE type, PlayerStruct player)
    {
        HeroVoiceLinesConfig heroVoiceLinesConfig = GameDataManager.Instance.getHeroVoiceLinesConfig(player.Info.HeroId);
        if (isShowAction(type) && (heroVoiceLinesConfig != null))
        {
            return heroVoiceLinesConfig.getOneVsOneTalk(player.Pos == Util.OneVsOneLocal.Defy_pos);
        }
        if (isBigSkill(type) && (heroVoiceLinesConfig != null))
        {
            return heroVoiceLinesConfig.getOneVsOneBigSkillTalk();
        }
        if ((type == ACTION_TYPE.ACTION_ESCAPE) && (heroVoiceLinesConfig != null))
        {
            return heroVoiceLinesConfig.getEscapeTalk();
        }
        if (((type == ACTION_TYPE.ACTION_SHOT_ESCAPE) || (type == ACTION_TYPE.ACTION_RUNKILL_ESCAPE)) && (heroVoiceLinesConfig != null))
        {
            return heroVoiceLinesConfig.getShotEscapeTalk();
        }
        if (type == ACTION_TYPE.ACTION_LOOK_ESCAPE_SUC)
        {
            if (heroVoiceLinesConfig != null)
            {
                return heroVoiceLinesConfig.getShotEscapeTalk();
            }
        }
        else
        {
            if ((type == ACTION_TYPE.ACTION_F_DEAD) && (heroVoiceLinesConfig != null))
            {
                return heroVoiceLinesConfig.getLoseTalk();
            }
            if ((type == ACTION_TYPE.ACTION_F_WIN) && (heroVoiceLinesConfig != null))
            {
                return heroVoiceLinesConfig.getWinTalk();
            }
        }
        return null;
    }

    /// <summary>
    /// Left-side F attacks get the same sound as SEC_KILL_SOUND_NAME. Big skills and second kills
    /// use the player's configured sound; without one they log an error and return null. Parry,
    /// hurt, death and dodge use the trigger's attack sound and otherwise fall back to the generic
    /// hit sound with a logged warning. A shoot hurt gets its own hit sound.
    /// </summary>
    public static string GetEffectSoundResName(ACTION_TYPE type, PlayerStruct player, PlayerStruct trigger)
    {
        if (isFAttAction(type) && (player.Pos == POS_TYPE.POS_LEFT))
        {
            return "/res/xSanguo/sound/fight/dantiao_pengzhuang.assetBundles";
        }
        if ((isBigSkill(type) || (type == ACTION_TYPE.ACTION_SECKILL)))
        {
            if ((player.Ani.ActionConfig != null) && (player.Ani.ActionConfig.sound != null))
            {
                return ("/res/xSanguo/sound/fight/" + player.Ani.ActionConfig.sound + ".assetBundles");
            }
            Debuger.LogError("单挑技能脚本sound 未配置");
        }
        else if ((isDefAction(type) || (type == ACTION_TYPE.ACTION_P_DODGE)))
        {
            if (((trigger != null) && (trigger.Ani.ActionConfig != null)) && (trigger.Ani.ActionConfig.sound_attack != null))
            {
                return ("/res/xSanguo/sound/fight/" + trigger.Ani.ActionConfig.sound_attack + ".assetBundles");
            }
            if ((trigger != null) && (trigger.Ani.ActionConfig != null))
            {
                if (trigger.Ani.ActionConfig.sound_attack == null)
                {
                    Debuger.LogError("单挑技能脚本sound_attack 未配置");
                }
            }
            Debuger.LogWarning("GetEffectSoundResName::trigger!=null");
            return "/res/xSanguo/sound/fight/hit.assetBundles";
        }
        if (isShotDefAction(type))
        {
            return "/res/xSanguo/sound/fight/hit_gong01.assetBundles";
        }
        return null;
    }

    public static bool isDefAction(ACTION_TYPE type)
    {
        return (((type == ACTION_TYPE.ACTION_P_PARRY) || (type == ACTION_TYPE.ACTION_P_HURT)) || (type == ACTION_TYPE.ACTION_F_DEAD));
    }

    public static bool isShotDefAction(ACTION_TYPE type)
    {
        return (type == ACTION_TYPE.ACTION_SHOOT_HURT);
    }

    /// <summary>
    /// Checks run in order. A left-side F attack gets SEC_KILL_ANI_NAME, a shoot hurt gets
    /// P_SHOOT_01_HIT01, parry, hurt and death get P_HIT_ANI, and shots get P_SHOOT_01_2. A big
    /// skill reads player.Info.SkillT.icon, so SkillT must be set for it.
    /// </summary>
    public static string GetEffectAniResName(ACTION_TYPE type, PlayerStruct player)
    {
        if (isFAttAction(type) && (player.Pos == POS_TYPE.POS_LEFT))
        {
            return "/res/xSanguo/effect/zhugong_jiaofeng.assetBundles";
        }
        if (isShotDefAction(type))
        {
            return "/res/xSanguo/effect/p_shoot_01_hit01.assetBundles";
        }
        if (isDefAction(type) || isShotDefAction(type))
        {
            return "/res/xSanguo/effect/qizhan_hit.assetBundles";
        }
        if (isShotAction(type))
        {
            return "/res/xSanguo/effect/p_shoot_01_2.assetBundles";
        }
        if (isBigSkill(type) && !string.IsNullOrEmpty(player.Info.SkillT.icon))
        {
            return ("/res/xSanguo/effect/" + player.Info.SkillT.icon + ".assetBundles");
        }
        return null;
    }

    public static bool isShotAction(ACTION_TYPE type)
    {
        return (((type == ACTION_TYPE.ACTION_P_SHOOT) || (type == ACTION_TYPE.ACTION_SHOT_ESCAPE)) || (type == ACTION_TYPE.ACTION_SNEAK_SHOT));
    }

    /// <summary>
    /// Block maps to parry and Dodge to dodge; every other result plays the hurt reaction.
    /// </summary>
    public static ACTION_TYPE GetDefActionType(AttackResult result)
    {
        if (result == AttackResult.Block)
        {
            return ACTION_TYPE.ACTION_P_PARRY;
        }
        if (result == AttackResult.Dodge)
        {
            return ACTION_TYPE.ACTION_P_DODGE;
        }
        return ACTION_TYPE.ACTION_P_HURT;
    }

    /// <summary>
    /// Sneak chance grows with the power gap, as |high - low| * 10000 / (high + low). Powers of 300
    /// and 100 give 200 * 10000 / 400 = 5000, a 50% roll. A successful roll still yields false when
    /// mustNotSneak is set, and a failed roll yields true when mustSneak is set.
    /// </summary>
    public static bool TriggerSneak(PlayerInfo high, PlayerInfo low)
    {
        int num = (Mathf.Abs((int) (high.GetPower() - low.GetPower())) * 0x2710) / (high.GetPower() + low.GetPower());
        if (isHit(num, 0x2710))
        {
            return (!Util.OneVsOneLocal.mustNotSneak);
        }
        return Util.OneVsOneLocal.mustSneak;
    }
}
