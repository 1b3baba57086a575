/*
 * Shows a popup with the three star-threshold rewards of one PvE chapter, lets the player switch
 * between them with tabs, and claims the selected one. Construction calls Show, which loads the
 * layout, wires the controls in Init, shows the story text and then asks PvESession for the reward
 * status. That callback stores rewardData and redraws the tabs through UpdateRewardState and
 * ShowTab. A claim goes through ReqAward into the Lua PvESession.ReceiveChapterReward, which is
 * passed this form. When OnAwardSuc is called, it marks the slot as received locally, refreshes
 * the view, plays effects and passes the data to the parent UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using SLua;
using UnityEngine;

public class MFUIPvEChapterCompleteAwards : MFUIFormBase
{
	public delegate void WindowCloseEventHandler();

	/// <summary>
	/// Tab indices also index rewardList, mBtnTabs and mBtnTabFlags; the slot number sent to Lua is
	/// index + 1.
	/// </summary>
	public const int TAB_AWARD1 = 0;
	public const int TAB_AWARD2 = 1;
	public const int TAB_AWARD3 = 2;

	public WindowCloseEventHandler OnWindowClose;

	private UEToggleButton[] mBtnTabs = new UEToggleButton[3];
	private UEImageBox[] mBtnTabFlags = new UEImageBox[3];

	private PvEUI mParentUI;
	private Constants.PvEDifficultyType mDiffType;
	private PvEChapterConfig chapter;

	private MFUIVScrollGrid<DropItemInfo> mGridAwards;
	private UELabel lblStarNum;
	private UETextButton btnGet;
	private UETextBox txtStory;
	private UEImageBox imgGotFlag;
	private UEScrollPan scl_jiangli;

	/// <summary>
	/// Set by ShowTab; the get button, ReqAward's star lookup and OnAwardSuc all act on this tab.
	/// </summary>
	private int currSelectedTabIndex;  //当前选中的标签页

	/// <summary>
	/// Null until the GetCompleteAwardInfo callback arrives; until then the get button stays
	/// disabled, so ReqAward is not reached from the button.
	/// </summary>
	private ChapterRewardView rewardData;

	private bool awarding;

	/// <summary>
	/// Shows the window straight away with no close callback.
	/// </summary>
	public MFUIPvEChapterCompleteAwards(PvEUI parentUI, Constants.PvEDifficultyType diffType, PvEChapterConfig chapter)
	{
		mParentUI = parentUI;
		mDiffType = diffType;
		this.chapter = chapter;

		Show();
	}

	/// <summary>
	/// Must run after LoadFromFile, since every control is looked up by name in root; the
	/// background tap and "btn_qianjin" only close the window while IsClickClose is set.
	/// </summary>
	public override void Init()
	{
		IsFullScreen = false;
		AddOpacity();

		var cav_beijing = root.GetUI("cav_beijing") as UECanvas;
		cav_beijing.OnTouchBegin = (sender)=>
		{
			if (IsClickClose)
			{
				Close();
			}
		};

		imgGotFlag = root.GetUI("img_yilingqu") as UEImageBox;
		imgGotFlag.Visible = false;

		txtStory = root.GetUI("tbx_juqing") as UETextBox;
		txtStory.Text = string.Empty;

		var btnClose = root.GetUI("btn_qianjin") as UETextButton;
		btnClose.OnTouchClick = (sender) =>
		{
			if (IsClickClose)
			{
				Close();
			}
		};

		btnGet = root.GetUI("btn_lingqu") as UETextButton;
		btnGet.Disable = true;
		// Reads currSelectedTabIndex when tapped, so it claims whichever tab is current at that
		// moment.
		btnGet.OnTouchClick = (node) =>
		{
			ReqAward(currSelectedTabIndex);
		};

		lblStarNum = root.GetUI("lbl_xingshu01") as UELabel;
		// Current stars against the chapter total from config, e.g. 12 earned of 27 possible.
		lblStarNum.Text = "（" + GameDataManager.Instance.pveData.GetTotalStar(mDiffType, chapter.SceneID) + "/" + 
						  GameConfigManager.Instance.pveConfig.GetTotalStar(mDiffType, chapter.SceneID);

		for (int i = 0; i < 3; i++)
		{
			mBtnTabs[i] = root.GetUI("tbn_tgjl0" + (i + 1)) as UEToggleButton;
			mBtnTabFlags[i] = root.GetUI("img_tgjltx0" + (i + 1)) as UEImageBox;

			// A copy per iteration is needed because a lambda capturing i would see its final
			// value 3, and every tab would call ShowTab(3).
			int index = i;
			mBtnTabs[index].OnTouchBegin = (node) =>
			{
				ShowTab(index);
			};
		}

		scl_jiangli = root.GetUI("scl_jiangli") as UEScrollPan;

		// ShowTab(0) runs before reward data exists, so items are listed but the claim button
		// stays disabled.
		UpdateAwardStars();
		ShowTab(TAB_AWARD1);
	}

	/// <summary>
	/// 更新奖励领取条件
	/// </summary>
	void UpdateAwardStars()
	{
		//获取当前要求的星级数
		var strAwardStar1 = string.Format(LangManager.GetMsg(LangMsgType.String, "pve_txt_37"),
			chapter.AwardStarLV1);

		// Only the first two tabs get a star caption; the third keeps its layout text.
		var strAwardStar2 = string.Format(LangManager.GetMsg(LangMsgType.String, "pve_txt_37"),
			chapter.AwardStarLV2);

		//更新标签页
		mBtnTabs[0].SetButtonText(strAwardStar1);
		mBtnTabs[1].SetButtonText(strAwardStar2);
	}

	/// <summary>
	/// 更新当前的星级
	/// </summary>
	/// <returns>返回当前需要特殊闪烁按钮的index</returns>
	int UpdateStarState()
	{
		// Returns the highest tier whose star requirement is met and which is claimable but
		// unclaimed, or 0 when none are or no data exists; e.g. with tiers 0 and 1 both pending it
		// returns 1.
		if (rewardData == null || rewardData.rewardList == null)
		{
			return 0;
		}

		var curStar = GameDataManager.Instance.pveData.GetTotalStar(mDiffType, chapter.SceneID);

		//flag show hide
		var highlight = 0;
		if (curStar >= chapter.AwardStarLV1
			&& !rewardData.rewardList[0].hasReceived
			&& rewardData.rewardList[0].canReceive)
		{
			mBtnTabFlags[0].Visible = true;
			highlight = 0;
		}
		else
		{
			mBtnTabFlags[0].Visible = false;
		}
		
		if(curStar >= chapter.AwardStarLV2 
			&& !rewardData.rewardList[1].hasReceived
			&& rewardData.rewardList[1].canReceive)
		{
			mBtnTabFlags[1].Visible = true;
			highlight = 1;
		}
		else
		{
			mBtnTabFlags[1].Visible = false;
		}
		
		// The third tier is tested against chapter.AwardStar1.
		if(curStar >= chapter.AwardStar1 
			&& !rewardData.rewardList[2].hasReceived
			&& rewardData.rewardList[2].canReceive)
		{
			mBtnTabFlags[2].Visible = true;
			highlight = 2;
		}
		else
		{
			mBtnTabFlags[2].Visible = false;
		}

		return highlight;
	}

	public void ShowTab(int tabIndex)
	{
		currSelectedTabIndex = tabIndex;
		// The button and flag state are refreshed before the grid is rebuilt from scratch.
		UpdateRewardState(tabIndex);

		scl_jiangli.StopScroll();

		foreach (var btn in mBtnTabs)
		{
			btn.IsSelect = false;
		}

		mBtnTabs[tabIndex].IsSelect = true;

		//清除滚动面板的格子
		scl_jiangli.ClearGrid(true);

		// The old grid is disposed of before the new one is built, since each tab switch creates a
		// fresh grid over the same scroll pane.
		if (mGridAwards != null)
		{
			mGridAwards.Dispose(true);  //清除滚动列表
			mGridAwards = null;
		}

		List<DropItemInfo> itemList = null;
		var curStar = GameDataManager.Instance.pveData.GetTotalStar(mDiffType, chapter.SceneID);

			switch (tabIndex)
			{
				case TAB_AWARD1:
					itemList = (chapter.AwardItems1);
					break;
				case TAB_AWARD2:
					itemList = (chapter.AwardItems2);
					break;
				case TAB_AWARD3:
					itemList = (chapter.AwardItems3);
					break;
				default:
					itemList = (chapter.AwardItems1);
					break;
			}
		
		
		mGridAwards = new MFUIVScrollGrid<DropItemInfo>();
		mGridAwards.ColumnNum = 2;
		mGridAwards.EnableElasticity = false;
		// The adapter creates a PvEAwardItem per entry, laid out two per row.
		mGridAwards.Init(itemList, new PvEItemAwardsAdapter(), scl_jiangli);
		
	}

	/// <summary>
	/// Coroutine that reveals the text two characters per step over (Length + 1) / 2 steps; "abcde"
	/// shows 2, 4 and then 5 characters, and an empty string takes no steps. Closing is allowed
	/// once the text is complete.
	/// </summary>
	public IEnumerator ShowStoryOneByOne(string txt)
	{
		for (int i = 0; i < (txt.Length + 1) / 2; i++)
		{
			int len = (i + 1) * 2;
			if (len > txt.Length)
			{
				len = txt.Length;
			}

			txtStory.Text = txt.Substring(0, len);

			yield return 1;
		}

		IsClickClose = true;
	}

	/// <summary>
	/// Closing is enabled and the full story is shown at once; reward status then arrives
	/// asynchronously through ReqRewardInfo.
	/// </summary>
	public void Show(WindowCloseEventHandler onClose = null)
	{
		this.OnWindowClose = onClose;

		LoadFromFile("/ui_edit/xml/xSanguo/guanka/ui_guanka_xuanze_tongguanjiangli.gui.xml", true);
		Init();
		base.Show();

		IsClickClose = true;
		txtStory.Text = chapter.Story;

		ReqRewardInfo();
		if (GuideUtil.need_guide("GUIDE_INDEX_PVE_1")) {
			LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_guanka_award", root, root);
		}
	}


	/// <summary>
	/// Same flow as Show, but it shows Story2 and starts no guide step.
	/// </summary>
	public void ShowWhenChapterOver(WindowCloseEventHandler onClose)
	{
		this.OnWindowClose = onClose;
		LoadFromFile("/ui_edit/xml/xSanguo/guanka/ui_guanka_xuanze_tongguanjiangli.gui.xml", true);
		Init();
		base.Show();

		IsClickClose = true;
		
		txtStory.Text = chapter.Story2;

		ReqRewardInfo();
	}
	/// <summary>
	/// Sets the claim button, the received stamp and the selected tab's marker. The marker is set
	/// after UpdateStarState, so for this tab, claimable or received state overrides the star
	/// check.
	/// </summary>
	int UpdateRewardState(int tabIndex)
	{
		if (rewardData == null || rewardData.rewardList == null)
		{
			btnGet.Disable = true;
			imgGotFlag.Visible = false;
			mBtnTabFlags[tabIndex].Visible = false;

			return 0;
		}
		//更新星级提示
		var highlight = UpdateStarState();

		var canGet = rewardData.rewardList[tabIndex].canReceive;
		var hasReceived = rewardData.rewardList[tabIndex].hasReceived;

		if (hasReceived)
		{
			imgGotFlag.Visible = true;
			mBtnTabFlags[tabIndex].Visible = false;
			btnGet.Disable = true;
		}
		else
		{
			imgGotFlag.Visible = false;
			if (canGet)
			{
				btnGet.Disable = false;
				mBtnTabFlags[tabIndex].Visible = true;
				//引导临时修改
				if((GuideUtil.need_guide("GUIDE_INDEX_PVE_CHAPTER_AWARD_10") && tabIndex == 0
				   || GuideUtil.need_guide("GUIDE_INDEX_PVE_CHAPTER_AWARD_15") && tabIndex == 1
				   || GuideUtil.need_guide("GUIDE_INDEX_PVE_CHAPTER_AWARD_25") && tabIndex == 2))
					LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_chapter_award_receive", root, root);


			}
			else
			{
				btnGet.Disable = true;
				mBtnTabFlags[tabIndex].Visible = false;
			}
		}

		return highlight;
	}

	/// <summary>
	/// The callback jumps to the highlighted tier; ShowTab then runs UpdateRewardState again for
	/// that tab.
	/// </summary>
	void ReqRewardInfo()
	{
		PvESession.GetCompleteAwardInfo(chapter.SceneID, (ChapterRewardView data) =>
		{
			rewardData = data;
			int highlight = UpdateRewardState(currSelectedTabIndex);
			ShowTab(highlight);
		});
	}

	/// <summary>
	/// Checks the local state before contacting the server: a received tier toasts one message, and
	/// an unclaimable one toasts the star count required by the current tab.
	/// </summary>
	void ReqAward(int tabIndex)
	{
		//需要判断是否满足条件
		if (rewardData.rewardList[tabIndex].hasReceived)
		{
			Tip.Toast(LangManager.GetMsg(LangMsgType.String, "pve_tip_11"));
			return;
		}

		if (!rewardData.rewardList[tabIndex].canReceive)
		{
			var awardStar = 0;
			if (currSelectedTabIndex == 0)
			{
				awardStar = chapter.AwardStarLV1;
			}else if (currSelectedTabIndex == 1)
			{
				awardStar = chapter.AwardStarLV2;
			}
			else
			{
				awardStar = chapter.AwardStar1;
			}
			//需要X星才能领取
			Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.String, "pve_tip_10"), awardStar));
			return;
		}

		if(GuideUtil.need_guide("GUIDE_INDEX_PVE_CHAPTER_AWARD_10") && tabIndex == 0){
			LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_CHAPTER_AWARD_10"));
		}else if(GuideUtil.need_guide("GUIDE_INDEX_PVE_CHAPTER_AWARD_15") && tabIndex == 1){
			LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_CHAPTER_AWARD_15"));
		}else if(GuideUtil.need_guide("GUIDE_INDEX_PVE_CHAPTER_AWARD_25") && tabIndex == 2){
			LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_PVE_CHAPTER_AWARD_25"));
		}
		// Slot numbers sent to Lua are 1 to 3; the form is passed along with them.
		var lua = XSanguoLuaEngine.Lua.getTable("PvESession");
		var fun = lua["ReceiveChapterReward"] as LuaFunction;
		fun.vcall(chapter.SceneID, tabIndex + 1, this);
	}

	/// <summary>
	/// Updates the cached reward state instead of asking the server again, then refreshes this view
	/// and the parent's clear state.
	/// </summary>
	public void OnAwardSuc()
	{
		rewardData.rewardList[currSelectedTabIndex].canReceive = false;
		rewardData.rewardList[currSelectedTabIndex].hasReceived = true;
		UpdateRewardState(currSelectedTabIndex);
		ShowEffects(currSelectedTabIndex);
		mParentUI.UpdateClearState(rewardData);
	}

	/// <summary>
	/// Plays one sound, then shows one bubble tip per item in the claimed tier.
	/// </summary>
	void ShowEffects(int tabIndex)
	{
		MusicMgr.Instance.PlayUIEffectMusic("ui_chouka001");

		var lua = XSanguoLuaEngine.Lua.getTable("BubbleItemTips");
		var fun = lua["Show"] as LuaFunction;

		if (tabIndex == TAB_AWARD1)
		{
			foreach (var item in chapter.AwardItems1)
			{
				fun.vcall(item.ID, item.num);
			}
		}else if (tabIndex == TAB_AWARD2)
		{
			foreach (var item in chapter.AwardItems2)
			{
				fun.vcall(item.ID, item.num);
			}
		}
		else
		{
			foreach (var item in chapter.AwardItems3)
			{
				fun.vcall(item.ID, item.num);
			}
		}
	}
	
	/// <summary>
	/// The base close runs first, then the optional close callback.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();
		if (OnWindowClose != null) {
			OnWindowClose();
		}
	}

	
}

/// <summary>
/// Grid cell for one reward item, with a name label and a press-to-shrink effect.
/// </summary>
public class PvEAwardItem : MFUIShadowIcon64
{
	public DropItemInfo DropItemInfo { get; set; }

	private UELabel mLblItemName;

	private DisplayNode mScaleNode;

	public PvEAwardItem()
	{
	}

	/// <summary>
	/// Loads the cell layout and binds the base icon fields to its controls; the name label is
	/// shifted 10 units right.
	/// </summary>
	protected override void Init()
	{
		mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/guanka/ui_guanka_xuanze_tongguanjiangli_jiangli001.gui.xml") as UERoot;
		mContainer = mRoot.GetUI("cav_jiangli") as UECanvas;
		mImgShadow = mRoot.GetUI("img_di") as UEImageBox;
		mImgDisplay = mRoot.GetUI("img_jiangli") as UEImageBox;
		mImgQuality = mRoot.GetUI("img_kuang") as UEImageBox;
		mImgFlag = mRoot.GetUI("img_suipian") as UEImageBox;
		mLblItemName = mRoot.GetUI("lbl_jiangli") as UELabel;
		mLblItemName.X += 10;
		mScaleNode = mRoot.GetUI("cav_suofang") as UECanvas;

		mContainer.OnTouchClick = (node) =>
		{
			MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
			ShowItemUI();
		};
		InitChickScale();
	}

	/// <summary>
	/// Opens a detail view chosen by the item kind: chest, equipment, formation buff, or otherwise
	/// a prop with the player's owned count. If the config lookup finds nothing, nothing opens.
	/// </summary>
	void ShowItemUI()
	{
		var dropItemInfo = DropItemInfo;

		if (dropItemInfo.IsChest)
		{
			Debug.Log("Item ID:::" + dropItemInfo.ID);
			var lua = XSanguoLuaEngine.Lua.getTable("HeroCardDetailModule");
			var ShowChestInfoUi = lua["ShowChestInfoUI"] as LuaFunction;
			ShowChestInfoUi.vcall(LangManager.GetMsg(LangMsgType.String, "pve_tip_22"), dropItemInfo.ID);
		}
		else if (dropItemInfo.ItemType == com.GardeVan.Protocol.ItemType.EquipItemType)
		{
			var equipConfig = GameConfigManager.Instance.equipConfig.GetEquipById(dropItemInfo.ID);


			if (equipConfig != null)
			{
				var tmpTable = XSanguoLuaEngine.Lua.doString("return require('script.common.CommonEquipInfoView')") as LuaTable;
				var tmpFun = tmpTable["new"] as LuaFunction;

				var ShowEquipConfigUi = tmpTable["ShowEquipConfig"] as LuaFunction;
				ShowEquipConfigUi.call(tmpFun.call(), equipConfig);
			}
			
		}
		else if (dropItemInfo.ItemType == com.GardeVan.Protocol.ItemType.FormationBuffItemType)
		{
			var formationBuffConfig = GameConfigManager.Instance.formationConfig.GetFormationBuffByID(dropItemInfo.ID);
			if (formationBuffConfig != null)
			{
				var ui = new CommonFormationBuffUI(formationBuffConfig);
				ui.Show();
			}
		}
		else
		{
			var propConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(dropItemInfo.ID);
			if (propConfig != null)
			{
				int num = GameDataManager.Instance.itemData.GetItemNum(dropItemInfo.ID);
				var ui = new CommonItemInfoUI(propConfig, num, true);
				ui.Show();
			}
		}
	}

	/// <summary>
	/// The colour comes from mQuality, so SetItem must run before this setter; the adapter keeps
	/// that order.
	/// </summary>
	public string ItemName
	{
		set
		{
			this.mLblItemName.Text = value;
			var qualityColor = GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(this.mQuality);
			this.mLblItemName.SetTextColor(qualityColor);
		}
	}

	/// <summary>
	/// Uses += so these handlers add to the click handler; pressing scales the cell to 90%, and
	/// release or dragging out restores it.
	/// </summary>
	protected void InitChickScale() {
		
		mContainer.OnTouchBegin += (sender) => {
			this.mScaleNode.ScaleX = 0.9f;
			this.mScaleNode.ScaleY = 0.9f;
		} ;
		mContainer.OnTouchEnd += (sender) => {
			ResetScale();
		} ;
		mContainer.OnTouchOut += (sender) => {
			ResetScale();
		} ;
	}

	public void ResetScale() {
		this.mScaleNode.ScaleX = 1;
		this.mScaleNode.ScaleY = 1;
	}
}


class PvEItemAwardsAdapter : MFUICollectionAdapter<DropItemInfo>
{
	public PvEItemAwardsAdapter()
	{
	}

	public override DisplayNode CreateItem()
	{
		return new PvEAwardItem();
	}

	/// <summary>
	/// Adds a count suffix only for quantities above one, e.g. a name with ×3 appended for three
	/// items.
	/// </summary>
	public override void ParseData(DisplayNode item, DropItemInfo data, int dataIndex)
	{
		var awardItem = item as PvEAwardItem;
		awardItem.SetItem(data);
		awardItem.DropItemInfo = data;

		if (data.num > 1)
		{
			awardItem.ItemName = data.name + "×" + data.num;
		}
		else
		{
			awardItem.ItemName = data.name;
		}
	}
}
