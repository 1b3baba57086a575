/*
 * Battle control bar. starting wires the auto, manual, skip, speed and pause buttons to
 * clientBattle, binds the rescue and formation slots to unit data, and registers callbacks so that
 * later changes to auto or speed redraw button visibility. Other panels read formateUnits by slot
 * index to find eligible units. The visibility rules differ for replays, server reports and live
 * battles.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using CommonUI;
using com.GardeVan.Protocol;

public class PanelUnitControl : NGUIExtraPanel < PanelUnitControl >
{
	public NGUIExtraButton btnAuto;
	public NGUIExtraButton btnMaual;
	public NGUIExtraButton btnAddSpeedActive;
	public NGUIExtraButton btnPause;
	public NGUIExtraButton btnSkip;
	public NGUIExtraButton btnAddSpeedDeactive;


	/// <summary>
	/// 保护单位
	/// </summary>
	public UnitControl[] rescueUnits;

	/// <summary>
	/// 编队单位
	/// </summary>
	public UnitControl[] formateUnits;

	private GuideReleaseSkill masterSkillGuid;

	public PanelUnitControl() { }

	public static PanelUnitControl Show()
	{
		return CreateShow(true, "PanelUnitControl", true, null, false);
	}

	protected override void starting()
	{
		try
		{
			base.starting();

			FreshBtnAuto();
			FreshBtnAddSpeed();

			// Both auto and manual go to the same handler. Visibility decides which of the two is
			// on screen.
			btnAuto.clickCallbacks.Add(Util.BattleMgr.clientBattle.OnBtnAutoClicked);
			btnMaual.clickCallbacks.Add(Util.BattleMgr.clientBattle.OnBtnAutoClicked);
			btnSkip.clickCallbacks.Add(Util.BattleMgr.clientBattle.OnBtnSkipClicked);

			btnAddSpeedActive.clickCallbacks.Add(Util.BattleMgr.clientBattle.OnBtnAddSpeedClicked);
			btnAddSpeedDeactive.clickCallbacks.Add(Util.BattleMgr.clientBattle.OnBtnAddSpeedClicked);

			btnPause.clickCallbacks.Add(OnBtnPauseClicked);

			initRescueUnitDimic();
			initFormateUnitDimic();

			// These assignments replace any earlier handlers, so only this panel hears the
			// changes.
			Util.BattleMgr.clientBattle.OnAddSpeedTimesChange = OnAddSpeedTimesChange;
			Util.BattleMgr.clientBattle.OnAutoChange = OnAutoChange;

			// A guide is shown only after the buttons are wired and the units bound.
			showGuide();
		}
		catch (Exception e)
		{
			Debuger.LogError(e);
		}
	}

	public void showGuide()
	{
		// Skips guides in territory battles and in PvP.
		if (Util.BattleMgr.isRunTimeBattle) //抢地盘 战斗不需要显示剧情
		{
			return;
		}
        if(Util.BattleMgr.isPVP)
        {
            return;
        }

		// At most one guide is shown: auto-fight first, speed-up only if auto doesn't qualify. The
		// screen y is flipped as Screen.height - y for the guide's coordinates.
		if (GuideUtil.need_guide("GUIDE_INDEX_AUTO_FIGHT") && Util.BattleMgr.clientBattle.IsCanBattleAuto && !Util.BattleMgr.clientBattle.IsAuto)
		{
			Vector3 pos = Util.GetScrenPos(btnAuto.gameObject.gameObject);
			masterSkillGuid = new GuideReleaseSkill(GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_AUTO_FIGHT"), pos.x, Screen.height - (pos.y), true, false);
			masterSkillGuid.Show();
		}
		else if (GuideUtil.need_guide("GUIDE_INDEX_SPEED_UP") && Util.BattleMgr.clientBattle.IsCanBattleAddSpeed && !Util.BattleMgr.clientBattle.IsAddSpeed)
		{
			Vector3 pos = Util.GetScrenPos(btnAddSpeedActive.gameObject.gameObject);
			masterSkillGuid = new GuideReleaseSkill(GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_SPEED_UP"), pos.x, Screen.height - (pos.y), true, false);
			masterSkillGuid.Show();
		}
	}

	public void stopGuide()
	{
		if (masterSkillGuid != null && !masterSkillGuid.IsDispose)
		{
			masterSkillGuid.Close();
			masterSkillGuid = null;
		}
	}

	protected override void terminate()
	{
		base.terminate();
	}

	/// <summary>
	/// 	 初始化 保护单位
	/// </summary>
	private void initRescueUnitDimic()
	{
		try
		{
			for (int i = 0; i < rescueUnits.Length; i++)
			{

				rescueUnits[i].setup(Util.BattleMgr.clientBattle.GetRescueUnitDimic(i));
			}
		}
		catch (Exception e)
		{
			Debuger.LogError(e);
		}
	}

	/// <summary>
	/// 初始化 编队单位
	/// </summary>
	private void initFormateUnitDimic()
	{
		try
		{
			List<XSanguoUnitDimic> units = Util.BattleMgr.clientBattle.GetFormateUnitDimicList();

			int dimiclength = units.Count;

			// Extra slots get null data. Example: 3 units and 5 slots bind slots 0 to 2 and set up
			// slots 3 and 4 with null.
			for (int i = 0; i < formateUnits.Length; i++)
			{
				if (i < dimiclength)
				{
					formateUnits[i].setup(units[i]);
				}
				else
				{
					formateUnits[i].setup(null);
				}
			}
		}
		catch (Exception e)
		{
			Debuger.LogError(e);
		}


	}

	/// <summary>
	/// True if any slot already holds a unit with this template ID.
	/// </summary>
	private bool hasAdd(int id)
	{
		for (int i = 0; i < formateUnits.Length; i++)
		{
			if (formateUnits[i].unitDimic != null && formateUnits[i].unitDimic.templateID == id)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 刷新自动按钮状态
	/// </summary>
	void FreshBtnAuto()
	{
		// Replays never show manual. A server report shows auto only when it was automatic, and
		// shows skip only when it was manual and skippable. Other replays show skip and hide auto.
		if (Util.BattleMgr.clientBattle.IsBattleReplay)
		{
			btnMaual.Visible = false;
			if (Util.BattleMgr.clientBattle.IsServerReport)
			{
				//自动
				if (Util.BattleMgr.clientBattle.IsServerReportAuto)
				{
					btnAuto.Visible = true;
				}
				else
				{
					btnAuto.Visible = false;
				}
				//跳过
				if (!(Util.BattleMgr.clientBattle.IsServerReportAuto) && Util.BattleMgr.clientBattle.IsServerReportSkip)
				{
					btnSkip.Visible = true;
				}
				else
				{
					btnSkip.Visible = false;
				}
			}
			else
			{
				btnSkip.Visible = true;
				btnAuto.Visible = false;
			}

		}
		else
		{
			bool isAuto = Util.BattleMgr.clientBattle.IsAuto;
			bool isShowAutoBtn = Util.BattleMgr.clientBattle.isShowAuto;
			// In a live battle, auto and manual act as one toggle: at most one is visible, and
			// neither is visible when isShowAuto is false.
			btnAuto.Visible = (isShowAutoBtn && isAuto);
			btnMaual.Visible = (isShowAutoBtn && !isAuto);
			btnSkip.Visible = false;
		}
	}
	void FreshBtnAddSpeed()
	{
		// Same layout as FreshBtnAuto, with speed-up in place of auto and pause in place of skip.
		if (Util.BattleMgr.clientBattle.IsBattleReplay)
		{
			btnAddSpeedActive.Visible = false;
            if (Util.BattleMgr.clientBattle.IsServerReport)
            {
                //加速
                if (Util.BattleMgr.clientBattle.IsServerReportAuto)
                {
                    btnAddSpeedDeactive.Visible = true;
                }
                else
                {
                    btnAddSpeedDeactive.Visible = false;
                }
                //暂停
                if (!(Util.BattleMgr.clientBattle.IsServerReportAuto) && Util.BattleMgr.clientBattle.IsServerReportSkip)
                {
                    btnPause.Visible = true;
                }
                else
                {
                    btnPause.Visible = false;
                }
            }
            else
            {
                btnPause.Visible = true;
                btnAddSpeedDeactive.Visible = false;
            }
        }
		else
		{
			bool isAuto = Util.BattleMgr.clientBattle.IsAddSpeed;
			bool isShowAutoBtn = Util.BattleMgr.clientBattle.isShowAddSpeed;
			btnAddSpeedActive.Visible = (isShowAutoBtn && isAuto);
			btnAddSpeedDeactive.Visible = (isShowAutoBtn && !isAuto);
			btnPause.Visible = false;
		}
	}

	/// <summary>
	/// 尝试自动释放大招
	/// </summary>
	public void TryAutoLaunchBigSkill()
	{
		foreach (var unit in formateUnits)
		{
			unit.TryAutoLaunchBigSkill();
		}
		foreach (var unit in rescueUnits)
		{
			unit.TryAutoLaunchBigSkill();
		}
	}

	public Vector3 GetAutoBtnScreenPos()
	{
		// Takes its position from the manual button, not the auto one.
		return Util.GetScrenPos(btnMaual.uiButton.gameObject);
	}

	void OnAddSpeedTimesChange()
	{
		FreshBtnAddSpeed();
	}

	void OnAutoChange()
	{
		FreshBtnAuto();
	}

	void OnBtnPauseClicked(NGUIExtraControl sender)
	{
		// The pause frame follows TryPause's result: active if it returned true, deactive
		// otherwise.
		if (Util.BattleMgr.clientBattle.TryPause())
		{
			btnPause.SetFrame("pause_active");
		}
		else
		{
			btnPause.SetFrame("pause_deactive");
		}
	}

}
