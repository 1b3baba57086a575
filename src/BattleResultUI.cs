/*
 * Shows the result screen after a PvE battle, with a victory layout when state is 0 and a defeat
 * layout otherwise. The constructor stores the server's loot result, star count, formation and
 * stage. Init then splits the loot into experience, gold and item icons, picks one or two fielded
 * heroes for the dialogue lines, and builds the hero and reward scroll lists. On a win,
 * ShowEffects plays the banner and chains the star animations through callbacks. The last star
 * sets starEffectFinish, and only then does Update start stepping the per-hero experience
 * animation through the static heroInfoContents and toAddExp lists. Button clicks all go to
 * OnButtonClick, which tells the senders apart by reference.
 */
using System.Collections.Generic;
using UnityEngine;

internal class BattleResultUI : MFUIFormBase
{
	private PvEUI mPvEUI;
	/// <summary>
	/// Init and ShowWinEffects treat 0 as a win and any other value as a loss; Show runs its
	/// failure guides only when the value is 1.
	/// </summary>
	private byte state;
	/// <summary>
	/// Raw loot entries from lootItems.items; Init reads these to fill list_items, exp and gold.
	/// </summary>
	private com.GardeVan.Protocol.ItemView[] items;
	private com.GardeVan.Protocol.CopyChallengeResultView lootItems;
	/// <summary>
	/// Reward entries shown in the reward scroll list; Init rebuilds it from items, so it can hold
	/// the same ItemView more than once after a stack is split.
	/// </summary>
	private List<com.GardeVan.Protocol.ItemView> list_items = new List<com.GardeVan.Protocol.ItemView>();
	private List<HeroData> list_heros = new List<HeroData>();
	/// <summary>
	/// Heroes from formation slots whose key is below 9; firstHero and secondHero are picked from
	/// this list.
	/// </summary>
	private List<HeroData> list_heros_battle = new List<HeroData>();
	/// <summary>
	/// Stars earned; ShowEffects maps values above 5 back into the 1 to 5 range before animating
	/// the icons.
	/// </summary>
	private int stars;
	private PvEDropItemTip tip;
	private CommonUI.Editor.UI.UETextButton btn_fanhui2;
	private CommonUI.Editor.UI.UETextButton btn_jieshu2;
	private CommonUI.Editor.UI.UETextButton btn_tongji;
	private CommonUI.Editor.UI.UETextButton tbn_qianghuazb;
	private CommonUI.Editor.UI.UETextButton tbn_shengjijn;
	private CommonUI.Editor.UI.UETextButton btn_sjjn;
	private CommonUI.Editor.UI.UETextButton btn_duohui;
	private CommonUI.Editor.UI.UECanvas wujiang1;
	private CommonUI.Editor.UI.UECanvas wujiang2;
	private CommonUI.Editor.UI.UECanvas wujiang3;
	private CommonUI.Editor.UI.UEScrollPan scl_rewards2;
	private CommonUI.Editor.UI.UEScrollPan scl_wjtxdi;
	private MFUIHScrollList<com.GardeVan.Protocol.ItemView> mItemList;
	private MFUIHScrollList<HeroData> mHeroList;
	/// <summary>
	/// Formation slot map copied from the formation; Init reads its keys for the dialogue heroes
	/// and its values for the hero list.
	/// </summary>
	private Dictionary<Constants.HeroPositionType, com.GardeVan.Protocol.FormationPosView> PosInfo;
	private Formation formation;
	private PvEStageData stage;
	private HeroData firstHero;
	// 第二个豪迈宣言留空武将
	private HeroData secondHero;
	/// <summary>
	/// Index into toAddExp and heroInfoContents that Update is currently animating.
	/// </summary>
	private int startIndex;
	/// <summary>
	/// Starts at 2 so that the first frame Update is allowed to run does its work at once; after
	/// that the counter is reset to 0 and work happens every second frame.
	/// </summary>
	private long time = 2;
	private bool finishExpAnim;
	/// <summary>
	/// Static so ItemListAdapter, a nested class without a reference to this screen, can place item
	/// tips from the reward scroll pan's position.
	/// </summary>
	public static float scrollX;
	public static float scrollY;
	public static Dictionary<string, HeroSimpleInfo> HerosBeforeFight;
	private List<CommonUI.Editor.UI.UEImageBox> imgStarList;
	private List<CommonUI.Editor.UI.UEImageBox> imgStarEffects;
	/// <summary>
	/// Set at the end of Init on the victory path; Update does nothing until both this and
	/// starEffectFinish are true.
	/// </summary>
	private bool loadFinish;
	/// <summary>
	/// Set when btn_duohui is touched; it changes how btn_fanhui2 navigates back.
	/// </summary>
	private bool isBuyFinish;
	private bool starEffectFinish;
	private bool isShowFirstTip;
	private int levelWeal;
	private bool isFirstOccupy;
	private List<XSanguoUnitDimic> ourStatisticDic;
	private List<XSanguoUnitDimic> enemyStatisticDic;
	
	
	/// <summary>
	/// Keeps only the state; loot, formation, stage and statistics stay unset.
	/// </summary>
	public BattleResultUI(byte state)
	{
		this.state = state;
	}
	
	public BattleResultUI(byte state, com.GardeVan.Protocol.CopyChallengeResultView lootItems, int stars,
		Formation formation, PvEStageData stage, List<XSanguoUnitDimic> ourStatisticDic, List<XSanguoUnitDimic> enemyStatisticDic, bool isShowFirstTip, int levelWeal, bool isFirstOccupy)
	{
		// Reads lootItems.items before the null-guarded work below, so lootItems and formation
		// must be non-null here.
		this.items = lootItems.items;
		if(Util.BattleMgr.isShowLog)
		{
			Debug.Log("hero length is "+formation.PosInfo.Count);
			Debug.Log("item length is "+items.Length);
			Debug.Log("stars is "+stars);
		}
		this.state = state;
		this.lootItems = lootItems;
		this.stars=stars;
		
		this.PosInfo = formation.PosInfo;
		this.stage = stage;
		this.formation = formation;
		this.ourStatisticDic = ourStatisticDic;
		this.enemyStatisticDic = enemyStatisticDic;
		this.isShowFirstTip = isShowFirstTip;
		
		// Copies the formation's pre-fight hero snapshot into a static field that outlives this
		// screen instance.
		HerosBeforeFight=formation.HerosBeforeFight;			
		
		finishExpAnim = false;
		// Marks the form as dynamic on the MFUIFormBase base class.
		IsDynamic = true;
		this.levelWeal = levelWeal;
		this.isFirstOccupy = isFirstOccupy;
	}
	/// <summary>
	/// Filled by HeroListAdapter.ParseData as the hero list builds its cells, and read by Update in
	/// the same index order as toAddExp.
	/// </summary>
	public static List<HeroInfoContent> heroInfoContents = new List<HeroInfoContent>();
	// 每个 hero 要增加的经验
	public static List<int> toAddExp = new List<int>();
	
	/// <summary>
	/// Moves every formation-buff reward to the front of list_items. Removing item i and inserting
	/// it at 0 shifts items 0 to i-1 up by one while leaving i+1 where it was, so the loop still
	/// reaches each later entry once.
	/// </summary>
	private void sortFormationBuffItems()
	{
		for(int i = 0; i < list_items.Count; i ++)
		{		
			com.GardeVan.Protocol.ItemView item =list_items[i];
			if(item.iType == com.GardeVan.Protocol.ItemType.FormationBuffItemType)
			{
				// Remove drops the first occurrence of this reference, which is then put back at
				// index 0.
				list_items.Remove(item);
				list_items.Insert(0,item);
			}
		}
	}
	
	/// <summary>
	/// Same move-to-front pass as sortFormationBuffItems, for equipment rewards whose equipment
	/// config has EquipID 1.
	/// </summary>
	private void sortEquipItems()
	{
		for(int i = 0; i < list_items.Count; i ++)
		{		
			com.GardeVan.Protocol.ItemView item =list_items[i];
			// GetEquipById result is dereferenced directly, so each equipment template in the loot
			// needs an entry in equipConfig.
			if(item.iType == com.GardeVan.Protocol.ItemType.EquipItemType && GameConfigManager.Instance.equipConfig.GetEquipById(item.templateId).EquipID == 1)
			{
				list_items.Remove(item);
				list_items.Insert(0,item);
			}
		}
	}
	
	/// <summary>
	/// After the base form is shown, a defeat screen runs at most one Lua guide. The checks go in
	/// order: strengthen guide, then raids guide, then skill-up guide, and the first guide still
	/// pending wins.
	/// </summary>
	public override void Show(){
		base.Show();
		if(state == 1)
		{
			// 引导的失败界面
			if(GuideUtil.need_guide("GUIDE_INDEX_PVE_FAILD"))
			{
				// 强化武将引导
				LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_faild_strengh_guide", new object[]{root,root});
			}
			else if(GuideUtil.need_guide("GUIDE_INDEX_RE_BATTLE"))
			{
				// 扫荡引导
				LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_faild_raids_guide", new object[]{root,root});
			}
			else if(GuideUtil.need_guide("GUIDE_INDEX_BATTLE_SKILL_UP"))
			{
				// Each guide call passes root twice as its two arguments.
				LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_faild_skill_up", new object[]{root,root});
			}
		}
	}
	
	/// <summary>
	/// Public entry point for the victory animation; Init calls it at its end, and it does nothing
	/// on a defeat screen.
	/// </summary>
	public void ShowWinEffects()
	{
		// 播放胜利特效动画
		if(state == 0)
		{
			ShowEffects();
		}
	}
	
	/// <summary>
	/// Plays the victory banner, then the light effect, then the star sequence. The banner is
	/// shifted left and up by half its width, because it is drawn at double scale. Only the
	/// completion callback of the second PlayAnimate call moves the flow on.
	/// </summary>
	private void ShowEffects(){
		CommonUI.Editor.UI.UEImageBox imgWinEffects =root.GetUI("img_shengtx") as CommonUI.Editor.UI.UEImageBox;
		CommonUI.Editor.UI.UECanvas cavWinIcons = root.GetUI("cav_shengli2") as CommonUI.Editor.UI.UECanvas;
		var imgLightWin = root.GetUICustom<CommonUI.Editor.UI.UEImageBox3dEffect>("img_huangguang");
		imgWinEffects.Visible = true;
		imgWinEffects.X -= 0.5f*imgWinEffects.Width;
		// Both offsets use Width, so the shift is the same on both axes.
		imgWinEffects.Y -= 0.5f*imgWinEffects.Width;
		imgWinEffects.ScaleX = 2;
		imgWinEffects.ScaleY = 2; 
		imgWinEffects.PlayAnimate(0,1,null);
		MusicMgr.Instance.PlayUIEffectMusic("ui_shengli001");
		// This callback hides the banner and reveals the icon canvas and light effect. With no
		// stars, ShowStars never runs, so starEffectFinish stays false and Update never animates
		// experience.
		imgWinEffects.PlayAnimate(0,1,(CommonUI.UI.UIImageBox sender) =>
		{
			imgLightWin.playEffect("/res/xSanguo/effect/ui_zhandou_shengli04.assetBundles",0f);
			imgLightWin.Visible = true;
			cavWinIcons.Visible = true;
			imgWinEffects.Visible = false;
			if(stars >= 1)
			{
				if(stars >5)
				{
					// Star counts above 5 wrap into 1 to 5, and exact multiples of 5 show 5: for
					// example, 7 gives 7%5 = 2 stars and 10 gives 5.
					ShowStars(stars%5==0?5:stars%5,0);
				}
				else
				{
					ShowStars(stars,0);
				}
			}
		});
	}
	
	/// <summary>
	/// Animates star icon currStar from scale 3 down to 1 over 0.2 seconds. When that ends, it
	/// plays the star's sparkle and recurses for the next star, so the stars appear one after
	/// another. currStar must stay below imgStarList.Count, which Init fills with five icons on a
	/// win.
	/// </summary>
	private void ShowStars(int starNum,int currStar){
		CommonUI.Editor.UI.UEImageBox currStarIcon = imgStarList[currStar];
		currStarIcon.ScaleX = 3;
		currStarIcon.ScaleY = 3;
		currStarIcon.Visible = true;
		
		CommonUI.Action.ScaleAction scaleactiona = new CommonUI.Action.ScaleAction();
		scaleactiona.ScaleX=1.0f;
		scaleactiona.ScaleY=1.0f;
		scaleactiona.Duration=0.2f;
		scaleactiona.TransitionsType = CommonUI.Action.Transitions.EASE_OUT;
		
		// The finish callback is assigned after AddAction; it is read when the action finishes,
		// not when it is added.
		currStarIcon.AddAction(scaleactiona);
		scaleactiona.ActionFinishCallBack = (CommonUI.Action.IActionCompment c) => {
			imgStarEffects[currStar].Visible = true;
			MusicMgr.Instance.PlayUIEffectMusic("ui_shengli002");
			imgStarEffects[currStar].PlayAnimate(0,1,(CommonUI.UI.UIImageBox sender) => {
				imgStarEffects[currStar].Visible = false;
			});
			// For example, with starNum 3 this runs for currStar 0 and 1, and the call with
			// currStar 2 takes the else branch.
			if(currStar < starNum -1)
			{
				ShowStars(starNum,currStar+1);
			}
			else
			{
				// Last star reached: this unblocks Update and shows the return, finish and
				// statistics controls that Init hid.
				starEffectFinish = true;
				CommonUI.Editor.UI.UECanvas cav_fanhui1 = root.GetUI("cav_fanhui1") as CommonUI.Editor.UI.UECanvas;
				CommonUI.Editor.UI.UECanvas cav_jieshu1 = root.GetUI("cav_jieshu1") as CommonUI.Editor.UI.UECanvas;
				// The return canvas is shown only for big stages, while the finish canvas is
				// always shown.
				if(stage.stageConfig.IsBigStage)
				{
					cav_fanhui1.Visible = true;
				}
				cav_jieshu1.Visible = true;
				btn_tongji.Visible = true;
				
				// 引导逻辑:
				if(GuideUtil.need_guide("GUIDE_INDEX_PVE_1") || GuideUtil.need_guide("GUIDE_INDEX_PVE_2") || GuideUtil.need_guide("GUIDE_INDEX_PVE_3") || GuideUtil.need_guide("GUIDE_INDEX_PVE_4") || (GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_9")) || (GuideUtil.need_guide("GUIDE_INDEX_PVE_5") && stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_10")) || (GuideUtil.need_guide("GUIDE_INDEX_PVE_6") && stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_11")) || (GameDataManager.Instance.pveData.LastStageID == -1 && GuideUtil.need_guide("GUIDE_INDEX_PILLAGE")) || (GuideUtil.need_guide("GUIDE_INDEX_PVE_5") && stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_10")) || (GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_4")))
				{
					// Settles through jiesuan. After stage_11 with hero recruit still pending, it
					// also completes the PVE_6 guide, sets the mission tab index in Lua and
					// navigates to the mission state, a second navigation after jiesuan's.
					cav_jieshu1.OnTouchClick = (CommonUI.Node.DisplayNode node) =>
					{
						jiesuan();
						if(stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_11") && GuideUtil.need_guide("GUIDE_INDEX_HERO_RECRUIT"))
						{
							LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[]{GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_6")});
							XSanguoLuaEngine.Lua.doString("DataManager.mission.showTabIndex=3");
							ScreenViewMgr.Instance.NavTo("StateMission");	
						}	
					};
					cav_jieshu1.Enable = true;
					// The canvas takes touches itself rather than passing them to its children, so
					// the swap handlers below see every press.
					cav_jieshu1.EnableChildren = false;
					cav_jieshu1.Layout.Style = CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_ALL_9;
					cav_jieshu1.Layout.SetImage(LoaderUtils.LoadImage("/common/","ui_guanka_dingbuanniu001"),CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_ALL_9,27);
					// These three handlers swap between the pressed and normal nine-slice images
					// to mimic a button.
					cav_jieshu1.OnTouchBegin = (CommonUI.Node.DisplayNode node) =>
					{
						cav_jieshu1.Layout.SetImage(LoaderUtils.LoadImage("/common/","ui_guanka_dingbuanniu002"),CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_ALL_9,27);
					};
					cav_jieshu1.OnTouchEnd = (CommonUI.Node.DisplayNode node) =>
					{
						cav_jieshu1.Layout.SetImage(LoaderUtils.LoadImage("/common/","ui_guanka_dingbuanniu001"),CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_ALL_9,27);
					};
					cav_jieshu1.OnTouchOut = (CommonUI.Node.DisplayNode node) =>
					{
						cav_jieshu1.Layout.SetImage(LoaderUtils.LoadImage("/common/","ui_guanka_dingbuanniu001"),CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_ALL_9,27);
					};
					btn_jieshu2.Visible = false;
					if(stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_2"))
					{
						LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_battle_result_2", new object[]{root,root});
					}
					else if(stage.stageConfig.ID == GuideUtil.GetGuideConstantsInt("stage_9"))
					{
						LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_battle_result_9", new object[]{root,root});
					}
					else
					{
						LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_battle_result", new object[]{root,root});
					}
				}
			}
		};
	}
	
	/// <summary>
	/// Builds the whole screen and must run with root empty, since it loads the layout file first.
	/// The order matters: the items are split before the reward list is built, and heroInfoContents
	/// is cleared before the hero list adapter refills it. ShowWinEffects runs last because it
	/// relies on imgStarList and the controls set up above.
	/// </summary>
	public override void Init(){
		imgStarList = new List<CommonUI.Editor.UI.UEImageBox>();
		imgStarEffects = new List<CommonUI.Editor.UI.UEImageBox>();
		// Adds the form's opacity layer before the layout is loaded.
		AddOpacity();
		if(state == 0)
		{
			LoadFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_shengjiesuan001.gui.xml",false);
		}
		else
		{
			LoadFromFile("/ui_edit/xml/xSanguo/zhandou/ui_zhandou_baijiesuan.gui.xml",false);
		}
		btn_fanhui2 = root.GetUI("btn_fanhui2") as CommonUI.Editor.UI.UETextButton;
		btn_jieshu2 = root.GetUI("btn_jieshu2") as CommonUI.Editor.UI.UETextButton;
		// 将 items 区分开
		int exp =0;
		
		int glod =0;
		if(items != null)
		{
			list_items.Clear();
			foreach(com.GardeVan.Protocol.ItemView o in items)
			{
				// A null entry or a null template id ends the whole scan, so any later entries are
				// ignored.
				if(o == null || o.templateId == null)
				{
					break;
				}
				// The server sends experience and gold as pseudo-items with the template ids "exp"
				// and "gold"; they feed the labels, not the reward list.
				if(o.templateId.Equals("exp"))
				{
					if(Util.BattleMgr.isShowLog)
					{
						Debug.Log("set exp ........"+o.num);
					}
					exp = o.num;
				}
				else if(o.templateId.Equals("gold"))
				{
					glod = o.num;
				}
				else
				{
					// Entries with no drop config are dropped from the reward list.
					DropItemInfo itemtemp = GameConfigManager.Instance.pveConfig.GetDropItemInfo(o.templateId);
					if(itemtemp!=null)
					{
						// Writes the count into the config object returned by GetDropItemInfo.
						itemtemp.num=o.num;
						//小兵头颅
						if(itemtemp.ItemTypeInt!=0 && itemtemp.num>1)
						{
							for(int j=0;j<itemtemp.num;j++)
							{	
								o.num=1;
								list_items.Add(o);
							}
						}
						else
						{
							list_items.Add(o);
						}
					}
				}
			}
		}
		// The rewards caption is hidden when there is nothing to list.
		if(list_items == null || list_items.Count == 0)
		{
			CommonUI.Editor.UI.UELabel lbl_rwenzi = root.GetUI("lbl_rwenzi") as CommonUI.Editor.UI.UELabel;
			lbl_rwenzi.Visible = false;
		}
		
		// Chooses the reward order by the last stage played: buff items come first after stage_9,
		// and certain equipment comes first after stage_2.
		if(GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_9"))
		{
			sortFormationBuffItems();
		}
		else if(GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_2"))
		{
			sortEquipItems();
		}
		
		list_heros_battle.Clear();
		foreach(Constants.HeroPositionType key in PosInfo.Keys)
		{
			// Only slot keys below 9 are counted as fielded heroes here, while the experience list
			// further down uses every slot value.
			if((int)key < 9)
			{
				com.GardeVan.Protocol.FormationPosView t = null;
				PosInfo.TryGetValue(key,out t);
				if(t != null)
				{
					// GetHeroByID's result is added unchecked, so a missing hero would put null
					// into the list.
					HeroData hdata = GameDataManager.Instance.roleData.GetHeroByID(t.heroId);
					list_heros_battle.Add(hdata);
				}
			}
		}
		// With one hero, only firstHero is set, and secondHero stays null, so no dialogue is
		// written.
		if(list_heros_battle.Count == 1)
		{
			firstHero = list_heros_battle[0];
		}
		
		// Picks two distinct random indexes, firstHero at index and secondHero at index2, and
		// redraws index2 until it differs. For example, with 3 heroes and draws 1 and 1, a redraw
		// of 2 gives heroes 1 and 2.
		if(list_heros_battle != null && list_heros_battle.Count >= 2)
		{
			System.Random ramdom = new System.Random();
			int index = ramdom.Next(list_heros_battle.Count);
			int index2 = ramdom.Next(list_heros_battle.Count);
			firstHero = list_heros_battle[index];
			if(index != index2)
			{
				secondHero = list_heros_battle[index2];
			}
			// 两个不能相等
			while(index2 == index)
			{
				// 再随机
				index2 = ramdom.Next(list_heros_battle.Count);
				secondHero = list_heros_battle[index2];
			}
		}
		
		// 临时的两个名称
		string firstHeroName = string.Empty;
		string secondHeroName = string.Empty;
		// Note the dialogue code below reads heroConfig.Name from the heroes directly.
		if(firstHero != null)
		{
			firstHeroName = firstHero.heroConfig.Name;
		}
		if(secondHero != null)
		{
			secondHeroName = secondHero.heroConfig.Name;
		}
		
		btn_tongji = root.GetUI("btn_tongji") as CommonUI.Editor.UI.UETextButton;
		btn_tongji.OnTouchClick = OnButtonClick;
		// 结算成功界面
		if(state == 0)
		{
			// 首杀提示
			if(isShowFirstTip)
			{
				root.GetUI("lbl_jiesuo").Visible = true;
			}
			// Collects the five sparkle effects img_xingtx1 to img_xingtx5, hidden until ShowStars
			// plays them.
			for(int k = 1;k <= 5 ; k ++)
			{
				CommonUI.Editor.UI.UEImageBox ageffect = root.GetUI("img_xingtx"+k) as CommonUI.Editor.UI.UEImageBox;
				ageffect.Visible = false;
				imgStarEffects.Add(ageffect);
			}
			// Collects the five star icons img_shengli4 to img_shengli8 in order; ShowStars
			// indexes them from 0.
			for(int l = 4 ; l < 9 ; l ++)
			{
				CommonUI.Editor.UI.UEImageBox starIcon = root.GetUI("img_shengli"+l) as CommonUI.Editor.UI.UEImageBox;
				starIcon.Visible = false;
				imgStarList.Add(starIcon);
			}
			
			CommonUI.Editor.UI.UELabel lbl_shengli_dengji = root.GetUI("lbl_shengli_dengji") as CommonUI.Editor.UI.UELabel;
			CommonUI.Editor.UI.UETextBoxHtml tbh_shengli_exp = root.GetUI("tbh_shengli_exp") as CommonUI.Editor.UI.UETextBoxHtml;
			CommonUI.Editor.UI.UELabel lbl_shengli_gold = root.GetUI("lbl_shengli_gold") as CommonUI.Editor.UI.UELabel;
			// A positive level bonus is shown in green after the base experience: exp 120 with
			// levelWeal 30 renders as 120 followed by a green +30.
			if(levelWeal > 0)
			{
				string textformat = "<font size='24'>{0}<font color='ff3cff00'>+{1}</font></font>";
				tbh_shengli_exp.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(textformat,exp,levelWeal)));
			}
			else
			{
				string textformat1 = "<font size='24'>{0}</font>";
				tbh_shengli_exp.RichTextLayer.SetString(UIUtils.FormatHtmlText(string.Format(textformat1,exp)));
			}
			lbl_shengli_gold.Text = glod.ToString();
			CommonUI.Editor.UI.UECanvas cav_shengli_wujiang = root.GetUI("cav_shengli_wujiang") as CommonUI.Editor.UI.UECanvas;
			list_heros.Clear();
			// Must be cleared before mHeroList.Init below, because HeroListAdapter.ParseData
			// appends a cell for each hero it binds.
			heroInfoContents.Clear();
			
			// Unlike list_heros_battle, this takes every slot value, whatever its key.
			foreach(com.GardeVan.Protocol.FormationPosView tpos in PosInfo.Values)
			{
				if(tpos != null)
				{
					HeroData hdata1 = GameDataManager.Instance.roleData.GetHeroByID(tpos.heroId);
					list_heros.Add(hdata1);
				}						
			}
			
			scl_wjtxdi = root.GetUI("scl_wjtxdi") as CommonUI.Editor.UI.UEScrollPan;
			scl_wjtxdi.EnableElasticity = true;
			mHeroList = new MFUIHScrollList<HeroData>();
			mHeroList.IsMultiSelect = true;
			mHeroList.IsToggleable = true;
			HeroListAdapter heroListAdapter = new HeroListAdapter();
			if(list_heros != null)
			{
				// Binding the list runs ParseData for the heroes, which fills heroInfoContents.
				mHeroList.Init(list_heros, heroListAdapter, scl_wjtxdi);
			}
			
			// 大关卡任务对白
			if(firstHero != null && secondHero != null)
			{
				DialogConfig dialogConfig = stage.dialogConfig;
				// 临时定义的一个格式
				string formatTemp = LangManager.GetMsg(LangMsgType.DIALOG, "pve_guanka_dialog_1");
				string dialogMsg = string.Empty;
				if(dialogConfig != null && dialogConfig.WinDialogue != null && dialogConfig.WinDialogueParsed.Length > 1)
				{
					dialogMsg = dialogConfig.WinDialogueParsed[0];
					// 干掉前面的武将名称
					dialogMsg = dialogMsg.Replace("$N1",string.Empty).Replace(" ",string.Empty).Replace("$P2",secondHero.heroConfig.Name);
					string fcolor = GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(firstHero.Color);
					// An empty line after the substitutions yields a null message instead of a
					// formatted line.
					string m1 = dialogMsg.Length == 0 ? null : string.Format(formatTemp,fcolor,firstHero.heroView.name,dialogMsg);
					CommonUI.Editor.UI.UETextBoxHtml tbh_duibai1 = root.GetUI("tbh_duibai1") as CommonUI.Editor.UI.UETextBoxHtml;
					tbh_duibai1.RichTextLayer.SetString(UIUtils.FormatHtmlText((m1)));
					
					dialogMsg = dialogConfig.WinDialogueParsed[1];
					dialogMsg = dialogMsg.Replace("$N2",string.Empty).Replace(" ",string.Empty).Replace("$P1",firstHero.heroConfig.Name);
					fcolor = GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(secondHero.Color);
					m1 = dialogMsg.Length == 0 ? null : string.Format(formatTemp,fcolor,secondHero.heroView.name,dialogMsg);
					CommonUI.Editor.UI.UETextBoxHtml tbh_duibai2 = root.GetUI("tbh_duibai2") as CommonUI.Editor.UI.UETextBoxHtml;
					tbh_duibai2.RichTextLayer.SetString(UIUtils.FormatHtmlText((m1)));
				}
				
			} 
			
			
			CommonUI.Editor.UI.UEImageBox img_lanfenge3 = root.GetUI("img_lanfenge3") as CommonUI.Editor.UI.UEImageBox;
			CommonUI.Editor.UI.UEImageBox img_lanfenge4 = root.GetUI("img_lanfenge4") as CommonUI.Editor.UI.UEImageBox;
			
			// The divider images show only when there are more than four heroes; the same rule
			// applies to rewards below.
			if(list_heros != null && list_heros.Count > 4)
			{
				img_lanfenge3.Visible = true;
				img_lanfenge4.Visible = true;
			}
			else
			{
				img_lanfenge3.Visible = false;
				img_lanfenge4.Visible = false;
			}
			CommonUI.Editor.UI.UECanvas cav_rewards1 = root.GetUI("cav_rewards1") as CommonUI.Editor.UI.UECanvas;
			// Lets touches pass through the reward canvas.
			cav_rewards1.TouchPassHere = true;
			
			// 有战斗动画,需要等待
			com.GardeVan.Protocol.Property[] exps = lootItems.heroExps;
			toAddExp.Clear();
			startIndex = 0;
			// Builds toAddExp in list_heros order with one value per hero whose view id matches a
			// heroExps code; the first match wins. A hero with no match adds no entry.
			for(int heroIndex = 0; heroIndex < list_heros.Count; heroIndex++)
			{
				for(int expIndex = 0; expIndex < exps.Length; expIndex++)
				{
					// 如果相等
					if(exps[expIndex].code.Equals(list_heros[heroIndex].heroView.id))
					{
						toAddExp.Add(exps[expIndex].value);
						break;
					}
				}
			}
			// The exit controls stay hidden until the star sequence reveals them; with zero stars,
			// they are left as the layout set them.
			if(stars >= 1)
			{
				CommonUI.Editor.UI.UECanvas cav_fanhui1 = root.GetUI("cav_fanhui1") as CommonUI.Editor.UI.UECanvas;
				CommonUI.Editor.UI.UECanvas cav_jieshu1 = root.GetUI("cav_jieshu1") as CommonUI.Editor.UI.UECanvas;
				cav_fanhui1.Visible = false;
				cav_jieshu1.Visible = false;
				btn_tongji.Visible = false;
			}
			
			loadFinish = true;
		}
		else
		{
			// Defeat path: shows the hero-upgrade panel, plays the failure sound and hides the
			// buy-back button, its cost label and its currency icon.
			CommonUI.Editor.UI.UECanvas cav_shengjiwujiang = root.GetUI("cav_shengjiwujiang") as CommonUI.Editor.UI.UECanvas;
			cav_shengjiwujiang.Visible = true;
			MusicMgr.Instance.PlayUIEffectMusic("ui_shibai");
			btn_duohui = root.GetUI("btn_duohui") as CommonUI.Editor.UI.UETextButton;
			btn_duohui.Visible = false;
			CommonUI.Editor.UI.UELabel lbl_huafei = root.GetUI("lbl_huafei") as CommonUI.Editor.UI.UELabel;
			lbl_huafei.Visible = false;
			CommonUI.Editor.UI.UEImageBox img_yuanbao = root.GetUI("img_yuanbao") as CommonUI.Editor.UI.UEImageBox;
			img_yuanbao.Visible = false;
			if(firstHero != null && secondHero != null)
			{
				DialogConfig dialogConfig1 = stage.dialogConfig;
				// 临时定义的一个格式
				string formatTemp1 = LangManager.GetMsg(LangMsgType.DIALOG, "pve_guanka_dialog_1");
				string dialogMsg1 = string.Empty;
				// The lose dialogue follows the same two-line substitution as the win dialogue,
				// and also strips #N2 from the second line.
				if(dialogConfig1 != null && dialogConfig1.LoseDialogue1 != null && dialogConfig1.LoseDialogueParsed1 != null && dialogConfig1.LoseDialogueParsed1.Length > 1)
				{
					dialogMsg1 = dialogConfig1.LoseDialogueParsed1[0];
					// 干掉前面的武将名称
					dialogMsg1 = dialogMsg1.Replace("$N1",string.Empty).Replace(" ",string.Empty).Replace("$P2",secondHero.heroConfig.Name);
					string fcolor1 = GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(firstHero.Color);
					string m2 = dialogMsg1.Length == 0 ? null : string.Format(formatTemp1,fcolor1,firstHero.heroView.name,dialogMsg1);
					CommonUI.Editor.UI.UETextBoxHtml tbh_duibai1_2 = root.GetUI("tbh_duibai1") as CommonUI.Editor.UI.UETextBoxHtml;
					tbh_duibai1_2.RichTextLayer.SetString(UIUtils.FormatHtmlText((m2)));
					
					dialogMsg1 = dialogConfig1.LoseDialogueParsed1[1];
					dialogMsg1 = dialogMsg1.Replace("$N2",string.Empty).Replace("#N2",string.Empty).Replace(" ",string.Empty).Replace("$P1",firstHero.heroConfig.Name);
					fcolor1 = GameConfigManager.Instance.qualityMapConfig.GetQualityColorARGBHex(secondHero.Color);
					m2 = dialogMsg1.Length == 0 ? null : string.Format(formatTemp1,fcolor1,secondHero.heroView.name,dialogMsg1);
					CommonUI.Editor.UI.UETextBoxHtml tbh_duibai2_2 = root.GetUI("tbh_duibai2") as CommonUI.Editor.UI.UETextBoxHtml;
					tbh_duibai2_2.RichTextLayer.SetString(UIUtils.FormatHtmlText((m2)));
				}
				
			}
			
			btn_duohui = root.GetUI("btn_duohui") as CommonUI.Editor.UI.UETextButton;
			tbn_qianghuazb = root.GetUI("tbn_qianghuazb") as CommonUI.Editor.UI.UETextButton;
			tbn_shengjijn = root.GetUI("tbn_shengjijn") as CommonUI.Editor.UI.UETextButton;
			btn_sjjn = root.GetUI("btn_sjjn") as CommonUI.Editor.UI.UETextButton;
			// btn_duohui reacts on touch begin, while the other buttons react on click.
			btn_duohui.OnTouchBegin = OnButtonClick;
			tbn_qianghuazb.OnTouchClick = OnButtonClick;
			tbn_shengjijn.OnTouchClick = OnButtonClick;
			btn_sjjn.OnTouchClick = OnButtonClick;
		
			CommonUI.Editor.UI.UEImageBox img_biankuang1 = root.GetUI("img_biankuang1") as CommonUI.Editor.UI.UEImageBox;
			CommonUI.Editor.UI.UEImageBox img_biankuang2 = root.GetUI("img_biankuang2") as CommonUI.Editor.UI.UEImageBox;
			wujiang1 = root.GetUI("wujiang1") as CommonUI.Editor.UI.UECanvas;
			wujiang2 = root.GetUI("wujiang2") as CommonUI.Editor.UI.UECanvas;
			wujiang3 = root.GetUI("wujiang3") as CommonUI.Editor.UI.UECanvas;
			
			// 默认干掉第一个，设为鉴定图标
			string icon="am2001";
			CommonUI.Display.Image image=LoaderUtils.LoadImage("/icons/spicon/",icon);
			wujiang1.Layout.SetImage(image,CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4,image.Height);
			// 图标
			icon= firstHero.heroView.awakenState==2 && !string.IsNullOrEmpty(firstHero.heroConfig.AwakenIcon) ? firstHero.heroConfig.AwakenIcon : firstHero.heroConfig.icon;
			image=LoaderUtils.LoadImage("/icons/spicon/",icon);
			wujiang3.Layout.SetImage(image,CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4,image.Height);
			
			// 三国技能的icon
			if(firstHero.heroConfig.SkillParsed != null && firstHero.heroConfig.SkillParsed.Count > 0)
			{
				if(firstHero.heroConfig.SkillParsed[0].Icon != null)
				{
					wujiang2.Layout.SetImage(LoaderUtils.LoadImage("/icons/skill/icon/",firstHero.heroConfig.SkillParsed[0].Icon),CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4,image.Height);
				}
				else
				{
					wujiang2.Layout.SetImage(image,CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4,image.Height);
				}
			}
			else
			{
				wujiang2.Layout.SetImage(image,CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4,image.Height);
			}
			
			wujiang1.OnTouchClick = OnButtonClick;
			wujiang2.OnTouchClick = OnButtonClick;
			wujiang3.OnTouchClick = OnButtonClick;
		}
		scl_rewards2 = root.GetUI("scl_rewards2") as CommonUI.Editor.UI.UEScrollPan;
		// Records the reward pan's position in the static fields that ItemListAdapter reads when
		// placing tips.
		scrollX = scl_rewards2.X;
		scrollY = scl_rewards2.Y;
		scl_rewards2.EnableElasticity = true;
		mItemList = new MFUIHScrollList<com.GardeVan.Protocol.ItemView>();
		mItemList.IsMultiSelect = true;
		mItemList.IsToggleable = true;
		ItemListAdapter itemListAdapter = new ItemListAdapter();
		if(list_items != null)
		{
			// Reward cells are bound by ItemListAdapter, which gives each one a touch-and-hold
			// tooltip.
			mItemList.Init(list_items, itemListAdapter, scl_rewards2);
		}
		
		CommonUI.Editor.UI.UEImageBox img_lanfenge1 = root.GetUI("img_lanfenge1") as CommonUI.Editor.UI.UEImageBox;
		CommonUI.Editor.UI.UEImageBox img_lanfenge2 = root.GetUI("img_lanfenge2") as CommonUI.Editor.UI.UEImageBox;
		
		if(list_items.Count > 4)
		{
			img_lanfenge1.Visible = true;
			img_lanfenge2.Visible = true;
		}
		else
		{
			img_lanfenge1.Visible = false;
			img_lanfenge2.Visible = false;
		}
		
		
		btn_fanhui2.OnTouchClick = OnButtonClick;
		btn_jieshu2.OnTouchClick = OnButtonClick;

		ShowWinEffects();
		
		CommonUI.Editor.UI.UECanvas cav_xiaoguo=root.GetUI("cav_xiaoguo") as CommonUI.Editor.UI.UECanvas;
		// The buff panel is optional in the layout. When present, it shows the current chapter
		// buff's name and note if the buff id is positive and has a config. A positive id with no
		// config leaves the panel as the layout set it.
		if(cav_xiaoguo!=null)
		{
			UnityEngine.Debug.LogWarning("the buff is "+GameDataManager.Instance.pveData.chapterInfo.buff);
			if(GameDataManager.Instance.pveData.chapterInfo.buff>0)
			{
				PvEBuffConfig pvebuffcfg=PveConfigManager.Instance.GetPvEBuffConfig(GameDataManager.Instance.pveData.chapterInfo.buff);
				if(pvebuffcfg!=null)
				{
					cav_xiaoguo.Visible=true;
					CommonUI.Editor.UI.UELabel lbl_buff = root.GetUI("lbl_xiaoguo") as CommonUI.Editor.UI.UELabel;
					lbl_buff.Text=pvebuffcfg.Name+":"+pvebuffcfg.note;
				}
			}
			else
			{
				cav_xiaoguo.Visible=false;
			}
		}

	}
	
	/// <summary>
	/// Animates experience one hero at a time once loading and the star sequence are done. While
	/// the current toAddExp entry is positive, it calls that hero cell's update every second frame
	/// and stays on the same index. The index moves on only when the entry is 0 or less. Past the
	/// last entry, finishExpAnim ends all later work.
	/// </summary>
	protected override void Update(float delatTime)
	{
		if(finishExpAnim)
		{
			return;
		}
		if(!loadFinish || !starEffectFinish)
		{
			return;
		}
		// Frame counter: with time reset to 0, the next frame makes it 1 and returns, and the
		// frame after makes it 2 and proceeds.
		time ++;
		if(time < 2)
		{
			return;
		}
		time = 0;
		if(startIndex < toAddExp.Count)
		{
			if(toAddExp[startIndex] > 0)
			{
				// The cell is looked up by startIndex, which assumes heroInfoContents has at least
				// as many entries as toAddExp.
				heroInfoContents[startIndex].update(startIndex);
			}
			else
			{
				startIndex ++ ;
			}
		}
		else
		{
			finishExpAnim = true;
		}
	}
	
	protected override void OnShow()
	{
		
	}

	protected override void OnClose()
	{

	}
	
	/// <summary>
	/// Shared handler for every button on both layouts. It matches the sender against the stored
	/// controls by reference, so a control that was never looked up stays null and matches nothing.
	/// </summary>
	private void OnButtonClick(CommonUI.Node.DisplayNode s)
	{
		if(s == btn_tongji)
		{
			// Any exception from the Lua statistics view is caught and ignored, so the result
			// screen stays open.
			try
			{
				LuaSupport.CallLuaClassStaticMethod("script.common.BattleCalc", "Show", new object[]{ourStatisticDic, enemyStatisticDic});
			}
			catch(System.Exception)
			{
			}
		}
		else if(s == btn_fanhui2)
		{
			// After a buy-back touch, it reloads the last stage and returns to the stage detail
			// screen without disposing the hero list; otherwise doBackFunc does the same and also
			// disposes the list on a win.
			if(isBuyFinish)
			{
				GameDataManager.Instance.pveData.LastStage = new PvEStageData(stage.stageConfig);
				GameDataManager.Instance.pveData.LastStage.Load();
				ScreenViewMgr.Instance.NavToWithArgs("StatePvEDetail", new object[]{isFirstOccupy});
				Close();
			}
			else
			{
				doBackFunc();
			}
		}
		else if(s == btn_jieshu2)
		{
			jiesuan();
		}
		else if(s == tbn_qianghuazb || s== wujiang1)
		{
			if(GuideUtil.need_guide("GUIDE_INDEX_PVE_FAILD"))
			{
				// 引导逻辑
				LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[]{GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_FAILD")});
			}
			if(firstHero != null)
			{
				// Sets a flag in roleData.extendData before opening the hero screen in mode 1; the
				// skill path below uses mode 2 and sets no flag.
				GameDataManager.Instance.roleData.extendData["battle_result_strength"] = true;
				HeroInfoUI heroinfo=new HeroInfoUI(this,firstHero,1,true,true);
				heroinfo=getHeroList(heroinfo,firstHero);
				heroinfo.ShowWithEvent(() => {

				});
			}
		}
		else if(s == tbn_shengjijn || s== wujiang2)
		{
			if(GuideUtil.need_guide("GUIDE_INDEX_BATTLE_SKILL_UP"))
			{
				// 引导逻辑
				LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[]{GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_BATTLE_SKILL_UP")});
			}
			if(firstHero != null)
			{
				HeroInfoUI heroinfo=new HeroInfoUI(this,firstHero,2,true,true);
				heroinfo=getHeroList(heroinfo,firstHero);
				heroinfo.Show();
			}
		}
		else if(s == btn_sjjn || s == wujiang3)
		{
			if(GuideUtil.need_guide("GUIDE_INDEX_RE_BATTLE"))
			{
				// 引导逻辑
				LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[]{GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_RE_BATTLE")});
			}
			GameDataManager.Instance.roleData.extendData["battle_result_hero_up"] = true;
			// This path, unlike the two above, does not check firstHero for null.
			HeroInfoUI heroinfo1=new HeroInfoUI(this,firstHero,1,true,true);
			heroinfo1=getHeroList(heroinfo1,firstHero);
			heroinfo1.Show();
		}
		else if(s == btn_duohui)
		{
			isBuyFinish = true;
		}
	}
	
	/// <summary>
	/// Calls the Lua BubbleItemTips.Show function once for each reward entry with its template id
	/// and count.
	/// </summary>
	private void ShowItemBubbleEffects()
	{
		SLua.LuaTable t = XSanguoLuaEngine.Lua.getTable("BubbleItemTips");
		SLua.LuaFunction func = t["Show"] as SLua.LuaFunction;
		// 弹出每个道具获取提示
		foreach(com.GardeVan.Protocol.ItemView item in list_items)
		{
			func.vcall(item.templateId,item.num);
		}
	}
	
	// 结算
	private void jiesuan()
	{
		if(mHeroList != null)
		{
			mHeroList.Dispose(true);
		}
		ScreenViewMgr.Instance.NavToWithArgs("StatePvE", new object[]{isFirstOccupy});
		Close();
	}
	
	/// <summary>
	/// Rebuilds the last-stage data from this stage's config and loads it before navigating to the
	/// stage detail state. It only disposes the hero list on a win, because mHeroList is only
	/// created there. The local pved is not used.
	/// </summary>
	public void doBackFunc()
	{
		if(state == 0)
		{
			PvEData pved = GameDataManager.Instance.pveData;
		
			if(mHeroList != null)
			{
				mHeroList.Dispose(true);
			}
		}
		GameDataManager.Instance.pveData.LastStage = new PvEStageData(stage.stageConfig);
		GameDataManager.Instance.pveData.LastStage.Load();
		ScreenViewMgr.Instance.NavToWithArgs("StatePvEDetail", new object[]{isFirstOccupy});
		Close();
	}
	
	/// <summary>
	/// Fills infoview.heroList with every owned hero that has a view, in roleData order, and sets
	/// heroIndex to the position in that filtered list of the last hero whose name matches data.
	/// For example, with [A, null, B] and data B, the list is [A, B] and heroIndex is 1; with no
	/// match, heroIndex is left unchanged.
	/// </summary>
	public static HeroInfoUI getHeroList(HeroInfoUI infoview,HeroData data)
	{
		if(infoview.heroList == null)
		{
			infoview.heroList=new List<HeroData>();
		}
		else
		{
			infoview.heroList.Clear();
		}
		List<HeroData> list=GameDataManager.Instance.roleData.heroList;
		int count=0;
		int index=0;
		for( ;count<list.Count;count++)
		{
			if(list[count]!=null && list[count].heroView!=null)
			{
				if(list[count].heroView.name.Equals(data.heroView.name))
				{
					infoview.heroIndex=index;
				}
				infoview.heroList.Add(list[count]);
				index++;
			}
		}
		return infoview;
	}
	
	/// <summary>
	/// Hides the buy-back controls and replaces the rewards caption with a localized message.
	/// </summary>
	private void buyDropItemInvisible()
	{
		btn_duohui = root.GetUI("btn_duohui") as CommonUI.Editor.UI.UETextButton;
		btn_duohui.Visible = false;
		CommonUI.Editor.UI.UELabel lbl_huafei = root.GetUI("lbl_huafei") as CommonUI.Editor.UI.UELabel;
		lbl_huafei.Visible = false;
		CommonUI.Editor.UI.UEImageBox img_yuanbao = root.GetUI("img_yuanbao") as CommonUI.Editor.UI.UEImageBox;
		img_yuanbao.Visible = false;
		CommonUI.Editor.UI.UELabel lbl_rwenzi = root.GetUI("lbl_rwenzi") as CommonUI.Editor.UI.UELabel;
		lbl_rwenzi.Text = LangManager.GetMsg(LangMsgType.state, "state_461");
	}
	
	/// <summary>
	/// Asks the server to start the challenge again with the last difficulty, the stored
	/// formation's id and this stage's id. On reply, it sets up the PvE troops from the old loot,
	/// the formation passed in, the stage and the buff the server returned.
	/// </summary>
	private void ReqStartChallenge(Formation f)
	{
		PvESession.StartChallenge(GameDataManager.Instance.pveData.LastDiffType, formation.id, stage.stageConfig.ID, new com.GardeVan.Protocol.Callback_Copy_beginChallenge((com.GardeVan.Protocol.CopyChallengeResultView result) =>
		{
			Util.BattleMgr.TroopsPVEInit(lootItems, f, stage, result.buff);
		}), null);
	}
	
	/// <summary>
	/// Builds a HeroInfoContent for each hero and records each bound cell in the static
	/// heroInfoContents, in the order ParseData is called.
	/// </summary>
	public class HeroListAdapter : MFUICollectionAdapter<HeroData>
	{
		private PvEDropItemTip tip;
		public override CommonUI.Node.DisplayNode CreateItem()
		{
			return new HeroInfoContent();
		}
		public override void ParseData(CommonUI.Node.DisplayNode item,HeroData herodata,int dataIndex)
		{
			HeroInfoContent content=item as HeroInfoContent;
			content.hero = herodata;
			content.InitData();
			BattleResultUI.heroInfoContents.Add(content);
		}
		
		public override CommonUI.Node.DisplayNode GetClickableNode(CommonUI.Node.DisplayNode item)
		{
			return item;
		}
	}
	
	/// <summary>
	/// Shows each reward as a 72-pixel icon with a press-to-show tooltip.
	/// </summary>
	public class ItemListAdapter : MFUICollectionAdapter<com.GardeVan.Protocol.ItemView>
	{
		private PvEDropItemTip tip;
		public override CommonUI.Node.DisplayNode CreateItem()
		{
			return new MFUIIcon72();
		}
		
		public override void ParseData(CommonUI.Node.DisplayNode item,com.GardeVan.Protocol.ItemView dropItem,int dataIndex)
		{
			MFUIIcon72 icon = item as MFUIIcon72;
			DropItemInfo itemData = GameConfigManager.Instance.pveConfig.GetDropItemInfo(dropItem.templateId);
			// A count is shown only for stacks above 1, so the single entries from split stacks
			// show no number.
			if(dropItem.num>1)
			{
				icon.Num=dropItem.num;
			}
			icon.SetItem(itemData);
			
			// On press, it creates a tip 180 units above the stored reward pan position and adds
			// it to the icon's great-grandparent. The tip field is shared by every cell of this
			// adapter, so each press replaces the reference used for removal.
			icon.ClickableNode.OnTouchBegin += (CommonUI.Node.DisplayNode node) =>
			{
				if(itemData != null)
				{
					tip = new PvEDropItemTip(itemData);
					tip.X = scrollX;
					tip.Y = scrollY - 180;
					icon.Parent.Parent.Parent.AddChild(tip);
				}
			};			
			// Releasing or dragging out removes the tip stored in the shared field.
			icon.ClickableNode.OnTouchOut += (CommonUI.Node.DisplayNode node) =>
			{
				if(tip != null)
				{
					tip.RemoveFromParent(true);
				}
			};
			icon.ClickableNode.OnTouchEnd += (CommonUI.Node.DisplayNode node) =>
			{
				if(tip != null)
				{
					tip.RemoveFromParent(true);
				}
			};
		}
		
		public override CommonUI.Node.DisplayNode GetClickableNode(CommonUI.Node.DisplayNode item)
		{
			return item;
		}
	}
	
	/// <summary>
	/// A self-contained tooltip node: the constructor builds its full content from the drop item
	/// config, and its bounds match the loaded layout.
	/// </summary>
	public class PvEDropItemTip : CommonUI.Node.DisplayNode
	{
		public PvEDropItemTip(DropItemInfo item) : base(string.Empty)
		{
			Init(item);
		}
		
		public void Init(DropItemInfo item)
		{
			CommonUI.Editor.UI.UERoot tipContent = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tishixinxi.gui.xml") as CommonUI.Editor.UI.UERoot;
			CommonUI.Editor.UI.UELabel lbl_mingzi = tipContent.GetUI("lbl_mingzi") as CommonUI.Editor.UI.UELabel;
			lbl_mingzi.Text = item.name;
			// The name is colored by the item's quality.
			lbl_mingzi.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(item.quality));
			CommonUI.Editor.UI.UELabel lbl_dengji02 = tipContent.GetUI("lbl_dengji02") as CommonUI.Editor.UI.UELabel;
			// 道具等级 暂时定为 1
			lbl_dengji02.Text = 1.ToString()+string.Empty;
			CommonUI.Editor.UI.UECanvas cav_tubiao = tipContent.GetUI("cav_tubiao") as CommonUI.Editor.UI.UECanvas;
			MFUIShadowIcon44 icon = new MFUIShadowIcon44();
			icon.SetQuality(item.quality);
			// Falls back to the fixed icon wp1001 when the item has no parsed icon.
			if(item.IconParsed != null)
			{
				icon.SetDisplayImage(item.IconParsed);
			}
			else
			{
				icon.SetImage("/icons/spicon/","wp1001");
			}
			cav_tubiao.AddChild(icon);
			CommonUI.Editor.UI.UECanvas cav_jianjie = tipContent.GetUI("cav_jianjie") as CommonUI.Editor.UI.UECanvas;
			// Both the description and background canvases pass touches through, so the tip does
			// not take them.
			cav_jianjie.TouchPassHere = true;
			CommonUI.Editor.UI.UECanvas cav_beijing = tipContent.GetUI("cav_beijing") as CommonUI.Editor.UI.UECanvas;
			cav_beijing.TouchPassHere = true;
			CommonUI.Editor.UI.UETextBox tbx_jianjie = cav_jianjie.GetUI("tbx_jianjie") as CommonUI.Editor.UI.UETextBox;
			tbx_jianjie.Y = 5;
			tbx_jianjie.X += 5;
			tbx_jianjie.Text = item.desc + string.Empty;
			AddChild(tipContent);
			// Sets the node's bounds to the loaded layout's size after the content is added.
			Bounds = new CommonUI.Gemo.Rectangle2D(tipContent.Width,tipContent.Height);
		}
	}
}
