/*
 * Holds the recorded sequence of actions for a one-on-one duel together with its outcome fields,
 * and converts it to and from the SoloReportN network form. Actions are appended through AddAction
 * and read back in order through getAction, which moves the actionIndex cursor; isWrongAction
 * inspects the action at that same cursor. The ai_skill integer packs two skill ids into one value
 * through the Set and Get skill methods. When a report is rebuilt from SoloReportN, each action's
 * Player and Trigger are looked up from Util.OneVsOneLocal by position, so that lookup must
 * already resolve the duel's players.
 */
using UnityEngine;
using System.Collections.Generic;
using com.GardeVan.Protocol;

public class SoloReport
{
	public POS_TYPE defy_pos = POS_TYPE.POS_NONE;
	public List<ActionStruct> actions = new List<ActionStruct> ();
	public string resultTalk;
    public bool  runEscape;
	public ACTION_TYPE runType;
	public int first_lasthp;
	public int second_lasthp;
	/// <summary>
	/// Serialized as an array of FloatIntPair in the dictionary's enumeration order; keys must stay
	/// unique because NConvertToL rebuilds it with Add.
	/// </summary>
	public Dictionary<float,int> controlOrder = new Dictionary<float, int>();
	public float skip_time;
	public POS_TYPE skip_defy_talk_pos=POS_TYPE.POS_NONE;
    public bool sneak_trigger;
	public bool sec_kill_trigger;
	public bool skip_battle;
	public int ai_skill;
	/// <summary>
	/// Read cursor into actions; getAction returns the entry here and advances it, while
	/// isWrongAction only peeks at it.
	/// </summary>
	public int actionIndex;


	/// <summary>
	/// Running count of AddAction calls that numbers its log lines; NConvertToL overwrites it with
	/// the stored value after re-adding every action.
	/// </summary>
	public int addActionIndex;

    public SoloReport()
    {

    }

    /// <summary>
    /// With the default type of -1 it returns the action at the cursor and advances. Type 0 looks
    /// for a death action: if the current one is ACTION_F_DEAD it is returned and consumed, if only
    /// the next one is, that next one is returned without moving the cursor, otherwise null. Type 1
    /// returns and consumes the current action only when it is ACTION_F_WIN. Any other non-negative
    /// type returns null without moving.
    /// </summary>
    public ActionStruct getAction(int type =-1)
    {

        if (actions != null)
        {
            if (actions.Count> actionIndex)
            {

                if (type >= 0)
                {
                    if (type == 0)
                    {
                        if (actions[actionIndex].Type == ACTION_TYPE.ACTION_F_DEAD)
                        {
                            return actions[actionIndex++];
                        }
                        else if (actionIndex + 1 < actions.Count && actions[actionIndex + 1].Type == ACTION_TYPE.ACTION_F_DEAD)
                        {
                            // Peek only: actionIndex stays put, so a following call with type -1
                            // still returns the current action first.
                            return actions[actionIndex + 1];
                        }
                    }
                    else if (type == 1)
                    {
                        if (actions[actionIndex].Type == ACTION_TYPE.ACTION_F_WIN)
                        {
                            return actions[actionIndex++];
                        }
                        else
                        {
                            return null;
                        }
                    }
                    return null;

                }
                else
                {
                    Debuger.LogWarning((actionIndex)+"getAction___________"+Util.OneVsOneLocal.GetPlayerByPos(actions[actionIndex].player_pos).Info.Name+"do..."+actions[actionIndex].Type+"/////trigger_pos=="+actions[actionIndex].trigger_pos+"......player id =="+
                                       Util.OneVsOneLocal.GetPlayerByPos (actions [actionIndex].player_pos).Info.getIdentity());
                    return actions[actionIndex++];
                }
            }
            else
            {
                // Running past the last action triggers the UI skip before returning null.
                Util.OneVsOneLocal.Ui.PlaySkip();
                Debuger.LogWarning("actions.Count<actionIndex");
                return null;
            }
        }
        else
        {
            Debuger.LogError("actions==null");
            return null;
        }
    }



	/// <summary>
	/// Returns true when the action at the cursor is a death action or a defence action (as judged
	/// by SoloUtil.isDefAction) whose player's identity differs from hitterId. It indexes actions
	/// directly, so the cursor must be below actions.Count when this is called.
	/// </summary>
	public bool isWrongAction(int hitterId)
	{

        if((actions[actionIndex].Type==ACTION_TYPE.ACTION_F_DEAD||SoloUtil.isDefAction(actions[actionIndex].Type))&&Util.OneVsOneLocal.GetPlayerByPos(actions[actionIndex].player_pos).Info.getIdentity()!=hitterId)
        {
            return true;
        }
		return false;
	}

    public void AddAction(ActionStruct action,bool init=false)
    {
        if (actions != null)
        {
            // With init, the stored position is taken from the action's Player; NConvertToL leaves
            // init off because it sets player_pos itself and derives Player from it.
            if (init)
            {
                action.player_pos = action.Player.Pos;
            }
            actions.Add(action);
            Debuger.LogWarning((addActionIndex++)+"AddAction___________" + action.Player.Info.Name + "do..." + action.Type + "/////trigger_pos==" + action.trigger_pos
                             +"......action's player's id == "+action.Player.Info.getIdentity());
        }
        else
        {
            Debuger.LogError("AddAction___________actions==null");
        }
    }

	/// <summary>
	/// ai_skill holds two ids, one in the tens and one in the units. A value of -10 or below counts
	/// as already holding a tens part, so id is added as the units; otherwise ai_skill is replaced
	/// by id.
	/// </summary>
	public void SetAiSoloSkillId(int id){
		if (ai_skill <= -10)
			ai_skill = ai_skill + id;
		else
			ai_skill = id;
	}

	/// <summary>
	/// Puts id in the tens: a negative ai_skill keeps its value and gains id*10, anything else is
	/// replaced. Example from 0: SetPlayerSoloSkillId(-3) gives -30, then SetAiSoloSkillId(-2)
	/// gives -32.
	/// </summary>
	public void SetPlayerSoloSkillId(int id){
		if (ai_skill < 0)
			ai_skill = ai_skill + id * 10;
		else
			ai_skill = id * 10;
	}

	/// <summary>
	/// C# integer division truncates toward zero, so -32 gives -3, the tens part. Values above -10
	/// are returned whole.
	/// </summary>
	public int GetAiSoloSkillId(){
		if (ai_skill <= -10)
			return ai_skill / 10;
		else
			return ai_skill;
	}

	/// <summary>
	/// For -32 the remainder is -2, the units part, which goes to SoloUtil.GetSoloSkill. A value
	/// above -10, such as 30, returns null.
	/// </summary>
	public DuelSkillTemplateView GetPlayerSoloSkillId(){
		if (ai_skill <= -10) {
			return SoloUtil.GetSoloSkill (ai_skill % 10);
		}
		return null;
	}

    /// <summary>
    /// Flattens the report: enums become ints, each action goes through LConverActionToN, and both
    /// cursors are copied so a restored report resumes at the same action.
    /// </summary>
    public static SoloReportN LConvertToN(SoloReport l_rec)
    {
        SoloReportN n_rec = new SoloReportN();

        n_rec.resultTalk = l_rec.resultTalk;
        n_rec.runEscape = l_rec.runEscape;
        n_rec.runType = (int)l_rec.runType;
        n_rec.firstLasthp = l_rec.first_lasthp;
        n_rec.secondLasthp = l_rec.second_lasthp;
        n_rec.defyPos = (int)l_rec.defy_pos;
        n_rec.skipDefyTalkPos = (int)l_rec.skip_defy_talk_pos;
        n_rec.skipTime = l_rec.skip_time;

        n_rec.sneakTrigger = l_rec.sneak_trigger;
        n_rec.secKillTrigger = l_rec.sec_kill_trigger;
        n_rec.skipBattle = l_rec.skip_battle;
        n_rec.aiSkill = l_rec.ai_skill;

        n_rec.actions = new ActionN[l_rec.actions.Count];
        for (int i = 0; i < n_rec.actions.Length; i++)
        {
            n_rec.actions[i] = LConverActionToN(l_rec.actions[i]);
        }

        // The array follows the dictionary's enumeration order; NConvertToL re-adds the pairs in
        // array order.
        n_rec.controlOrder = new FloatIntPair[l_rec.controlOrder.Keys.Count];
        int j = 0;
        foreach (float k in l_rec.controlOrder.Keys)
        {
            n_rec.controlOrder[j++] = new FloatIntPair(k, l_rec.controlOrder[k]);
        }
        n_rec.actionIndex = l_rec.actionIndex;
        n_rec.addActionIndex = l_rec.addActionIndex;
        return n_rec;
    }

    /// <summary>
    /// Positions and timing fields are copied as they are; Effect and damage become EffectN and
    /// DamageN only when present and otherwise stay null. The Player and Trigger objects are not
    /// carried, only their positions.
    /// </summary>
    public static ActionN LConverActionToN(ActionStruct l_act)
    {
        ActionN n_act = new ActionN();
        n_act.playerPos = (int)l_act.player_pos;
        n_act.triggerPos = (int)l_act.trigger_pos;
        if (l_act.Effect != null)
        {
            n_act.effect = new EffectN(l_act.Effect.Talk_sound_res_name, l_act.Effect.Talk_sound_content,
                                       l_act.Effect.Effect_sound_res_name, l_act.Effect.Effect_ani_res_name,
                                       l_act.Effect.Effect_sound_dead_res_name);
        }
        if (l_act.damage != null)
        {
            n_act.damage = new DamageN(l_act.damage.redbg, l_act.damage.damage, l_act.damage.crit
                                       , (int)l_act.damage.attackResult, l_act.damage.skillId, l_act.damage.buff);
        }
        n_act.type = (int)l_act.Type;
        n_act.actionName = l_act.ActionName;
        n_act.actionQueName = l_act.ActionQueName;
        n_act.actionBeginTime = l_act.ActionBeginTime;
        n_act.actionOverTime = l_act.ActionOverTime;
        n_act.targetSelf = l_act.TargetSelf;
        n_act.slowAction = l_act.slowAction;
        n_act.actionTime = l_act.actionTime;
        return n_act;
    }

    /// <summary>
    /// Both n_rec.actions and n_rec.controlOrder are read through Length, so they must be non-null
    /// arrays.
    /// </summary>
    public static SoloReport NConvertToL(SoloReportN n_rec)
    {
        SoloReport l_rec = new SoloReport();
        l_rec.resultTalk = n_rec.resultTalk;
        l_rec.runEscape = n_rec.runEscape;
        l_rec.runType = (ACTION_TYPE)n_rec.runType;
        l_rec.first_lasthp = n_rec.firstLasthp;
        l_rec.second_lasthp = n_rec.secondLasthp;
        l_rec.defy_pos = (POS_TYPE)n_rec.defyPos;
        l_rec.skip_defy_talk_pos = (POS_TYPE)n_rec.skipDefyTalkPos;
        l_rec.skip_time = n_rec.skipTime;
        l_rec.sneak_trigger = n_rec.sneakTrigger;
        l_rec.sec_kill_trigger = n_rec.secKillTrigger;
        l_rec.skip_battle = n_rec.skipBattle;
        l_rec.ai_skill = n_rec.aiSkill;
        for (int i = 0; i < n_rec.actions.Length; i++)
        {
            // AddAction without init keeps the player_pos set during conversion and bumps
            // addActionIndex, which is overwritten below.
            l_rec.AddAction(NConverActionToL(n_rec.actions[i]));
        }
        for (int i = 0; i < n_rec.controlOrder.Length; i++)
        {
            // Dictionary.Add throws on a repeated key, so a duplicate float in the array stops the
            // conversion.
            l_rec.controlOrder.Add(n_rec.controlOrder[i].floatVal, n_rec.controlOrder[i].intVal);
        }
        l_rec.actionIndex = n_rec.actionIndex;
        l_rec.addActionIndex = n_rec.addActionIndex;
        return l_rec;
    }
    public static ActionStruct NConverActionToL(ActionN n_act)
    {
        ActionStruct l_act = new ActionStruct();
        l_act.player_pos = (POS_TYPE)n_act.playerPos;
        l_act.trigger_pos = (POS_TYPE)n_act.triggerPos;
        if (n_act.effect != null)
        {
            l_act.Effect = new Effect(n_act.effect.talkSoundResName, n_act.effect.talkSoundContent,
                                      n_act.effect.effectSoundResName, n_act.effect.effectAniResName,
                                      n_act.effect.effectSoundDeadResName);
        }
        if (n_act.damage != null)
        {
            l_act.damage = new Damage(n_act.damage.redbg, n_act.damage.damage, n_act.damage.crit
                                      , (AttackResult)n_act.damage.attackResult, n_act.damage.skillId, n_act.damage.buff);
        }
        l_act.Type = (ACTION_TYPE)n_act.type;
        l_act.ActionName = n_act.actionName;
        l_act.ActionQueName = n_act.actionQueName;
        l_act.ActionBeginTime = n_act.actionBeginTime;
        l_act.ActionOverTime = n_act.actionOverTime;
        l_act.TargetSelf = n_act.targetSelf;
        l_act.slowAction = n_act.slowAction;
        l_act.actionTime = n_act.actionTime;
        // Players are looked up by position in the current Util.OneVsOneLocal, so the result
        // depends on which duel is loaded there when this runs.
        l_act.Player = Util.OneVsOneLocal.GetPlayerByPos(l_act.player_pos);
        l_act.Trigger = Util.OneVsOneLocal.GetPlayerByPos(l_act.trigger_pos);
        return l_act;
    }
}
