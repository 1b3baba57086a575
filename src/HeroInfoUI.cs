/*
 * Builds and drives a hero detail form that sits on a Lua-scripted UI layer. It has four big tabs
 * (hero info, practice, practice detail, wake-up) and, under hero info, inner tabs that fill a
 * shared content canvas. Show starts the Loading coroutine. Loading loads the layout, shows the
 * form and wires the big tabs through InitBigTab, which opens big tab 1 through ShowBigTab, InitUI
 * and ShowTab. One frame later Loading starts at most one tutorial guide step. The static
 * mCurrTab, roleData.isAtlas and the HeroSoulAcquire flags carry state between callers and this
 * form. Close, OnClose and OnDispose release the Lua panels and child forms.
 */
using CommonUI.Editor.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CommonUI.UI;
using CommonUI.Action;
using UnityEngine;
using SLua;
using com.GardeVan.Protocol;
using CommonUI.Node;

/// <summary>
/// Every control is found through root.GetUI, and root only exists after Init has loaded the
/// layout, so InitBigTab, InitUI and the tab methods must not run before Init.
/// </summary>
public class HeroInfoUI : MFUIFormBase
{
	public delegate void BaseClose(DisplayNode s);

	public delegate void DelegateClose();

	public delegate void DelegateHeroCallback(HeroData hero);

	/// <summary>
	/// Inner tab toggles keyed by tab id 1, 2, 3 and 8. InitUI builds this, and UIUtils.ChangeTab
	/// uses it to mark the selection. Ids 4 and 5 have content cases in ShowTab but no entry here.
	/// </summary>
	private Dictionary<int, UEToggleButton> mTabs;

	/// <summary>
	/// Holds the content of the current inner tab. ShowTab removes all of its children before
	/// adding the new content.
	/// </summary>
	public UECanvas mTabContainer;

	/// <summary>
	/// Content canvas for big tab 1. InitBigTab reassigns it from the layout, and it overrides any
	/// value set from outside.
	/// </summary>
	public UECanvas cav_nr;

	private UECanvas cavPractice;

	private UECanvas cavPracticeDetail;

	public UECanvas cav_WakeUp;

	/// <summary>
	/// Lua table returned by TabWakeUpNew.Show on the first visit to the wake-up tab. Later visits
	/// call wakeupShowFunc on it instead of creating a new one.
	/// </summary>
	private LuaTable wakeupUI;

	private LuaFunction wakeupShowFunc;

	/// <summary>
	/// Layout roots for the two practice canvases. Each is created from file on first use and then
	/// reused.
	/// </summary>
	private UERoot rootPractice;

	private UERoot rootPracticeDetail;

	private UETextButton btn_guanbi;

	private UETextButton btn_fanhui;

	private UEToggleButton shuxing;

	private UEToggleButton jineng;

	private UEToggleButton xiulian;

	public bool isNeedRefreash;

	/// <summary>
	/// Called by the back button when it leaves the form. Set by ShowWithEvent or by the
	/// Lua-callback Show overload.
	/// </summary>
	private DelegateClose eventCloseCurrent;

	/// <summary>
	/// Called once with the current hero by the back button, then cleared so it cannot fire twice.
	/// </summary>
	private DelegateHeroCallback heroCallback;

	private TabUIHeroValue tabUIHeroValue;

	private HeroInfoUI.BaseClose baseClose;

	/// <summary>
	/// Heroes that the practice tab's arrows step through. heroIndex is the position of hero in
	/// this list and is kept between 0 and Count-1 by OnLeftNav and OnRightNav. A null list hides
	/// both arrows.
	/// </summary>
	public List<HeroData> heroList;

	public int heroIndex;

	public bool opacity;

	public HeroViewUI parentUI;

	public MFUIFormBase parentForm;

	private YuanfenUI yuanfenUI;

	public static HeroData herodataRecord;

	/// <summary>
	/// One-shot request, set from outside, to open the button at tabUIHeroValue.btn_jinjiezi after
	/// showing. ShowWithEvent clears it once it has been acted on.
	/// </summary>
	public static bool uiFromTupoDanAcquire;

	/// <summary>
	/// Start positions of two layout elements. InitUI captures them only while startXCanvas is
	/// still 0.
	/// </summary>
	public float startX;

	public float startY;

	public float startXCanvas;

	public float startYCanvas;

	/// <summary>
	/// Big tab ids used by ShowBigTab, ChangeBigTab, ShowHelpTab and currBigTab. They reuse the
	/// numbers of the inner tab ids below, so which meaning applies depends on whether a value goes
	/// to ShowBigTab or to ShowTab.
	/// </summary>
	public const int TAB_BIG_HERO = 1;

	public const int TAB_BIG_PRACTICE = 2;

	public const int TAB_BIG_PRACTICE_DETAIL = 3;

	public const int TAB_WAKE_UP = 4;

	/// <summary>
	/// Inner tab ids used by ShowTab and mCurrTab. Id 4 rebuilds the relation view with tab 1's
	/// toggle selected. Id 5 only changes the button text.
	/// </summary>
	public const int TAB_HEROVALUE = 1;

	public const int TAB_SKILL = 2;

	public const int TAB_DESTINY_MAIN = 3;

	public const int TAB_ACCOMPANY_MAIN = 8;

	public const int TAB_DESTINY = 4;

	public const int TAB_ACCOMPANY = 5;

	private UEToggleButton btnHeroInfo;

	private UEToggleButton btnPractice;

	private UEToggleButton btn_WakeUp;

	public UEImageBox btn_WakeUp_Warn;

	/// <summary>
	/// Starts at 0, so the first ShowBigTab(1) from InitBigTab never takes the same-tab early
	/// return.
	/// </summary>
	private int currBigTab;

	/// <summary>
	/// Set by the first InitUI. Later InitUI calls only reselect an inner tab, without looking up
	/// controls or attaching handlers again.
	/// </summary>
	private bool alreadyInit;

	private LuaTable luaPractice;

	private LuaTable luaPracticeDetail;

	/// <summary>
	/// Only the constructor reads this. The rest of the class reads the shared roleData.isAtlas,
	/// which that constructor sets to true.
	/// </summary>
	private bool isAtlas;

	private UEImageBox img_yftixing;

	/// <summary>
	/// Arrow images on the practice canvas. They stay null until the first ShowPracticeUI looks
	/// them up, and NavShow does nothing until then.
	/// </summary>
	private UEImageBox mNavLastPage;

	private UEImageBox mNavNextPage;

	/// <summary>
	/// Skill panel currently added to the content canvas. ShowTab and OnClose close it explicitly
	/// before dropping it.
	/// </summary>
	private TabUISkillPro currSkillProUI;

	private UEImageBox img_sctixing;

	/// <summary>
	/// Forms registered through logUI. OnDispose clears their children, closes them and empties the
	/// list.
	/// </summary>
	private List<MFUIFormBase> lst = new List<MFUIFormBase>();

	public static bool uiFromMedAcquire = false;

	/// <summary>
	/// Static, so every instance shares it. Constructors and Show overloads write the requested
	/// inner tab here, and InitUI reads it. Any value of 1 or less opens tab 1.
	/// </summary>
	public static int mCurrTab
	{
		get;
		set;
	}

	public HeroData hero
	{
		get;
		set;
	}

	public HeroInfoUI()
	{
	}

	/// <summary>
	/// Sets the shared roleData.isAtlas only when isAtlas is true and never clears it here. The
	/// close and back handlers reset it to false.
	/// </summary>
	public HeroInfoUI(HeroData hero, HeroInfoUI.BaseClose baseClose, bool isAtlas)
	{
		this.hero = hero;
		this.baseClose = baseClose;
		this.isAtlas = isAtlas;
		if (this.isAtlas)
		{
			GameDataManager.Instance.roleData.isAtlas = true;
		}
	}

	public HeroInfoUI(HeroData hero, byte tabValue)
	{
		this.hero = hero;
		HeroInfoUI.mCurrTab = (int)tabValue;
	}

	/// <summary>
	/// With opacity true the form gets an opacity layer, covers the full screen and closes when
	/// clicked.
	/// </summary>
	public HeroInfoUI(MFUIFormBase parentForm, HeroData hero, byte tabValue, bool opacity, bool vipBtnHide = false)
	{
		this.parentForm = parentForm;
		this.hero = hero;
		this.opacity = opacity;
		HeroInfoUI.mCurrTab = (int)tabValue;
		if (opacity)
		{
			this.AddOpacity();
			base.IsFullScreen = true;
			base.IsClickClose = true;
		}
	}

	/// <summary>
	/// Always hides the warning image. It then shows the wake-up toggle only when the hero's
	/// awakenState is above 0. It needs btn_WakeUp, so it must run after InitBigTab has looked that
	/// up.
	/// </summary>
	public void RefreshBtnWakeUp()
	{
		this.btn_WakeUp_Warn.Visible = false;
		if (this.hero.heroView.awakenState > 0)
		{
			this.btn_WakeUp.Visible = true;
		}
		else
		{
			this.btn_WakeUp.Visible = false;
		}
	}

	/// <summary>
	/// Unity runs a coroutine started with StartCoroutine synchronously up to its first yield. So
	/// Init, InitBigTab and the first ShowTab have finished before the flags below are checked.
	/// ShowTab clears the HeroSoulAcquire flags whenever an inner tab other than 1 opens. This
	/// means the first two branches only run when tab 1 has built tabUIHeroValue.
	/// </summary>
	public void ShowWithEvent(DelegateClose callback)
	{
		this.eventCloseCurrent = callback;
		this.Show();
		// Both equip branches index into tabUIHeroValue by equipData.equipClickIndex. The first
		// opens the equip list for that slot; the second plays a sound and opens that slot's equip
		// info.
		if (HeroSoulAcquire.uiFromRelationEquip || HeroSoulAcquire.uiFromOrangeCompound)
		{
			this.tabUIHeroValue.showEquipList(this.tabUIHeroValue.equips[GameDataManager.Instance.equipData.equipClickIndex]);
		}
		else if (HeroSoulAcquire.uiFromGenghuanRelationEquip || HeroSoulAcquire.uiFromGenghuanOrangeCompound)
		{
			MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
			this.tabUIHeroValue.ShowEquipInfo(this.tabUIHeroValue.equipIcons[GameDataManager.Instance.equipData.equipClickIndex].ClickableNode);
		}
		else if (HeroInfoUI.uiFromTupoDanAcquire)
		{
			this.tabUIHeroValue.OnTabButtonClick(this.tabUIHeroValue.btn_jinjiezi);
			// Cleared after use so the next show does not press the same tab button again.
			HeroInfoUI.uiFromTupoDanAcquire = false;
		}
	}

	public void ShowWithHeroCallBack(DelegateHeroCallback heroCallback)
	{
		this.heroCallback = heroCallback;
		this.Show();
	}

	/// <summary>
	/// The coroutine runs on the shared UnitySingleton host, not on this form.
	/// </summary>
	public override void Show()
	{
		UnitySingleton.Instance.StartCoroutine(this.Loading());
	}

	/// <summary>
	/// Stores the hero and the static inner tab before showing, so InitUI opens the requested tab.
	/// </summary>
	public void Show(HeroData hero, int tabVal)
	{
		this.hero = hero;
		HeroInfoUI.mCurrTab = tabVal;
		this.Show();
	}

	/// <summary>
	/// Wraps the Lua function as the close event. A null callback makes the event a no-op, so the
	/// back button still works.
	/// </summary>
	public void Show(HeroData hero, int tabVal, LuaFunction callback)
	{
		this.eventCloseCurrent = delegate()
		{
			if (callback != null)
			{
				callback.vcall(new object[0]);
			}
		};
		this.Show(hero, tabVal);
	}

	/// <summary>
	/// Loads the layout into root. Loading calls this on every Show, before base.Show and
	/// InitBigTab.
	/// </summary>
	public override void Init()
	{
		base.LoadFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_tongyong.gui.xml", false);
	}

	/// <summary>
	/// The steps before the yield set up the form in the same call as Show. The guide chain after
	/// the yield runs one frame later. At most one guide branch runs, chosen by the first matching
	/// need_guide check, and none run in atlas mode.
	/// </summary>
	private IEnumerator Loading()
	{
		this.Init();
		base.Show();
		this.InitBigTab();
		// Atlas mode hides the practice tab. Throughout the class the flag is read by converting
		// it to text and parsing it with bool.Parse.
		if (bool.Parse(GameDataManager.Instance.roleData.isAtlas.ToString()))
		{
			this.btnPractice.Visible = false;
		}
		yield return null;
		if (!bool.Parse(GameDataManager.Instance.roleData.isAtlas.ToString()))
		{
			if (GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO"))
			{
				this.GuideHeroEquip(true);
			}
			else if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
			{
				// Only the first non-null slot of hero.equips, from 0 to 5, is used. Each slot
				// sends its own fixed pair of integers to the Lua guide: slot 0 sends (0,0), 1
				// sends (2,0), 2 sends (1,0), 3 sends (1,1), 4 sends (0,1) and 5 sends (2,1).
				if (this.hero.equips[0] != null)
				{
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", new object[]
					{
						0,
						0,
						this.root,
						this.root
					});
				}
				else if (this.hero.equips[1] != null)
				{
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", new object[]
					{
						2,
						0,
						this.root,
						this.root
					});
				}
				else if (this.hero.equips[2] != null)
				{
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", new object[]
					{
						1,
						0,
						this.root,
						this.root
					});
				}
				else if (this.hero.equips[3] != null)
				{
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", new object[]
					{
						1,
						1,
						this.root,
						this.root
					});
				}
				else if (this.hero.equips[4] != null)
				{
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", new object[]
					{
						0,
						1,
						this.root,
						this.root
					});
				}
				else if (this.hero.equips[5] != null)
				{
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", new object[]
					{
						2,
						1,
						this.root,
						this.root
					});
				}
			}
			else if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL"))
			{
				// If no equip is found, the step is marked complete in Lua once the current simple
				// stage ID is above the stage_2 guide constant. For example, stage 12 against a
				// constant of 10 completes it.
				if (GuideUtil.HasEquip((HeroData)null))
				{
					this.GuideHeroEquip(true);
				}
				else if (GameDataManager.Instance.pveData.GetCurrStage(Constants.PvEDifficultyType.SIMPLE) != null && GameDataManager.Instance.pveData.GetCurrStage(Constants.PvEDifficultyType.SIMPLE).ID > GuideUtil.GetGuideConstantsInt("stage_2"))
				{
					LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[]
					{
						GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_EQUIP_FULL")
					});
				}
			}
			else if (GuideUtil.need_guide("GUIDE_INDEX_PVE_3") && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL") && !GuideUtil.HasEquip(this.hero))
			{
				GuideUtil.drawBtnCloseGuide(this.root, false);
			}
			else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && !GuideUtil.need_guide("GUIDE_INDEX_PVE_4"))
			{
				LuaSupport.CallLuaModuleMethod("GuideUtil", "guide_choose_skill_tab", new object[]
				{
					this.root,
					this.root
				});
			}
			else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE") && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL"))
			{
				// Runs the non-forced equip guide. The stage_4 fallback below works like the one
				// in the GUIDE_INDEX_EQUIP_FULL branch.
				if (GuideUtil.HasEquip(this.hero))
				{
					this.GuideHeroEquip(false);
				}
				else if (GameDataManager.Instance.pveData.GetCurrStage(Constants.PvEDifficultyType.SIMPLE) != null && GameDataManager.Instance.pveData.GetCurrStage(Constants.PvEDifficultyType.SIMPLE).ID > GuideUtil.GetGuideConstantsInt("stage_4"))
				{
					LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[]
					{
						GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_EQUIP_MORE")
					});
				}
			}
			else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_EXP_UP") && GameDataManager.Instance.itemData.GetItemByPropery("exp_general").Count > 0 && HeroInfoUI.mCurrTab == 1)
			{
				if (GameDataManager.Instance.roleData.extendData["battle_result_strength"] == null || !bool.Parse(GameDataManager.Instance.roleData.extendData["battle_result_strength"].ToString()))
				{
					LuaSupport.CallLuaModuleMethod("GuideUtil", "heor_exp_up", new object[]
					{
						this.root,
						this.root
					});
				}
			}
			else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_QUALITY_UP") && this.tabUIHeroValue != null && this.tabUIHeroValue.canJinjie())
			{
				if (GameDataManager.Instance.roleData.extendData["battle_result_strength"] == null || !bool.Parse(GameDataManager.Instance.roleData.extendData["battle_result_strength"].ToString()))
				{
					if (GameDataManager.Instance.roleData.extendData["battle_result_hero_up"] == null || !bool.Parse(GameDataManager.Instance.roleData.extendData["battle_result_hero_up"].ToString()))
					{
						LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_hero_click_quality_up", new object[]
						{
							this.root,
							this.root,
							"GUIDE_INDEX_HERO_QUALITY_UP"
						});
					}
				}
			}
			else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_STAR") && this.tabUIHeroValue != null && this.tabUIHeroValue.canShengxing())
			{
				if (GameDataManager.Instance.roleData.extendData["battle_result_strength"] == null || !bool.Parse(GameDataManager.Instance.roleData.extendData["battle_result_strength"].ToString()))
				{
					if (GameDataManager.Instance.roleData.extendData["battle_result_hero_up"] == null || !bool.Parse(GameDataManager.Instance.roleData.extendData["battle_result_hero_up"].ToString()))
					{
						LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_hero_click_star_up", new object[]
						{
							this.root,
							this.root,
							"GUIDE_INDEX_HERO_STAR"
						});
					}
				}
			}
			else if (GuideUtil.need_guide("GUIDE_INDEX_PRICTICE_OPEN") && (GameDataManager.Instance.roleData.extendData["battle_result_strength"] == null || !bool.Parse(GameDataManager.Instance.roleData.extendData["battle_result_strength"].ToString())) && (GameDataManager.Instance.roleData.extendData["battle_result_hero_up"] == null || !bool.Parse(GameDataManager.Instance.roleData.extendData["battle_result_hero_up"].ToString())) && this.hero.heroView.level >= GuideUtil.GetGuideConstantsInt("practice_open_level") && this.hero.heroView.state == HeroState.Default)
			{
				LuaSupport.CallLuaModuleMethod("GuideUtil", "hero_practise", new object[]
				{
					this.root,
					this.root
				});
			}
		}
		yield break;
	}

	/// <summary>
	/// force chooses the Lua function name; the arguments are the same either way. Equip types are
	/// checked in a fixed order, and only the first present one sends its pair: head (0,0), clothes
	/// (1,0), decoration (2,0), weapon (0,1), shoe (1,1), then the last position (2,1).
	/// </summary>
	private void GuideHeroEquip(bool force)
	{
		string b = "pve_guide_prepare_change_equip_pos_not_force";
		if (force)
		{
			b = "pve_guide_prepare_change_equip_pos";
		}
		if (GuideUtil.HasEquip(this.hero, EquipType.EquipTypeHead))
		{
			LuaSupport.CallLuaModuleMethod("GuideUtil", b, new object[]
			{
				0,
				0,
				this.root,
				this.root
			});
		}
		else if (GuideUtil.HasEquip(this.hero, EquipType.EquipTypeClothes))
		{
			LuaSupport.CallLuaModuleMethod("GuideUtil", b, new object[]
			{
				1,
				0,
				this.root,
				this.root
			});
		}
		else if (GuideUtil.HasEquip(this.hero, EquipType.EquipTypeDecoration))
		{
			LuaSupport.CallLuaModuleMethod("GuideUtil", b, new object[]
			{
				2,
				0,
				this.root,
				this.root
			});
		}
		else if (GuideUtil.HasEquip(this.hero, EquipType.EquipTypeWeapon))
		{
			LuaSupport.CallLuaModuleMethod("GuideUtil", b, new object[]
			{
				0,
				1,
				this.root,
				this.root
			});
		}
		else if (GuideUtil.HasEquip(this.hero, EquipType.EquipTypeShoe))
		{
			LuaSupport.CallLuaModuleMethod("GuideUtil", b, new object[]
			{
				1,
				1,
				this.root,
				this.root
			});
		}
		else if ((this.hero.heroConfig.IsSolo == 0 && GuideUtil.HasEquip(this.hero, EquipType.EquipTypeTreasure)) || (this.hero.heroConfig.IsSolo == 1 && GuideUtil.HasEquip(this.hero, EquipType.EquipTypeHorse)))
		{
			LuaSupport.CallLuaModuleMethod("GuideUtil", b, new object[]
			{
				2,
				1,
				this.root,
				this.root
			});
		}
	}

	/// <summary>
	/// Hides every big tab canvas and deselects every big tab toggle, then shows and selects only
	/// the one asked for. An unknown index leaves everything hidden. It does not update currBigTab;
	/// ShowBigTab does that. Practice and practice detail share the practice toggle.
	/// </summary>
	public void ChangeBigTab(int bigTabIndex)
	{
		this.cavPractice.Visible = false;
		this.cavPracticeDetail.Visible = false;
		this.cav_nr.Visible = false;
		this.btnPractice.IsSelect = false;
		this.btnHeroInfo.IsSelect = false;
		this.cav_WakeUp.Visible = false;
		this.btn_WakeUp.IsSelect = false;
		this.RefreshBtnWakeUp();
		switch (bigTabIndex)
		{
		case 1:
			this.cav_nr.Visible = true;
			this.btnHeroInfo.IsSelect = true;
			break;
		case 2:
			this.cavPractice.Visible = true;
			this.btnPractice.IsSelect = true;
			break;
		case 3:
			this.cavPracticeDetail.Visible = true;
			this.btnPractice.IsSelect = true;
			break;
		case 4:
			this.cav_WakeUp.Visible = true;
			this.btn_WakeUp.IsSelect = true;
			break;
		}
	}

	/// <summary>
	/// Example with three heroes: index 0 shows only the next arrow, index 2 shows only the
	/// previous arrow and index 1 shows both. A one-hero list hides both. The early return covers
	/// the time before ShowPracticeUI has found the arrows.
	/// </summary>
	private void NavShow()
	{
		if (this.mNavLastPage == null || this.mNavNextPage == null)
		{
			return;
		}
		if (this.heroList != null)
		{
			if (this.heroIndex == this.heroList.Count - 1)
			{
				this.mNavNextPage.Visible = false;
			}
			else
			{
				this.mNavNextPage.Visible = true;
			}
			if (this.heroIndex == 0)
			{
				this.mNavLastPage.Visible = false;
			}
			else
			{
				this.mNavLastPage.Visible = true;
			}
		}
		else
		{
			this.mNavNextPage.Visible = false;
			this.mNavLastPage.Visible = false;
		}
		this.RefreshBtnWakeUp();
	}

	/// <summary>
	/// Leaves everything unchanged at the first hero. If the list entry is null, the index still
	/// moves but hero and the practice panel stay as they were. The panel is rebuilt through
	/// ShowPracticeUI whichever big tab is open.
	/// </summary>
	private void OnLeftNav(DisplayNode s)
	{
		MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
		if (this.heroList != null)
		{
			if (this.heroIndex > 0)
			{
				this.heroIndex--;
			}
			else
			{
				return;
			}
			HeroData hero = this.heroList[this.heroIndex];
			if (hero != null)
			{
				this.hero = hero;
				this.ShowPracticeUI();
				this.NavShow();
			}
		}
	}

	/// <summary>
	/// Mirror of OnLeftNav. It stops at the last index, Count-1, and moves forward one hero.
	/// </summary>
	private void OnRightNav(DisplayNode s)
	{
		MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
		if (this.heroList != null)
		{
			if (this.heroIndex < this.heroList.Count - 1)
			{
				this.heroIndex++;
			}
			else
			{
				return;
			}
			HeroData hero = this.heroList[this.heroIndex];
			if (hero != null)
			{
				this.hero = hero;
				this.ShowPracticeUI();
				this.NavShow();
			}
		}
	}

	/// <summary>
	/// Opens the Lua help view keyed by the current big tab. Practice and practice detail (2 and 3)
	/// share one key. Any other value, including the initial 0, opens nothing.
	/// </summary>
	public void ShowHelpTab()
	{
		switch (this.currBigTab)
		{
		case 1:
			LuaSupport.CallLuaClassMethod("script.common.HelpInfoUI", "Show", new object[]
			{
				"/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_tongyong.gui.xml"
			});
			break;
		case 2:
		case 3:
			LuaSupport.CallLuaClassMethod("script.common.HelpInfoUI", "Show", new object[]
			{
				"/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_tongyong.gui.xml,PRACTICE"
			});
			break;
		case 4:
			LuaSupport.CallLuaClassMethod("script.common.HelpInfoUI", "Show", new object[]
			{
				"/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_tongyong.gui.xml,WAKEUP"
			});
			break;
		}
	}

	/// <summary>
	/// Choosing the tab that is already open only sets its toggle to selected again and returns
	/// without rebuilding. Otherwise ChangeBigTab switches the canvases, currBigTab is recorded and
	/// that tab's content is built.
	/// </summary>
	public void ShowBigTab(int bigTabIndex)
	{
		if (this.currBigTab == bigTabIndex)
		{
			switch (this.currBigTab)
			{
			case 1:
				this.btnHeroInfo.IsSelect = true;
				break;
			case 2:
			case 3:
				this.btnPractice.IsSelect = true;
				break;
			case 4:
				this.btn_WakeUp.IsSelect = true;
				break;
			}
			return;
		}
		this.ChangeBigTab(bigTabIndex);
		this.currBigTab = bigTabIndex;
		switch (this.currBigTab)
		{
		case 1:
			this.InitUI();
			break;
		case 2:
			this.ShowPracticeUI();
			break;
		case 3:
			this.ShowPracticeDetailUI();
			break;
		case 4:
			this.ShowWakeUpUI();
			break;
		}
	}

	/// <summary>
	/// The first call creates the Lua wake-up view from this form and its canvas, and keeps its
	/// UpdateDetail function. Later calls pass the table and the current hero to that function, so
	/// the view follows hero changes.
	/// </summary>
	private void ShowWakeUpUI()
	{
		if (this.wakeupUI == null)
		{
			this.wakeupUI = (LuaSupport.CallLuaClassMethodT("script.State.StateHero.TabWakeUpNew", "Show", new object[]
			{
				this,
				this.cav_WakeUp
			}) as LuaTable);
			this.wakeupShowFunc = (this.wakeupUI["UpdateDetail"] as LuaFunction);
		}
		else
		{
			this.wakeupShowFunc.vcall(new object[]
			{
				this.wakeupUI,
				this.hero
			});
		}
	}

	/// <summary>
	/// Hides the previous Lua practice panel before making a new one, so only one is live. The
	/// layout root and the arrow wiring are created once. Each arrow gets a one-second
	/// MoveRoundAction with a target x shifted by +12 for the previous arrow and -12 for the next
	/// arrow.
	/// </summary>
	private void ShowPracticeUI()
	{
		if (this.luaPractice != null)
		{
			LuaFunction luaFunction = this.luaPractice["Hide"] as LuaFunction;
			if (luaFunction != null)
			{
				luaFunction.vcall(new object[]
				{
					this.luaPractice
				});
			}
			this.luaPractice = null;
		}
		if (this.rootPractice == null)
		{
			this.rootPractice = (XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_practice.gui.xml") as UERoot);
			this.cavPractice.AddChild(this.rootPractice);
		}
		if (this.mNavLastPage == null || this.mNavNextPage == null)
		{
			this.mNavLastPage = (this.cavPractice.GetUI("img_shangyige1") as UEImageBox);
			this.mNavNextPage = (this.cavPractice.GetUI("img_xiayige1") as UEImageBox);
			this.mNavLastPage.Enable = true;
			this.mNavNextPage.Enable = true;
			this.mNavLastPage.OnTouchClick = new DisplayNode.TouchClickEventHandler(this.OnLeftNav);
			this.mNavNextPage.OnTouchClick = new DisplayNode.TouchClickEventHandler(this.OnRightNav);
			MoveRoundAction moveRoundAction = new MoveRoundAction();
			moveRoundAction.Duration = 1f;
			moveRoundAction.TargetX = this.mNavLastPage.X + 12f;
			moveRoundAction.TargetY = this.mNavLastPage.Y;
			moveRoundAction.TransitionsType = 0;
			this.mNavLastPage.AddAction(moveRoundAction);
			MoveRoundAction moveRoundAction2 = new MoveRoundAction();
			moveRoundAction2.Duration = 1f;
			moveRoundAction2.TargetX = this.mNavNextPage.X - 12f;
			moveRoundAction2.TargetY = this.mNavNextPage.Y;
			moveRoundAction2.TransitionsType = 0;
			this.mNavNextPage.AddAction(moveRoundAction2);
		}
		// A new Lua panel is made on every call with the current hero. NavShow then sets the
		// arrows for heroIndex.
		this.luaPractice = (LuaTable)LuaSupport.CallLuaClassStaticMethod("script.State.StateHero.TabPractice", "Show", new object[]
		{
			this,
			this.cavPractice,
			this.hero
		});
		this.NavShow();
	}

	/// <summary>
	/// Same hide-then-recreate pattern as ShowPracticeUI, but on the detail canvas and without
	/// arrows.
	/// </summary>
	private void ShowPracticeDetailUI()
	{
		if (this.luaPracticeDetail != null)
		{
			LuaFunction luaFunction = this.luaPracticeDetail["Hide"] as LuaFunction;
			if (luaFunction != null)
			{
				luaFunction.vcall(new object[]
				{
					this.luaPracticeDetail
				});
			}
			this.luaPracticeDetail = null;
		}
		if (this.rootPracticeDetail == null)
		{
			this.rootPracticeDetail = (XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_xl01.gui.xml") as UERoot);
			this.cavPracticeDetail.AddChild(this.rootPracticeDetail);
		}
		this.luaPracticeDetail = (LuaTable)LuaSupport.CallLuaClassStaticMethod("script.State.StateHero.TabPracticeDetail", "Show", new object[]
		{
			this,
			this.cavPracticeDetail,
			this.hero
		});
	}

	/// <summary>
	/// Looks up the big tab controls in root, attaches their handlers and ends by opening big tab
	/// 1. Loading calls it after Init and base.Show.
	/// </summary>
	public void InitBigTab()
	{
		this.btn_guanbi = (this.root.GetUI("btn_guanbi") as UETextButton);
		this.btn_fanhui = (this.root.GetUI("btn_fanhui") as UETextButton);
		
		// This handler clears the atlas flag. It disposes the relation and hero-value panels only
		// when a relation panel exists. It then closes the parent form, clears the roleData
		// hero-change callbacks, closes this form and navigates to StateMainMenu.
		Action btn_guanbiA = delegate {
			GameDataManager.Instance.roleData.isAtlas = false;
			if (this.yuanfenUI != null)
			{
				this.yuanfenUI.clearUpdate();
				this.yuanfenUI.Dispose();
				this.yuanfenUI.RemoveFromParent(true);
				if (this.tabUIHeroValue != null)
				{
					this.tabUIHeroValue.Dispose();
					this.tabUIHeroValue.RemoveFromParent(true);
				}
			}
			if (this.parentForm != null)
			{
				this.parentForm.Close();
				this.parentForm.RemoveFromParent(false);
				this.parentForm = null;
			}
			GameDataManager.Instance.roleData.OnHeroChange = null;
			GameDataManager.Instance.roleData.OnCurrentHeroChange = null;
			this.Close();
			ScreenViewMgr.Instance.NavTo("StateMainMenu");
		};
		this.btn_guanbi.OnTouchClick = delegate(DisplayNode s)
		{
			btn_guanbiA();
		};
		// The back handler goes from practice detail to practice, and from inner tab 4 back to
		// inner tab 1. Otherwise it fires the close event and the hero callback, clears the
		// roleData callbacks and closes the form.
		Action btn_fanhuiA = delegate
		{
			GameDataManager.Instance.roleData.isAtlas = false;
			if (this.currBigTab == 3) 
			{
				this.ShowBigTab(2);
			}
			else
			{
				// Inner tab 4 is a view opened on top of tab 1. Back removes the relation panel
				// and the hero-value panel and reopens tab 1 instead of closing the form.
				if (HeroInfoUI.mCurrTab == 4) 
				{
					if (this.yuanfenUI != null)
					{
						this.yuanfenUI.clearUpdate();
						this.yuanfenUI.RemoveFromParent(true);
						if (this.tabUIHeroValue != null)
						{
							this.tabUIHeroValue.Dispose();
							this.tabUIHeroValue.RemoveFromParent(true);
							this.tabUIHeroValue = null;
						}
					}
					this.ShowTab(1);
				}
				else 
				{
					if (this.eventCloseCurrent != null)
					{
						this.eventCloseCurrent();
					}
					if (this.heroCallback != null)
					{
						this.heroCallback(this.hero);
						this.heroCallback = null;
					}
					GameDataManager.Instance.roleData.OnHeroChange = null;
					GameDataManager.Instance.roleData.OnCurrentHeroChange = null;
					this.Close();
				}
			}
		};
		this.btn_fanhui.OnTouchClick = delegate(DisplayNode sender)
		{
			btn_fanhuiA();
		};
		// The canvases are looked up here, after the handlers above. The handlers only read them
		// when they run later.
		this.cav_nr = (this.root.GetUI("cav_nr") as UECanvas);
		this.cavPractice = (this.root.GetUI("cav_practice") as UECanvas);
		this.cavPracticeDetail = (this.root.GetUI("cav_xl01") as UECanvas);
		this.cav_WakeUp = (this.root.GetUI("cav_juexing") as UECanvas);
		(this.root.GetUI("btn_bangzhu") as UETextButton).OnTouchClick = delegate(DisplayNode node)
		{
			this.ShowHelpTab();
		};
		this.btnHeroInfo = (this.root.GetUI("tbn_property") as UEToggleButton);
		this.btnPractice = (this.root.GetUI("tbn_xiulian") as UEToggleButton);
		this.btn_WakeUp = (this.root.GetUI("tbn_juexing") as UEToggleButton);
		this.btn_WakeUp_Warn = (this.root.GetUI("img_jxtixing") as UEImageBox);
		this.RefreshBtnWakeUp();
		// Opens wake-up only when the hero's level reaches AwakenLv. Otherwise it deselects the
		// toggle and shows a toast with the required level. For example, a level 40 hero with
		// AwakenLv 50 sees 50 in the toast and stays on the current tab.
		Action btn_WakeUpA = delegate
		{
			if (this.hero.heroView.level >= this.hero.heroConfig.AwakenLv)
			{
				this.ShowBigTab(4);
			}
			else
			{
				this.btn_WakeUp.IsSelect = false;
				Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.LM_MSG, "state_737"), this.hero.heroConfig.AwakenLv));
			}
		};
		// These handlers are attached to OnTouchBegin, so they run when the toggle is pressed
		// rather than on a completed click.
		this.btn_WakeUp.OnTouchBegin = delegate(DisplayNode node)
		{
			btn_WakeUpA();
		};
		Action btnHeroInfoA = delegate
		{
			this.ShowBigTab(1);
		};
		this.btnHeroInfo.OnTouchBegin = delegate(DisplayNode node)
		{
			btnHeroInfoA();
		};
		Action btnPracticeA = delegate
		{
			this.ShowBigTab(2);
		};
		this.btnPractice.OnTouchBegin = delegate(DisplayNode node)
		{
			btnPracticeA();
		};
		// The Lua expression returns the practice open level, which is parsed from its text. Below
		// that role level the practice toggle is hidden and the wake-up toggle moves to its x
		// position. Otherwise the wake-up toggle is set to a fixed x of 568.
		object obj = XSanguoLuaEngine.Lua.doString("return GetGuildOpenLevel(\"xiulian\")");
		if (GameDataManager.Instance.roleData.roleView.level < int.Parse(obj.ToString()))
		{
			this.btnPractice.Visible = false;
			this.btn_WakeUp.X = this.btnPractice.X;
		}
		else
		{
			this.btnPractice.Visible = true;
			this.btn_WakeUp.X = 568f;
		}
		this.ShowBigTab(1);
	}

	/// <summary>
	/// The first call looks up the controls, captures the start positions, builds mTabs and
	/// attaches the handlers. Every call ends by opening the inner tab from mCurrTab, falling back
	/// to tab 1.
	/// </summary>
	public void InitUI()
	{
		if (this.alreadyInit)
		{
			if (HeroInfoUI.mCurrTab <= 1)
			{
				this.ShowTab(1);
			}
			else
			{
				this.ShowTab(HeroInfoUI.mCurrTab);
			}
			return;
		}
		this.shuxing = (this.root.GetUI("tbn_shuxing") as UEToggleButton);
		this.jineng = (this.root.GetUI("tb_jineng") as UEToggleButton);
		this.xiulian = (this.root.GetUI("tbn_xiulian") as UEToggleButton);
		// A zero check stands in for a separate "captured" flag. If the canvas really sits at x 0,
		// the positions are read again on each first InitUI.
		if (this.startXCanvas == 0f)
		{
			this.startXCanvas = (this.root.GetUI("cav_star") as UECanvas).X;
			this.startYCanvas = (this.root.GetUI("cav_star") as UECanvas).Y;
			this.startX = (this.root.GetUI("img_shengxingtx") as UEImageBox).X;
			this.startY = (this.root.GetUI("img_shengxingtx") as UEImageBox).Y;
		}
		this.mTabs = new Dictionary<int, UEToggleButton>();
		this.mTabs[1] = (this.root.GetUI("tbn_shuxing") as UEToggleButton);
		this.mTabs[2] = (this.root.GetUI("tbn_jineng") as UEToggleButton);
		this.mTabs[3] = (this.root.GetUI("tbn_yuanfen") as UEToggleButton);
		this.mTabs[8] = (this.root.GetUI("tbn_suicong") as UEToggleButton);
		// tab is declared inside the loop, so each closure captures its own key. Pressing a toggle
		// opens the tab whose key it was stored under.
		for (int i = 0; i < this.mTabs.Count; i++)
		{
			KeyValuePair<int, UEToggleButton> tab = this.mTabs.ElementAt(i);
			tab.Value.OnTouchBegin = delegate(DisplayNode sender)
			{
				this.ShowTab(tab.Key);
			};
		}
		this.mTabContainer = (this.root.GetUI("cav_neirong") as UECanvas);
		this.alreadyInit = true;
		if (HeroInfoUI.mCurrTab <= 1)
		{
			this.ShowTab(1);
		}
		else
		{
			this.ShowTab(HeroInfoUI.mCurrTab);
		}
	}

	/// <summary>
	/// Any tab other than 1 clears the HeroSoulAcquire entry flags so ShowWithEvent cannot act on
	/// them. Before the new content is added, the toggles are updated, mCurrTab is recorded, the
	/// skill panel is closed and the content canvas is emptied.
	/// </summary>
	public void ShowTab(int tabType)
	{
		if (tabType != 1)
		{
			HeroSoulAcquire.uiFromHeroSoulAcquire = false;
			HeroSoulAcquire.uiFromRelationEquip = false;
			HeroSoulAcquire.uiFromOrangeCompound = false;
			HeroSoulAcquire.uiFromGenghuanRelationEquip = false;
			HeroSoulAcquire.uiFromGenghuanOrangeCompound = false;
		}
		UIUtils.ChangeTab(this.mTabs, tabType);
		HeroInfoUI.mCurrTab = tabType;
		if (this.currSkillProUI != null)
		{
			this.currSkillProUI.Close();
			this.currSkillProUI = null;
		}
		this.mTabContainer.RemoveAllChildren(true);
		switch (tabType)
		{
		case 1:
			this.btnHeroInfo.SetButtonText(LangManager.GetMsg(LangMsgType.LM_MSG, "state_471"));
			this.showHeroTabUIHeroValue();
			break;
		case 2:
		{
			this.btnHeroInfo.SetButtonText(LangManager.GetMsg(LangMsgType.LM_MSG, "state_472"));
			TabUISkillPro tabUISkillPro = new TabUISkillPro(this.hero, this, bool.Parse(GameDataManager.Instance.roleData.isAtlas.ToString()));
			this.mTabContainer.AddChild(tabUISkillPro);
			this.currSkillProUI = tabUISkillPro;
			break;
		}
		case 3:
			this.btnHeroInfo.SetButtonText(LangManager.GetMsg(LangMsgType.LM_MSG, "state_473"));
			// YuanfenUI.currentType is static and must be set before the constructor so the new
			// view picks up its mode. Case 4 does not set it and reuses the last value.
			YuanfenUI.currentType = YuanfenUI.TYPE_YUANFEN_CONTENT;
			this.yuanfenUI = new YuanfenUI(this.hero, this, bool.Parse(GameDataManager.Instance.roleData.isAtlas.ToString()));
			this.mTabContainer.AddChild(this.yuanfenUI);
			break;
		case 4:
			this.btnHeroInfo.SetButtonText(LangManager.GetMsg(LangMsgType.LM_MSG, "state_473"));
			this.mTabs[1].IsSelect = true;
			this.yuanfenUI = new YuanfenUI(this.hero, this, bool.Parse(GameDataManager.Instance.roleData.isAtlas.ToString()));
			this.mTabContainer.AddChild(this.yuanfenUI);
			break;
		case 5:
			this.btnHeroInfo.SetButtonText(LangManager.GetMsg(LangMsgType.LM_MSG, "state_474"));
			break;
		case 8:
			// Before building the attendant view, this clears HeroSoulAcquire.herodata and sets
			// intoAttendant to false.
			HeroSoulAcquire.herodata = null;
			GameDataManager.Instance.roleData.extendData["intoAttendant"] = false;
			this.btnHeroInfo.SetButtonText(LangManager.GetMsg(LangMsgType.LM_MSG, "state_474"));
			YuanfenUI.currentType = YuanfenUI.TYPE_SUICONG_CONTENT;
			this.yuanfenUI = new YuanfenUI(this.hero, this, bool.Parse(GameDataManager.Instance.roleData.isAtlas.ToString()));
			this.mTabContainer.AddChild(this.yuanfenUI);
			break;
		}
	}

	/// <summary>
	/// Does nothing in atlas mode. Otherwise it shows the attendant warning image when four things
	/// hold: the hero is not itself an attendant, it has fewer than two attendant slots or one of
	/// two slots has no attendantId, heroList has more than 8 heroes, and isAvailableAttendant
	/// finds a candidate.
	/// </summary>
	public void CheckAttendantRedDot(HeroData currentHero)
	{
		if (bool.Parse(GameDataManager.Instance.roleData.isAtlas.ToString())) 
		{
			return;
		}
		if (currentHero.heroView.state != HeroState.Attendant && (currentHero.heroView.attendants == null || currentHero.heroView.attendants.Length < 2 || (currentHero.heroView.attendants.Length == 2 && ((currentHero.heroView.attendants[0] != null && string.IsNullOrEmpty(currentHero.heroView.attendants[0].attendantId)) || (currentHero.heroView.attendants[1] != null && string.IsNullOrEmpty(currentHero.heroView.attendants[1].attendantId))))) && this.heroList != null && this.heroList.Count > 8 && this.isAvailableAttendant())
		{
			// The image is looked up on first use, in both branches, and then cached.
			if (this.img_sctixing == null)
			{
				this.img_sctixing = (this.root.GetUI("img_sctixing") as UEImageBox);
			}
			this.img_sctixing.Visible = true;
		}
		else
		{
			if (this.img_sctixing == null)
			{
				this.img_sctixing = (this.root.GetUI("img_sctixing") as UEImageBox);
			}
			this.img_sctixing.Visible = false;
		}
	}

	/// <summary>
	/// Skipped below the relation_active_red_tip_level role level. For each relation whose Type
	/// equals the message for state_475, it follows Next three times to get four levels. The image
	/// is shown when an equipped item's ID matches a level's Class1 and that level is not active.
	/// </summary>
	public void updateYuanfenRedDot()
	{
		if (GameDataManager.Instance.roleData.roleView.level < GuideUtil.GetGuideConstantsInt("relation_active_red_tip_level"))
		{
			return;
		}
		this.img_yftixing = (this.root.GetUI("img_yftixing") as UEImageBox);
		bool found = false;
		List<YuanfenBuffConfig> yuanfenByYuanfenIDOriginOrder = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByYuanfenIDOriginOrder(this.hero.heroConfig.YuanfenAll);
		for (int i = 0; i < yuanfenByYuanfenIDOriginOrder.Count; i++)
		{
			if (yuanfenByYuanfenIDOriginOrder[i].Type.Equals(LangManager.GetMsg(LangMsgType.LM_MSG, "state_475")))
			{
				YuanfenBuffConfig yuanfenBuffConfig = yuanfenByYuanfenIDOriginOrder[i];
				YuanfenBuffConfig yuanfenBuffConfig2 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenBuffConfig.Next.ToString())[0];
				YuanfenBuffConfig yuanfenBuffConfig3 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenBuffConfig2.Next.ToString())[0];
				YuanfenBuffConfig yuanfenBuffConfig4 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenBuffConfig3.Next.ToString())[0];
				// Each non-null equip that does not match sets the image hidden. The loop stops at
				// the first match, so the final state is shown only on a match. If no relation
				// qualifies, the image keeps its previous state.
				foreach (EquipsItemData equipsItemData in this.hero.equips)
				{
					if (equipsItemData != null)
					{
						if ((equipsItemData.equipsConfig.ID == yuanfenBuffConfig.Class1 && !UIUtils.isActiveRelations(this.hero, yuanfenBuffConfig, yuanfenBuffConfig.ClassNum1)) || (equipsItemData.equipsConfig.ID == yuanfenBuffConfig2.Class1 && !UIUtils.isActiveRelations(this.hero, yuanfenBuffConfig2, yuanfenBuffConfig2.ClassNum1)) || (equipsItemData.equipsConfig.ID == yuanfenBuffConfig3.Class1 && !UIUtils.isActiveRelations(this.hero, yuanfenBuffConfig3, yuanfenBuffConfig3.ClassNum1)) || (equipsItemData.equipsConfig.ID == yuanfenBuffConfig4.Class1 && !UIUtils.isActiveRelations(this.hero, yuanfenBuffConfig4, yuanfenBuffConfig4.ClassNum1)))
						{
							this.img_yftixing.Visible = true;
							found = true;
							break;
						}
						this.img_yftixing.Visible = false;
					}
				}
				if (found)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Returns true when heroList contains a candidate for one of hero's empty attendant slots. The
	/// slot's specialAttendantId must equal the candidate's config ID, and hero's level must reach
	/// that slot's global Location threshold. The candidate must be in Default state with no
	/// attendants or both slots empty.
	/// </summary>
	public bool isAvailableAttendant()
	{
		if (this.heroList != null)
		{
			string location;
			GameConfigManager.Instance.GlobalConfigs.TryGetValue("Attendant.Location.No1", out location);
			string location2;
			GameConfigManager.Instance.GlobalConfigs.TryGetValue("Attendant.Location.No2", out location2);
			SuiCongBuffConfig suiCongBySuiCongID = GameConfigManager.Instance.suiCongConfig.GetSuiCongBySuiCongID(this.hero.heroConfig.ID.ToString());
			foreach (HeroData current in this.heroList)
			{
				// Example: slot 0 has no attendantId and specialAttendantId 1203. A candidate with
				// config ID 1203 matches when hero's level of 30 reaches a slot-0 threshold of 25.
				// Slot 1 uses its own threshold from Attendant.Location.No2.
				if ((this.hero.heroView.attendants != null && this.hero.heroView.attendants.Length > 0 && this.hero.heroView.attendants[0] != null && string.IsNullOrEmpty(this.hero.heroView.attendants[0].attendantId) && this.hero.heroView.attendants[0].specialAttendantId == current.heroConfig.ID && this.hero.heroView.level >= int.Parse(location)) || (this.hero.heroView.attendants != null && this.hero.heroView.attendants.Length > 1 && this.hero.heroView.attendants[1] != null && string.IsNullOrEmpty(this.hero.heroView.attendants[1].attendantId) && this.hero.heroView.attendants[1].specialAttendantId == current.heroConfig.ID && this.hero.heroView.level >= int.Parse(location2)))
				{
					if (current.heroView != null && current.heroView.state == HeroState.Default && (current.heroView.attendants == null || (string.IsNullOrEmpty(current.heroView.attendants[0].attendantId) && string.IsNullOrEmpty(current.heroView.attendants[1].attendantId))))
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Builds a new hero-value panel every time inner tab 1 opens. During skill guidance, with the
	/// relation-equip guide still pending, it walks hero's relations and stops at the first one for
	/// which GuideChangeEquip starts a guide.
	/// </summary>
	private void showHeroTabUIHeroValue()
	{
		this.tabUIHeroValue = null;
		this.tabUIHeroValue = new TabUIHeroValue(this, this.hero, bool.Parse(GameDataManager.Instance.roleData.isAtlas.ToString()));
		this.mTabContainer.AddChild(this.tabUIHeroValue);
		if (GuideUtil.need_guide("GUIDE_INDEX_YUANFEN_EQUIP") && UETutoialSystem.GetInstance().GuidingIndex == UETutoialSystem.GuidingIndexType.GUIDANCE_SKILL && !bool.Parse(GameDataManager.Instance.roleData.isAtlas.ToString()))
		{
			List<YuanfenBuffConfig> yuanfenByYuanfenID = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByYuanfenID(this.hero.heroConfig.Relationship.ToString());
			if (yuanfenByYuanfenID != null)
			{
				for (int i = 0; i < yuanfenByYuanfenID.Count; i++)
				{
					// The relation level chooses how far to follow Next: level 1 uses the config
					// itself, level 2 one hop and level 3 two hops. Each relation gets the same
					// level from all three checks, so at most one block runs for it.
					if (this.GetRelationLevel(yuanfenByYuanfenID[i]) == 1)
					{
						List<EquipsItemData> itemByTemplateId = GameDataManager.Instance.equipData.GetItemByTemplateId(yuanfenByYuanfenID[i].Class1);
						if (itemByTemplateId != null && itemByTemplateId.Count > 0 && this.GuideChangeEquip(itemByTemplateId))
						{
							break;
						}
					}
					if (this.GetRelationLevel(yuanfenByYuanfenID[i]) == 2)
					{
						List<YuanfenBuffConfig> yuanfenByUniID = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenByYuanfenID[i].Next.ToString());
						if (yuanfenByUniID != null && yuanfenByUniID.Count > 0)
						{
							List<EquipsItemData> itemByTemplateId = GameDataManager.Instance.equipData.GetItemByTemplateId(yuanfenByUniID[0].Class1);
							if (itemByTemplateId != null && itemByTemplateId.Count > 0 && this.GuideChangeEquip(itemByTemplateId))
							{
								break;
							}
						}
					}
					if (this.GetRelationLevel(yuanfenByYuanfenID[i]) == 3)
					{
						List<YuanfenBuffConfig> yuanfenByUniID = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenByYuanfenID[i].Next.ToString());
						if (yuanfenByUniID != null && yuanfenByUniID.Count > 0)
						{
							List<YuanfenBuffConfig> yuanfenByUniID2 = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(yuanfenByUniID[0].Next.ToString());
							if (yuanfenByUniID2 != null && yuanfenByUniID2.Count > 0)
							{
								List<EquipsItemData> itemByTemplateId = GameDataManager.Instance.equipData.GetItemByTemplateId(yuanfenByUniID2[0].Class1);
								if (itemByTemplateId != null && itemByTemplateId.Count > 0 && this.GuideChangeEquip(itemByTemplateId))
								{
									break;
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// A hero-side entry whose key matches the config ID gives the stored value plus one; for
	/// example, a stored "1" gives level 2. With no entry, a relation whose Type equals the
	/// state_475 message counts as level 1, and any other as 0.
	/// </summary>
	private int GetRelationLevel(YuanfenBuffConfig config)
	{
		foreach (KeyValuePair<int, string> current in IceConvertHelper.ConvertIntIntPairsMulti(this.hero.heroView.levelupRelations))
		{
			if (current.Key == config.ID)
			{
				return int.Parse(current.Value) + 1;
			}
		}
		if (config.Type.Equals(LangManager.GetMsg(LangMsgType.LM_MSG, "state_475")))
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Only the first item that no hero is wearing (heroID 0) is judged. If its templateId differs
	/// from the tutorial's tempData, the result is false. Otherwise the slot guide for its type
	/// starts and the result is true. A type outside the listed ones starts nothing but still
	/// returns true.
	/// </summary>
	private bool GuideChangeEquip(List<EquipsItemData> list_equip)
	{
		foreach (EquipsItemData current in list_equip)
		{
			if (current.heroID == 0)
			{
				if (current.equipView.templateId != (string)UETutoialSystem.GetInstance().tempData)
				{
					return false;
				}
				EquipType type = current.equipView.type;
				switch (type)
				{
				case EquipType.EquipTypeHead:
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos_not_force", new object[]
					{
						0,
						0,
						this.root,
						this.root
					});
					break;
				case EquipType.EquipTypeClothes:
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos_not_force", new object[]
					{
						1,
						0,
						this.root,
						this.root
					});
					break;
				case EquipType.EquipTypeDecoration:
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos_not_force", new object[]
					{
						2,
						0,
						this.root,
						this.root
					});
					break;
				case EquipType.EquipTypeWeapon:
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos_not_force", new object[]
					{
						0,
						1,
						this.root,
						this.root
					});
					break;
				case EquipType.EquipTypeShoe:
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos_not_force", new object[]
					{
						1,
						1,
						this.root,
						this.root
					});
					break;
				default:
					if (type == EquipType.EquipTypeTreasure || type == EquipType.EquipTypeHorse)
					{
						LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos_not_force", new object[]
						{
							2,
							1,
							this.root,
							this.root
						});
					}
					break;
				}
				return true;
			}
		}
		return false;
	}

	protected override void OnShow()
	{
		base.OnShow();
	}

	/// <summary>
	/// Resets both battle_result flags, so later guide checks in Loading treat them as unset. It
	/// also closes the skill panel and asks the Lua wake-up view to close, passing false. wakeupUI
	/// is kept so OnDispose can dispose it.
	/// </summary>
	protected override void OnClose()
	{
		GameDataManager.Instance.roleData.extendData["battle_result_strength"] = false;
		GameDataManager.Instance.roleData.extendData["battle_result_hero_up"] = false;
		if (this.currSkillProUI != null)
		{
			this.currSkillProUI.Close();
			this.currSkillProUI = null;
		}
		if (this.wakeupUI != null)
		{
			LuaFunction luaFunction = this.wakeupUI["Close"] as LuaFunction;
			if (luaFunction != null)
			{
				luaFunction.vcall(new object[]
				{
					this.wakeupUI,
					false
				});
			}
		}
		base.OnClose();
	}

	private void OnTabButtonClick(DisplayNode s)
	{
	}

	public void CloseUICreated()
	{
	}

	public void logUI(MFUIFormBase ui)
	{
		this.lst.Add(ui);
	}

	/// <summary>
	/// Resets the tutorial guiding index. It then closes the hero-value sub-panels, hides both Lua
	/// practice panels and disposes the wake-up view. After base disposal, it closes every form
	/// registered through logUI.
	/// </summary>
	protected override void OnDispose()
	{
		UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.GUIDANCE_INIT;
		if (this.tabUIHeroValue != null)
		{
			if (this.tabUIHeroValue.soldierBreak != null)
			{
				this.tabUIHeroValue.soldierBreak.Close();
			}
			if (this.tabUIHeroValue.jinjieContent != null)
			{
				this.tabUIHeroValue.jinjieContent.Close();
			}
			if (this.tabUIHeroValue.shengXingContent != null)
			{
				this.tabUIHeroValue.shengXingContent.Close();
			}
		}
		if (this.luaPractice != null)
		{
			LuaFunction luaFunction = this.luaPractice["Hide"] as LuaFunction;
			if (luaFunction != null)
			{
				luaFunction.vcall(new object[]
				{
					this.luaPractice
				});
			}
			this.luaPractice = null;
		}
		if (this.luaPracticeDetail != null)
		{
			LuaFunction luaFunction2 = this.luaPracticeDetail["Hide"] as LuaFunction;
			if (luaFunction2 != null)
			{
				luaFunction2.vcall(new object[]
				{
					this.luaPracticeDetail
				});
			}
			this.luaPracticeDetail = null;
			this.NavShow();
		}
		if (this.wakeupUI != null)
		{
			LuaFunction luaFunction3 = this.wakeupUI["Dispose"] as LuaFunction;
			if (luaFunction3 != null)
			{
				luaFunction3.vcall(new object[]
				{
					this.wakeupUI
				});
			}
			this.wakeupShowFunc = null;
		}
		base.OnDispose();
		foreach (MFUIFormBase current in this.lst)
		{
			current.RemoveAllChildren(true);
			current.Close();
		}
		this.lst.Clear();
	}

	/// <summary>
	/// Closes this form and clears its children, then closes and disposes the parent HeroViewUI if
	/// one was assigned.
	/// </summary>
	public void CloseWithHeroViewUI()
	{
		this.Close();
		base.RemoveAllChildren(true);
		if (this.parentUI != null)
		{
			this.parentUI.Close();
			this.parentUI.Dispose();
		}
	}

	/// <summary>
	/// Declared without override, so only calls through a HeroInfoUI reference reach it. A call
	/// through MFUIFormBase runs only the base Close and skips the flag resets below.
	/// </summary>
	public void Close()
	{
		base.Close();
		if (HeroSoulAcquire.uiFromRelationEquip)
		{
			HeroSoulAcquire.uiFromRelationEquip = false;
		}
		if (HeroSoulAcquire.uiFromRelationActive)
		{
			HeroSoulAcquire.uiFromRelationActive = false;
		}
		if (HeroSoulAcquire.uiFromRelationListActive)
		{
			HeroSoulAcquire.uiFromRelationListActive = false;
		}
		if (HeroSoulAcquire.uiFromOrangeCompound)
		{
			HeroSoulAcquire.uiFromOrangeCompound = false;
		}
		if (HeroSoulAcquire.uiFromGenghuanRelationEquip)
		{
			HeroSoulAcquire.uiFromGenghuanRelationEquip = false;
		}
		if (HeroSoulAcquire.uiFromGenghuanOrangeCompound)
		{
			HeroSoulAcquire.uiFromGenghuanOrangeCompound = false;
		}
		// Moves the screen manager back only when its current state is StateHeroInfo, so closing
		// from another state leaves navigation unchanged.
		if (ScreenViewMgr.Instance.currentState == "StateHeroInfo")
		{
			ScreenViewMgr.Instance.NavBack();
		}
	}
}
