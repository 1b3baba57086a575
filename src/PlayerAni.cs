/*
 * Wraps one hero's Unity Animation component for a duel. InitAniAction binds the component and the
 * hero's action counts, and the play, pause and tail methods then drive it. Attack animations are
 * drawn at random from ACTION_TYPE values and kept only when their clip name, from
 * SoloUtil.GetActionName, is a key in HeroActionDic, so that dictionary must be filled before the
 * Get…ActionType methods are called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class PlayerAni {

	private bool hasTail = false;
	/// <summary>
	/// Filled from outside through TailList; only its count when InitAniAction runs decides
	/// hasTail.
	/// </summary>
	private List<Transform> tailList = new List<Transform>();
	private SoloActionConfig actionConfig;
	private Animation ani;
	private int p_action_num;
	private int p_big_action_num;
	private int f_action_num;
	
	/// <summary>
	/// Keys are clip names as returned by SoloUtil.GetActionName; only key membership is read here,
	/// never the float values.
	/// </summary>
	private Dictionary<string, float> heroActionDic = new Dictionary<string, float>();
	public PlayerAni(SoloActionConfig actionConfig)
	{
		this.actionConfig = actionConfig;
	}

	//For talking content show & hide;
	public string talk_defy_key
	{
		get;
		set;
	}

	public float talk_defy_time
	{
		get;
		set;
	}

	public float talk_win_time
	{
		get;
		set;
	}

	public string talk_win_key
	{
		get;
		set;
	}
	

	public bool HasTail
	{
		get { return hasTail; }
	}
	
	public List<Transform> TailList
	{
		get { return tailList; }
	}
	
	public SoloActionConfig ActionConfig
	{
		get { return actionConfig; }
	}
	
	public Animation Ani
	{
		get { return ani; }
	}
	
	public Dictionary<string, float> HeroActionDic
	{
		get { return heroActionDic; }
	}
	//进入战斗，设置英雄特有的动作
	public void InitAniAction(Animation ani, int p_action_num, int p_big_action_num, int f_action_num)
	{
		// Every playback method dereferences ani, so this must run before DoIdle, DoAction,
		// DoPause or DoResume.
		this.ani = ani;
		this.p_action_num = p_action_num;
		this.p_big_action_num = p_big_action_num;
		this.f_action_num = f_action_num;
		// hasTail is only ever set to true, and only here, so ShowTail and HideTail do nothing
		// until this runs with a non-empty tail list.
		if (tailList.Count > 0)
			hasTail = true;
	}
	
	public void ShowTail()
	{
		if (!hasTail)
			return;
		foreach (Transform node in tailList)
		{
			node.gameObject.SetActive(true);
		}
	}
	
	public void HideTail()
	{
		if (!hasTail)
			return;
		foreach (Transform node in tailList)
		{
			node.gameObject.SetActive(false);
		}
	}
	
	public void DoIdle()
	{
		ani.Play("f_idle");
	}
	
	public void DoAction(ActionStruct action)
	{
		ani.Play(action.ActionName);
		// PlayQueued starts the second clip after the first finishes; an empty queue name plays
		// ActionName alone.
		if (!string.IsNullOrEmpty(action.ActionQueName))
			ani.PlayQueued(action.ActionQueName);
	}
	
	public void DoCrossAction(ActionStruct action)
	{
		ani.CrossFade(action.ActionName);
		if (action.ActionQueName != null)
			ani.CrossFadeQueued(action.ActionQueName);
	}
	
	public void DoPause()
	{
		// Disabling the Animation component freezes the current pose; DoResume re-enables it
		// unconditionally.
		if (ani.enabled)
			ani.enabled = false;
	}

	public void DoResume()
	{
		ani.enabled = true;
	}
	
	
	public ACTION_TYPE GetSecActionType(int heroId)
	{
		// The int overload of Random.Range excludes its upper bound, so this draws values 14 to
		// 17.
		ACTION_TYPE attackActionType = (ACTION_TYPE) UnityEngine.Random.Range(14, 18);
		if(heroId == 4205 && attackActionType == ACTION_TYPE.ACTION_F_ATTACK02)
		{//暂时不上小R2
			attackActionType = ACTION_TYPE.ACTION_F_ATTACK01;
		}
		if(!heroActionDic.ContainsKey(SoloUtil.GetActionName(attackActionType)) && HasSecAction(heroId))
		{
			// Keeps redrawing until the hero has a matching clip. If none of the candidates is in
			// HeroActionDic, the drawn type is returned as is.
			return GetSecActionType(heroId);
		}
		return attackActionType;
	}
	
	private bool HasSecAction(int heroId)
	{
		// Uses the same range and the same hero 4205 exclusion as GetSecActionType, so true means
		// a redraw there can succeed.
		for (int i = 14; i < 18; i++)
		{
			ACTION_TYPE t = (ACTION_TYPE)i;
			if (heroId == 4205 && t == ACTION_TYPE.ACTION_F_ATTACK02)
				continue;
			if (heroActionDic.ContainsKey(SoloUtil.GetActionName(t)))
				return true;
		}
		return false;
	}
	
	public ACTION_TYPE GetPActionType(bool bigSkill)
	{
		// This picks action values 1 to 5. A hero with any big-attack clips always uses ATTACK06
		// for a big skill; otherwise it redraws until it finds an owned clip, which recurses
		// without bound if the hero owns none of them.
		ACTION_TYPE attackActionType = (ACTION_TYPE)UnityEngine.Random.Range(1, 6);
		if(bigSkill)
		{
			 // p_big_action_num is set only by InitAniAction, so a big skill before that call
			 // falls through to the random branch.
			 if(p_big_action_num > 0)
			{
				return ACTION_TYPE.ACTION_P_ATTACK06;
			}
			else if(!heroActionDic.ContainsKey(SoloUtil.GetActionName(attackActionType)))
			{
				return GetPActionType(bigSkill);
			}
			return attackActionType;
		}
		else if(!heroActionDic.ContainsKey(SoloUtil.GetActionName(attackActionType)))
		{
			return GetPActionType(bigSkill);
		}

		return attackActionType;
	}
	
	
	
}
