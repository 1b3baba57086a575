/*
 * A popup that lists where an item can be obtained: the PvE stages that drop it and, for soul
 * items, extra routes read from Lua config. The header shows the item's icon, name and
 * owned/needed count. Rows are built in OnInit into list_node, and the scroll pane fetches them by
 * row index through OnChildEnterBounds. Tapping a stage row or a route button closes this popup
 * and its parent form, sets the static needClose flag and navigates to the matching screen.
 * OnClose disposes every row node.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CommonUI;
using CommonUI.UI;
using CommonUI.Display;
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Node;
using com.GardeVan.Protocol;
using SLua;
using System;

public class HeroSoulAcquire : MFUIFormBase {
	
	/// <summary>
	/// One stage row: title is the chapter's scene name, info the stage name, numberStr the
	/// challenge count text. chapterId holds the stage's ID.
	/// </summary>
	public struct RowData {
		public string title;
		public string info;

		public string numberStr;
		public string pngName;

		public Constants.PvEDifficultyType diff;
		public int chapterId;

		public bool isOpen;
	};
	private class StageComparer : IComparer<RowData> {
		public StageComparer() : base() {
		}
		/// <summary>
		/// Open stages sort before closed ones, and otherwise rows go by ascending ID. E.g. an open
		/// stage with ID 5 against a closed one with ID 2 returns -1, so 5 comes first. Two open
		/// stages 7 and 3 give 4, so 3 comes first.
		/// </summary>
		int IComparer<RowData>.Compare(RowData a,RowData b){
			if(a.isOpen && !b.isOpen) return -1;
			if(b.isOpen && !a.isOpen) return 1;
			return a.chapterId - b.chapterId;
		}
	}
	UETextButton btn_guanbi;
	UETextButton btn_fanhui;
	UECanvas cav_ts;
	UEScrollPan scl_tujing;
	UEImageBox lastSelectItem;
	UEImageBox img_zhezhao1;
	UEImageBox img_zhezhao2;
	/// <summary>
	/// list_values holds the rows in sorted order. list_node holds their display nodes, stage rows
	/// first and Lua route rows after, in the order the scroll pane shows them.
	/// </summary>
	List<RowData> list_values = new List<RowData>();
	List<DisplayNode> list_node = new List<DisplayNode>();
	String itemName;
	/// <summary>
	/// Selects the header: 0 uses the junlinItemName props template, 1 uses the hero's "s"+ID
	/// template, and any other value uses mShowItem.
	/// </summary>
	int enterance;
	/// <summary>
	/// Collects each stage row's ID in display order.
	/// </summary>
	List<int> ID = new List<int>();
	public List<PvEStageConfig> pvEStageConfigs ;
	private PvEUI pveUI;
	private MFUIFormBase parentUI;
	private UERoot rootParent;
	private HeroData hero;
	private int numHave;
	private int numNeed;
	private string itemID;
	private string showItemID;
	public static bool uiFromHeroSoulAcquire;
	public static bool uiFromPillage;
	public static bool uiFromRelationEquip;
	public static bool uiFromOrangeCompound;
	public static bool uiFromGenghuanRelationEquip;
	public static bool uiFromGenghuanOrangeCompound;
	public static bool uiFromRelationActive;
	public static bool uiFromRelationListActive;

	public static HeroData herodata;
	public static EquipsItemData equip;
	public static EquipsItemData equipOrange;
    public static YuanfenBuffConfig originBuffConfig;
	public static int activeLevel;
	/// <summary>
	/// Set to true just before this popup navigates away from a row or route.
	/// </summary>
	public static bool needClose;

	/// <summary>
	/// Looks up the stages that drop itemID and fixes enterance at 2, so the header shows
	/// showItemID's drop info. Non-empty tips replace the two layout labels.
	/// </summary>
	public HeroSoulAcquire(MFUIFormBase parentUI,string itemID,string showItemID,int numHave,int numNeed, string tip1 = null, string tip2 = null) : base(){
		IsFullScreen = false;
		IsClickClose = true;
		this.itemID = itemID;
		this.showItemID = showItemID;
		pvEStageConfigs = GameConfigManager.Instance.pveConfig.GetBigStageByItemID(itemID);
		this.parentUI = parentUI;
		this.enterance = 2;
		mShowItem = PveConfigManager.Instance.GetDropItemInfo(showItemID);
		this.numHave = numHave;
		this.numNeed = numNeed;
		this.defaultTip1 = tip1;
		this.defaultTip2 = tip2;
	}
	
	/// <summary>
	/// Uses the caller's stage list and also stores the hero in the static herodata. mShowItem is
	/// not set here, and the header reads it only when enterance is neither 0 nor 1.
	/// </summary>
	public HeroSoulAcquire(MFUIFormBase parentUI,UERoot rootParent,int enterance,HeroData hero,int numHave,int numNeed,List<PvEStageConfig> pvEStageConfigs,string itemID) : base(){
		IsFullScreen = false;
		IsClickClose = true;
		this.pvEStageConfigs = pvEStageConfigs;
		this.parentUI = parentUI;
		this.enterance = enterance;
		this.hero = hero;
		HeroSoulAcquire.herodata = hero;
		this.numHave = numHave;
		this.numNeed = numNeed;
		this.itemID = itemID;

	}
	public static string junlinItemName = "med3";
	public override void Init ()
	{
		AddOpacity();
		LoadFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_wuhuntujing.gui.xml");
	}
	
	DropItemInfo mShowItem;

	string defaultTip1 ;
	string defaultTip2 ;
	UELabel lblTip1;
	UELabel lblTip2;
	protected override void OnInit ()
	{
		btn_guanbi = root.GetUI ("btn_guanbi") as UETextButton;
		btn_fanhui = root.GetUI ("btn_fanhui") as UETextButton;
		// Assignment rather than += replaces any handler set earlier on these buttons; both only
		// close the popup.
		btn_guanbi.OnTouchClick = OnButtonClick;
		btn_fanhui.OnTouchClick = OnButtonClick;
		cav_ts = root.GetUI ("cav_ts") as UECanvas;
		scl_tujing = root.GetUI ("scl_tujing") as UEScrollPan;
		scl_tujing.EnableElasticity = true;
		img_zhezhao1 = root.GetUI ("img_zhezhao1") as UEImageBox;
		img_zhezhao2 = root.GetUI ("img_zhezhao2") as UEImageBox;
		lblTip1 = root.GetUI ("lbl_tishi001") as UELabel;
		lblTip2 = root.GetUI ("lbl_tishi002") as UELabel;
		if(defaultTip1!=null && defaultTip1.Length>0){
			lblTip1.Text = defaultTip1;
		}
        if (defaultTip2 != null && defaultTip2.Length > 0)
        {
            lblTip2.Text = defaultTip2;

        }

		UELabel hunname = root.GetUI ("lbl_wuhunming") as UELabel;
		UEImageBox kuang = root.GetUI ("img_tb8888kuang") as UEImageBox;
		MFUIIcon88 icon = new MFUIIcon88();
		if(enterance == 0){
			itemName = HeroSoulAcquire.junlinItemName;
			hunname.Text = LangManager.GetMsg(LangMsgType.common,"state_476");
			PropsItemData item = new PropsItemData();
			item.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(itemName);
			icon.SetItem(item);
		}else if(enterance == 1){
			itemName = "s" + hero.heroConfig.ID;
			hunname.Text = hero.heroConfig.Name + LangManager.GetMsg(LangMsgType.common,"state_477");
			PropsItemData item = new PropsItemData();
			item.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(itemName);
			icon.SetItem(item);

		}else{
			hunname.Text = mShowItem.name;
			hunname.SetTextColor(QualityMapConfigManager.Instance.GetQualityColorRGBA(mShowItem.quality));
			icon.SetItem(mShowItem);
			

		}
		icon.X = -2;
		icon.Y = -2;
		kuang.RemoveAllChildren ();
		kuang.AddChild (icon);
		UELabel shuliang = root.GetUI ("lbl_shuliang") as UELabel;
		// The count is hidden when both IDs match. Otherwise it reads "(have/need)", e.g. 3 and 10
		// give "(3/10)". For enterance 1 with numNeed 0 the hero_full_star message replaces the 0.
		if(itemID!=null && showItemID!=null && itemID.Equals(showItemID)){
			shuliang.Visible = false;
		}else{
			string numStr = "("+numHave+"/"+numNeed+")";
			if(enterance == 1 && numNeed == 0){
				numStr = "("+numHave+"/"+ LangManager.GetMsg(LangMsgType.hero,"hero_full_star")+")";
			}
			shuliang.Text =  numStr;
		}
		// Each open stage gets "(challengeTime/maxTime)" from its stage view, or "(n/n)" from the
		// Lua default when no view exists. Closed stages get an empty string. An exception is only
		// logged, leaving that entry null.
		if(pvEStageConfigs != null){
			string[] num = new string[pvEStageConfigs.Count];
			bool[] open = new bool[pvEStageConfigs.Count];
			for(int i = 0 ; i < pvEStageConfigs.Count ; i ++){
				open[i] = GameDataManager.Instance.pveData.IsStageOpen(pvEStageConfigs[i].DiffType,pvEStageConfigs[i].ID);
				if(open[i]){
					try{
						CopyDetail curStageData = GameDataManager.Instance.pveData.GetStageView(pvEStageConfigs[i].DiffType,pvEStageConfigs[i].ID);
						if(curStageData == null){
							object maxTimes= XSanguoLuaEngine.Lua.doString("return GetDefaultPvEChalengeTimes()");
							num[i] = "(" + maxTimes + "/" + maxTimes + ")";
						}else{
							num[i] = "("+ curStageData.smallView.challengeTime + "/" + curStageData.smallView.maxTime + ")";
						}

					}catch(Exception ex){
						Debuger.LogError(ex);
					}
				}else{
					num[i] = string.Empty;
				}

			}
			initAcquireList(num,open);

		}
		// Soul items get extra route rows. A non-empty Lua filter picks routes by its first
		// entry's GainWay (Lua tables start at index 1). Otherwise all routes are loaded with
		// argument 1. Only entries whose type is 3 become rows.
		if(!string.IsNullOrEmpty(itemID)){
            DropItemInfo item = PveConfigManager.Instance.GetDropItemInfo(itemID);
			if(item != null && item.ItemType == ItemType.DefaultItemType && item.PropsType == PropsType.PROPS_TYPE_SOUL){
				LuaTable filters = LuaSupport.CallLuaClassMethod("script.Config.CommonConfig","GetSouOutputFilter",itemID) as LuaTable;
				
				LuaTable medList = null;
				if(filters != null && filters.length>0){
					medList = LuaSupport.CallLuaClassMethod("script.Config.AcquireMedConfig","GetConfigByType",((LuaTable)filters[1])["GainWay"].ToString()) as LuaTable;
				}else{
					medList = LuaSupport.CallLuaClassMethod("script.Config.AcquireMedConfig","GetAllConfig",1) as LuaTable;
				}
				int len = medList.length;
				
				for(int i= 1 ; i <= len ; i ++){
					LuaTable listItem = medList[i] as LuaTable;
					if(int.Parse(listItem["type"].ToString()) == 3){
						UERoot rootGet = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_huodegongxun002.gui.xml") as UERoot;
						UELabel lbl_rwname = rootGet.GetUI("lb_rwname") as UELabel;
						lbl_rwname.Text = listItem["name"].ToString();
						UELabel lbl_rwms = rootGet.GetUI("lbl_rwms") as UELabel;
						lbl_rwms.Text = listItem["Tips"].ToString();
						UECanvas cav_tbdi = rootGet.GetUI("cav_rwtbdi") as UECanvas;
						cav_tbdi.Layout.SetImage(LoaderUtils.LoadImage("/icons/function/",listItem["ID"].ToString()));
						UETextButton btn_rwgo = rootGet.GetUI("btn_qianwang") as UETextButton;
						UECanvas cav_qianwang = rootGet.GetUI("cav_rwlb") as UECanvas;
						// listItem is declared inside the loop, so each button's closure keeps its
						// own entry's GoTo target.
						btn_rwgo.OnTouchClick = (DisplayNode s)=> {
							HeroSoulAcquire.needClose = true;
							if(parentUI != null){
								parentUI.Close();
							}
							this.Close();
							this.Goto(listItem["GoTo"].ToString());
						};
						list_node.Add(rootGet);
						
					}
				}
			}
			
		}

		// When any row exists, the scroll pane shows them and pulls each one through
		// OnChildEnterBounds. Otherwise the pane and both masks are hidden and cav_ts is shown
		// instead.
		if(list_node.Count > 0){
			cav_ts.Visible = false;
			scl_tujing.Visible = true;
			scl_tujing.OnChildEnterBounds += OnChildEnterBounds;
			scl_tujing.Initialize (440,105,list_node.Count,1);
		}else{
			scl_tujing.Visible = false;
			img_zhezhao1.Visible = false;
			img_zhezhao2.Visible = false;
			cav_ts.Visible = true;
		}
	}

	/// <summary>
	/// Clears the grid and list_values but not list_node, so stage nodes are appended to whatever
	/// it already holds.
	/// </summary>
	private void initAcquireList(string[] numInfo,bool[] isOpen){
		scl_tujing.ClearGrid (false);
		list_values.Clear ();
		for(int i = 0 ; i < pvEStageConfigs.Count ; i ++){
			RowData rowData = new RowData();
			rowData.title = string.Empty;
			rowData.numberStr = string.Empty;
			rowData.info = pvEStageConfigs[i].Name;
			rowData.pngName = pvEStageConfigs[i].StagePNG;
			// The chapter supplies the row's scene name and difficulty.
			PvEChapterConfig chapter = GameConfigManager.Instance.pveConfig.GetPvEChapter(pvEStageConfigs[i].ChapterID);
			rowData.title = chapter.SceneName;

			rowData.diff =  (Constants.PvEDifficultyType) chapter.Diff;
			rowData.chapterId = pvEStageConfigs[i].ID;
			rowData.numberStr = numInfo[i];
			rowData.isOpen = isOpen[i];
			list_values.Add(rowData);
		}
        // Sorting happens before nodes are created, so node order follows the comparer.
        list_values.Sort(new StageComparer());
		foreach(RowData value in list_values){
			UERoot rootCC11 = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_wuhuntujing_tujing001.gui.xml") as UERoot;
			UELabel lbl_zhongguanming =  rootCC11.GetUI("lbl_zhongguanming") as UELabel;
			lbl_zhongguanming.Text = value.info;
			UELabel lbl_nandu = rootCC11.GetUI("lbl_nandu") as UELabel;
			lbl_nandu.Text = getDiffStr(value.diff);
			UELabel lbl_tujing = rootCC11.GetUI("lbl_tujing") as UELabel;
			lbl_tujing.Text = value.title;
			ID.Add(value.chapterId);
			UELabel lbl_cishu = rootCC11.GetUI("lbl_cishu") as UELabel;
			// Closed stages show the state_478 message in a separate color instead of a count.
			if(!value.isOpen){
				lbl_cishu.Text = LangManager.GetMsg(LangMsgType.common,"state_478");
				lbl_cishu.SetTextColor(0xFF0000FF);
			}else{
				lbl_cishu.Text = value.numberStr;
			}


			UEImageBox kuang = rootCC11.GetUI("img_kuang")  as UEImageBox;
			// A clone of the frame serves as the image holder and is added inside the frame only
			// when the stage image loads.
			UEImageBox imgbox = kuang.Clone() as UEImageBox;
			imgbox.X = 0;
			imgbox.Y = 0;
			CommonUI.Display.Image stageImage = LoaderUtils.LoadImage("/icons/guanka/StagePNG/",value.pngName);
			if(stageImage!=null){
				imgbox.Layout.SetImage(stageImage);
				kuang.AddChild(imgbox);

			}
			// Copied into a local so each row's click closure keeps its own stage ID.
			int chapterId = value.chapterId;
			UECanvas cav_ui = rootCC11.GetUI("cav_tujing")	as UECanvas;
			cav_ui.EnableChildren = false;
			cav_ui.OnTouchClick = (DisplayNode s)=> {
					MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
				// Openness is judged by comparing the label text with the state_478 message. A
				// closed row only shows that message as a toast.
				if(!lbl_cishu.Text.Equals(LangManager.GetMsg(LangMsgType.common,"state_478"))){
					HeroSoulAcquire.needClose = true;
					if(parentUI != null){
						parentUI.Close();
					}
					this.Close();
					GameDataManager.Instance.pveData.GoToStage(chapterId);
					
					// From any of these battle states, navigation goes to the main menu first and
					// then to StatePvE.
					if ( ScreenViewMgr.Instance.currentState != null )
					{
						if ( "StateBattleTroops".Equals( ScreenViewMgr.Instance.currentState ) ||
						    "StatePVPBattle".Equals( ScreenViewMgr.Instance.currentState ) ||
						    "StateStoryPVEBattle".Equals( ScreenViewMgr.Instance.currentState ) ||
						    "StateTimePVEBattle".Equals( ScreenViewMgr.Instance.currentState ) ||
						    "StateBattleReplay".Equals( ScreenViewMgr.Instance.currentState ) ) {
							ScreenViewMgr.Instance.NavTo ( "StateMainMenu" );
						}
					}
					ScreenViewMgr.Instance.NavTo("StatePvE");
				}else{
					Tip.Toast(LangManager.GetMsg(LangMsgType.common,"state_478"));
				}
					
				};
			// Touch-begin moves the selection highlight by hiding the previous row's frame,
			// showing this row's frame and remembering it.
			cav_ui.OnTouchBegin = (DisplayNode s) => {
				if(lastSelectItem != null){
					lastSelectItem.Visible = false;
				}
				UEImageBox img = rootCC11.GetUI("img_xuanzhongkuang") as UEImageBox;
				img.Visible = true;
				lastSelectItem = img;
			};
			list_node.Add(rootCC11);
		}
	}
	/// <summary>
	/// gy is the row index and gx is ignored. Indexes past the end return null.
	/// </summary>
	private DisplayNode OnChildEnterBounds(int gx, int gy)
	{	
		if(gy < list_node.Count){
			return list_node[gy];
		}

		return null;
	}
	/// <summary>
	/// Every target first navigates to the main menu. Some targets set Lua DataManager fields
	/// before their own screen opens. Unmatched targets are used directly as state names.
	/// </summary>
	private void Goto(string target){
		ScreenViewMgr.Instance.NavTo("StateMainMenu");
		if(target == "Jingjichang"){
			XSanguoLuaEngine.Lua.doString("DataManager.pvp.currTabIndex = [[2]]");
			ScreenViewMgr.Instance.NavTo("StatePvP");
		}else if(target == "Shangren"){
			ScreenViewMgr.Instance.NavTo("StateShop");
		}else if(target == "Shangcheng"){
			ScreenViewMgr.Instance.NavTo("StateMall");
		}else if(target == "Beifa"){
			XSanguoLuaEngine.Lua.doString("DataManager.northBattle.currTabIndex = [[2]]");
			ScreenViewMgr.Instance.NavTo("StateNorthBattle");
		}else if(target == "Shikongzhanyi"){
            ScreenViewMgr.Instance.NavTo("StateTimePvE");
		}else if(target == "Chuzheng"){
			ScreenViewMgr.Instance.NavTo("StatePvE");
		}else if(target == "jubaopen"){    			// 聚宝盆
			XSanguoLuaEngine.Lua.doString("DataManager.events.eventId = [[23]]");
			XSanguoLuaEngine.Lua.doString("DataManager.events.noticeJump = [[true]]");
			ScreenViewMgr.Instance.NavTo("StateEvents");
		}else if(target == "qiandao"){  
			ScreenViewMgr.Instance.NavTo("StateSign");
		}else if(target == "StateHeroRecall"){  
			ScreenViewMgr.Instance.NavTo("StateHeroRecall");
		}else if(target == "StateGenAdmire"){  
			ScreenViewMgr.Instance.NavTo("StateGenAdmire");
		}else if(target == "StateRecruit"){  
			ScreenViewMgr.Instance.NavTo("StateRecruit");
		}else{
			ScreenViewMgr.Instance.NavTo(target);
		}
	}
	private void OnButtonClick(DisplayNode s)
	{
		if (s == btn_guanbi || s == btn_fanhui)
		{
			this.Close();
		}

	}
	/// <summary>
	/// Each node is disposed and its slot set to null. The list keeps its length.
	/// </summary>
	protected override void OnClose ()
	{
		base.OnClose ();

		if(list_node!=null){
			for(int i = 0 ; i < list_node.Count ; i ++){
				list_node[i].Dispose();
				list_node[i] = null;
			}
		}
	}
	/// <summary>
	/// SIMPLE and any unlisted difficulty keep the pve_diff_0 text.
	/// </summary>
	public static string getDiffStr(Constants.PvEDifficultyType diff){
		string diffStr = LangManager.GetMsg (LangMsgType.pve, "pve_diff_0");
		switch(diff){
		case Constants.PvEDifficultyType.SIMPLE:
			break;
		case Constants.PvEDifficultyType.NORMAL:
			diffStr = LangManager.GetMsg (LangMsgType.pve, "pve_diff_1");;
			break;
		case Constants.PvEDifficultyType.DIFFICULT:
			diffStr = LangManager.GetMsg (LangMsgType.pve, "pve_diff_2");
			break;
		}
		return diffStr;
	}
}
