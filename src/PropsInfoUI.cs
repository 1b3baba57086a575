/*
 * Shows one inventory item: its name, price, count, texts, icon, optional expiry line and the
 * action buttons that fit its type. The constructor looks up the named controls, wires the sell
 * and detail buttons, and subscribes to item-change and experience-change events on
 * GameDataManager. Close removes those subscriptions again and also closes any detail or sell
 * panel it opened. Show fills everything through initData, and initData runs again whenever the
 * same item's data changes. The detail toggle opens a PropsDetailUI beside this panel, and the
 * owner hears about it through eventPopupChild and eventCloseChild.
 */
using System;
using UnityEngine;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Tool;
using CommonUI.Action;
using CommonUI.Gemo;
using CommonUI.Display.Text;
using SLua;
using com.GardeVan.Protocol;

class PropsInfoUI : DisplayNode
{
	private UERoot root;

	private UELabel lbl_wupinming;
	private UELabel lbl_yongyou02;
	private UELabel lbl_chushoudanjia01;
	private UELabel lbl_chushoudanjia02;
	private UETextBox tbx_shuoming;
	private UETextBox tbx_jianjie;
	private UEImageBox img_jinbi;
	private UECanvas cav_wupin;
	private UETextButton btn_chushou;
	private UEToggleButton tbn_xiangqing;
	private UETextButton btn_guanbi;
	private UECanvas cav_xiangqing;
	private UECanvas cav_youxiaoqi;
	private UETextBoxHtml tttte;
	private UETextButton btn_shiyong;
	private UETextButton btn_shiyong99;
	private UEImageBox img_xiangqing01;
	private UEImageBox img_xiangqing02;
	
	/// <summary>
	/// Invoked with null as the last step of Close, so the owner learns that the panel is gone.
	/// </summary>
	public TouchClickEventHandler handler;

	private PropsDetailUI propsDetailUI;
	private PropsSellUI propsSellUI;
	/// <summary>
	/// Added to cav_wupin once in the constructor; each initData call only swaps its item through
	/// SetItem.
	/// </summary>
	private MFUIIcon108 propsIconUI;

	private PropsItemData propsData;
	/// <summary>
	/// Baseline for the experience delta shown by OnExpChange once the role is at the level cap.
	/// </summary>
	private long lastExp;
	private bool isClick = true;
	public delegate void DelegateShowChild(DisplayNode child);
	public event DelegateShowChild eventPopupChild;
	public event DelegateShowChild eventCloseChild;

	public PropsInfoUI(CommonUI.UI.UICompment fullScreenRoot) : base(string.Empty)
	{
		root = XSanguoUIEditor.Instance.CreateFromFile(
			@"/ui_edit/xml/xSanguo/beibao/ui_beibao_wupinxinxi.gui.xml") as UERoot;
		AddChild(root);
		root.X = 0f;
		root.Y = 0f;
		this.Bounds = new Rectangle2D(root.Bounds.width, root.Bounds.height);

		this.lbl_wupinming = ((UERoot)root).GetUI("lbl_wupinming") as UELabel;
		this.lbl_yongyou02 = ((UERoot)root).GetUI("lbl_yongyou02") as UELabel;
		this.lbl_chushoudanjia01 = ((UERoot)root).GetUI("lbl_chushoudanjia01") as UELabel;
		this.lbl_chushoudanjia02 = ((UERoot)root).GetUI("lbl_chushoudanjia02") as UELabel;
		this.tbx_jianjie = ((UERoot)root).GetUI("tbx_jianjie") as UETextBox;
		this.tbx_shuoming = ((UERoot)root).GetUI("tbx_shuoming") as UETextBox;
		this.cav_wupin = ((UERoot)root).GetUI("cav_wupin") as UECanvas;
		this.propsIconUI = new MFUIIcon108();
		this.cav_wupin.AddChild(propsIconUI);
		this.tttte = ((UERoot)root).GetUI("tttte") as UETextBoxHtml;
		this.cav_youxiaoqi = ((UERoot)root).GetUI("cav_youxiaoqi") as UECanvas;
		this.img_jinbi = ((UERoot)root).GetUI("img_jinbi") as UEImageBox;
		this.btn_chushou = ((UERoot)root).GetUI("btn_chushou") as UETextButton;
		this.cav_xiangqing = ((UERoot)root).GetUI("cav_xiangqing") as UECanvas;
		this.tbn_xiangqing = ((UERoot)root).GetUI("tbn_xiangqing") as UEToggleButton;
		this.img_xiangqing01 = ((UERoot)root).GetUI("img_xiangqing01") as UEImageBox;
		this.img_xiangqing02 = ((UERoot)root).GetUI("img_xiangqing02") as UEImageBox;
		this.btn_shiyong = ((UERoot)root).GetUI("btn_shiyong") as UETextButton;
		this.btn_shiyong99 = ((UERoot)root).GetUI("btn_shiyong99") as UETextButton;

		this.btn_chushou.OnTouchClick = OnSellClick;
		this.tbn_xiangqing.OnTouchBegin = OnDetailClick;

		// The baseline is taken before the exp handler is attached, so the first change is
		// measured from the value at construction.
		lastExp = GameDataManager.Instance.roleData.roleView.exp;

		// When itemData is null the item-change hook is skipped, and Close runs the same check
		// before unhooking.
		if(GameDataManager.Instance.itemData!=null)
		{
			GameDataManager.Instance.itemData.itemChanged += OnItemSaled;
		}
		
		
		GameDataManager.Instance.roleData.OnExpChange += OnExpChange;
		
	}

	private void OnPopupChild(DisplayNode child) {
		if (eventPopupChild != null) {
			eventPopupChild(child);
		}
	}
	
	private void OnCloseChild(DisplayNode child) {
		if (eventCloseChild != null) {
			eventCloseChild(child);
		}
	}

	public void Show(PropsItemData props, bool smooth = true)
	{
		initData(props);
		// 教学相关  融合经验丹的用药
		if (GuideUtil.need_guide("GUIDE_INDEX_ITEM_USE")&&propsData.itemView.templateId.Equals(GuideUtil.GetGuideConstantsStr("exp_dan")))
		{
			LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_bag_item_click", root, root, "GUIDE_INDEX_ITEM_USE");
		}


		if(smooth)
		{
			MoveAction ma1 = new MoveAction();
			// The target is captured before root.X is moved, so the slide ends where the layout
			// placed the panel.
			ma1.TargetX = root.X ;
			ma1.TargetY = root.Y ;
			ma1.TransitionsType = 2;
			ma1.Duration = 0.5f;
			Point2D p = new Point2D();
			p.x = -root.Width;
			// The start point is one panel width left of global x = 0, converted into this node's
			// local space, so the panel starts just off the left edge whatever the parent's
			// offset.
			root.X = this.GlobalToLocal(p).x;

			root.AddAction(ma1);
		}

	}
	
	
	/// <summary>
	/// Also called from OnItemSaled with fresh data, so every field it sets is rewritten on each
	/// refresh.
	/// </summary>
	private void initData(PropsItemData props)
	{
		propsData = props;
		
		lbl_wupinming.Text = props.propsConfig.Name;
		lbl_wupinming.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(props.propsConfig.qualityColor));

		// A positive price fills the price label; zero or less swaps in the not-for-sale text and
		// hides the price label and coin image.
		if(props.propsConfig.Price>0)
		{
			lbl_chushoudanjia02.Text = props.propsConfig.Price.ToString();

		}else
		{
			lbl_chushoudanjia01.Text = LangManager.GetMsg(LangMsgType.pop, "equip_unsale");
			lbl_chushoudanjia02.Visible = false;
			img_jinbi.Visible = false;
		}


		//拥有数量
		lbl_yongyou02.Text = props.itemView.num.ToString();

		//收起介绍
		tbx_shuoming.Text = (props.propsConfig.Desc == null) ? string.Empty : props.propsConfig.Desc;
		tbx_jianjie.Text = (props.propsConfig.Joke == null) ? string.Empty : props.propsConfig.Joke;

		// A null or empty string hides the expiry area; anything else goes on to the Lua parse.
		if (string.IsNullOrEmpty(props.itemView.extendsProperty)) {
			cav_youxiaoqi.Visible = false;
		}
		else 
		{
			// Builds a Lua function that evaluates "return " .. s inside an empty environment, so
			// s must be a table literal. It uses setfenv/loadstring where setfenv exists, and
			// otherwise load in text-only mode with env. pcall catches runtime errors. The result
			// is also stored in DataManager.extendData, so that Lua global is overwritten on every
			// call.
			LuaFunction parseExtend = XSanguoLuaEngine.Lua.doString(
				"return function(s) " +
				"local env = {} " +
				"local f " +
				"if setfenv then " +
				"f = loadstring(\"return \" .. s) " +
				"if f then setfenv(f, env) end " +
				"else " +
				"f = load(\"return \" .. s, \"extendsProperty\", \"t\", env) " +
				"end " +
				"local ok, r = false, nil " +
				"if f then ok, r = pcall(f) end " +
				"DataManager.extendData = ok and r or nil " +
				"return DataManager.extendData " +
				"end") as SLua.LuaFunction;
			// The result is null when the string does not compile or evaluate to a table; the expiry
			// area is then hidden, as it is when either key is missing.
			LuaTable table = parseExtend.call(props.itemView.extendsProperty) as SLua.LuaTable;
			if (table == null || table["limitTime"] == null || table["limitType"] == null) {
				cav_youxiaoqi.Visible = false;
			} else {
			cav_youxiaoqi.Visible = true;
			tttte.RichTextLayer.SetAnchor (RichTextAnchor.taCENTER);
			
			Debug.Log("table[limitTime]:"+table["limitTime"].ToString());
			Debug.Log("table[limitType]:"+table["limitType"].ToString());

			// Type "1" puts the limitTime value unchanged into the state_useLife_1 message.
			if(table["limitType"].ToString() == "1")
			{
				tttte.RichTextLayer.SetString (
					UIUtils.FormatHtmlText (string.Format(LangManager.GetMsg(LangMsgType.state, "state_useLife_1"),table["limitTime"].ToString())));
			}else{
                // Any other type expects limitTime as "year.month.day hour:minute". A string
                // missing the space, a dot or the colon throws here, from the index or from
                // int.Parse.
                int year = int.Parse(table["limitTime"].ToString().Split(' ')[0].Split('.')[0]);
                int month = int.Parse(table["limitTime"].ToString().Split(' ')[0].Split('.')[1]);
                int day = int.Parse(table["limitTime"].ToString().Split(' ')[0].Split('.')[2]);
                int hour = int.Parse(table["limitTime"].ToString().Split(' ')[1].Split(':')[0]);
                int min = int.Parse(table["limitTime"].ToString().Split(' ')[1].Split(':')[1]);
                DateTime time = new DateTime(year, month, day, hour, min, 0);
                // TimeSpan.Days truncates toward zero, so 2 days 5 hours past gives 2. A time in
                // the future, or less than a day past, gives 0 or less and shows state_useLife_20
                // instead.
                int gap = (DateTime.Now - time).Days;


				if(gap > 0)
				{
					tttte.RichTextLayer.SetString (
						UIUtils.FormatHtmlText (string.Format(LangManager.GetMsg(LangMsgType.state, "state_useLife_2"),gap.ToString())));
				}else{
					tttte.RichTextLayer.SetString (
						UIUtils.FormatHtmlText (LangManager.GetMsg(LangMsgType.state, "state_useLife_20")));
				}

			}
			}
		}


		// IsUse == 1 takes priority over the type checks. Chest, Card and SuperBox only get a
		// different button label; all usable items get use-one and use-99 buttons and have the
		// detail area hidden.
		if (props.propsConfig.IsUse == 1) {
			if ((props.propsConfig.ItemTypeID == (int)ItemTypeValue.Chest||
			    	props.propsConfig.ItemTypeID == (int)ItemTypeValue.Card||
			     props.propsConfig.ItemTypeID == (int)ItemTypeValue.SuperBox)) {
				btn_shiyong.SetButtonText(LangManager.GetMsg(LangMsgType.pop, "bag_chests_btn"));
			}

			btn_shiyong.Visible = true;

			cav_xiangqing.Visible = false;
			btn_shiyong.OnTouchClick = (DisplayNode s) => {
				useItem(props);
			};
			btn_shiyong99.Visible = true;
			btn_shiyong99.OnTouchClick = (DisplayNode s) => {
				useItem(props, 99);
			};
		} else if (props.propsConfig.ItemTypeID == (int)ItemTypeValue.Equip) {
			tbn_xiangqing.Visible = true;
			img_xiangqing01.Visible=true;
			img_xiangqing02.Visible=false;
			btn_shiyong99.Visible = false;
			btn_shiyong.Visible = false;
		} else if (props.propsConfig.ItemTypeID == (int)ItemTypeValue.EquipPiece) {
			tbn_xiangqing.Visible = false;
			img_xiangqing01.Visible=false;
			img_xiangqing02.Visible=false;

			btn_shiyong.Visible = true;
			btn_shiyong99.Visible = true;
			btn_shiyong.SetButtonText(LangManager.GetMsg(LangMsgType.pop, "bag_merge_btn"));
			btn_shiyong.OnTouchClick = (DisplayNode s) => {
				// Drops the last "-" and what follows, so "abc-3" becomes "abc". An ID without "-"
				// makes LastIndexOf return -1 and Substring throw.
				string itemID = props.propsConfig.ItemID.Substring (0, props.propsConfig.ItemID.LastIndexOf ("-"));
				DropItemInfo info = PveConfigManager.Instance.GetDropItemInfo (itemID);
				// The drop info decides which pillage tab to open: 1 for equipment, 2 for
				// formation buffs. Any other type only shows a toast.
				if (info.ItemType == ItemType.EquipItemType) {
					XSanguoLuaEngine.Lua.doString ("DataManager.pillage.currTabIndex=1");
					// Backslashes are doubled before quotes are escaped, so the ID sits intact
					// inside the Lua string literal. The reverse order would double the
					// backslashes added for the quotes.
					XSanguoLuaEngine.Lua.doString ("DataManager.pillage:SetSelectedItemID(\"" + itemID.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\")");
					ScreenViewMgr.Instance.NavTo ("StatePillage");
				} else if (info.ItemType == ItemType.FormationBuffItemType) {
					XSanguoLuaEngine.Lua.doString ("DataManager.pillage.currTabIndex=2");
					XSanguoLuaEngine.Lua.doString ("DataManager.pillage:SetSelectedFormationBuffID(\"" + itemID.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\")");
					ScreenViewMgr.Instance.NavTo ("StatePillage");
				} else {
					Tip.Toast (LangManager.GetMsg(LangMsgType.state, "state_459"));
				}
			};

			btn_shiyong99.OnTouchClick = (DisplayNode s) => {
				useItem(props,99);
			};
		}
		
		this.propsIconUI.SetItem(props);
	}

	/// <summary>
	/// Only the "exp2" template allows long-touch repeated use.
	/// </summary>
	public bool isCanLongTouch(PropsItemData props)
	{
		if (props.itemView.templateId.Equals("exp2")) {
			return true;
		}
		
		return false;
	}
	
	bool longTouching = false;
	/// <summary>
	/// The coroutine runs on the UnitySingleton instance's MonoBehaviour, so it keeps running
	/// regardless of this node's place in the tree.
	/// </summary>
	public void UseItemAutoStart(PropsItemData props)
	{
		longTouching = true;
		UnitySingleton.Instance.StartCoroutine(UseItemAuto(props));
	}
	/// <summary>
	/// Sends one single-use request at a time and starts the next only after its callback sets
	/// complete, polling every 0.2 s. It stops once longTouching is false or the count the loop
	/// reads is no longer above zero.
	/// </summary>
	public System.Collections.IEnumerator UseItemAuto(PropsItemData props)
	{
		float waitTime = 0.2f;
		bool complete;
		while (props.itemView.num > 0 && longTouching) {
			complete = false;
			ItemSession.useItem (props.itemView.id,1,string.Empty,()=> {
				complete = true;
			});
			while (!complete) { 
				yield return new UnityEngine.WaitForSeconds (waitTime); 
			}
		}
	}

	/// <summary>
	/// Picks the path from the Property string first and from ItemTypeID only afterwards. Chest
	/// plays a sound and shows the rewards, and exp_general opens a dialog that ignores ct.
	/// SuperBox hands the item ID to a Lua state. The exp, act and default paths send ct uses with
	/// empty callbacks.
	/// </summary>
	private void useItem(PropsItemData props, int ct = 1)
	{


		if (props.propsConfig.Property.Equals("Chest")) {
			ItemSession.useChestItem(props.itemView.id, ct, (com.GardeVan.Protocol.ItemView[] items)=> {
				MusicMgr.Instance.PlayUIEffectMusic("ui_chouka001");
				PropsUseChestsUI pucui = new PropsUseChestsUI(items);
				pucui.Show(true);
			});
		}else if(props.propsConfig.Property.Equals("exp_general")){
			
			PropsUseDanyaoUI pduii = new PropsUseDanyaoUI(props);
			pduii.Show();

		}else if(props.propsConfig.Property.Equals("exp") 
		      || props.propsConfig.Property.Equals("act")){
			ItemSession.useItem(props.itemView.id, ct, "", ()=>{
			});
		}else if(props.propsConfig.ItemTypeID == (int)ItemTypeValue.SuperBox){
			//炫酷宝箱
			LuaSupport.CallLuaClassMethod("script.State.StateSuperBox.StateSuperBox", "OnInit",props.propsConfig.ItemID);
		}else {
			ItemSession.useItem (props.itemView.id, ct, "", ()=> {
			});
		}
		
	}
	
	/// <summary>
	/// Unhooks the data events before removing the node, so later item or exp changes no longer
	/// reach this panel.
	/// </summary>
	public void Close()
	{
		if(GameDataManager.Instance.itemData!=null)
		{
			GameDataManager.Instance.itemData.itemChanged -= OnItemSaled;
		}

		GameDataManager.Instance.roleData.OnExpChange -= OnExpChange;
		
		this.RemoveFromParent(true);
		if (propsDetailUI != null) {
			propsDetailUI.RemoveFromParent(true);
			propsDetailUI = null;
		}
		if (propsSellUI != null) {
			propsSellUI.Close();
		}
		
		if (handler != null) {
			handler(null);
		}
	}
	
	private void OnDetailClick(DisplayNode sender)
	{
		
		// An unselected toggle slides the detail panel out, which then removes itself, and the
		// owner is told. A selected toggle builds a fresh detail panel each time.
		if (tbn_xiangqing.IsSelect == false) {
			propsDetailUI.Close(true);
			OnCloseChild(propsDetailUI);
			img_xiangqing01.Visible=true;
			img_xiangqing02.Visible=false;
			
		} else {
			propsDetailUI = new PropsDetailUI();
			// Placed 16 units past this panel's right edge, so X = 100 with width 400 gives 516.
			propsDetailUI.X = X + Bounds.width + 16;
			propsDetailUI.Y = Y;
			// Inserted at this panel's current index in the parent, which puts it just before this
			// panel among the siblings.
			this.Parent.AddChildAt(propsDetailUI, this.Parent.GetChildIndex(this));
			OnPopupChild(propsDetailUI);
			propsDetailUI.Show(propsData , true);
			img_xiangqing01.Visible=false;
			img_xiangqing02.Visible=true;
		}

	}
	
	private void OnSellClick(DisplayNode sender)
	{
		if (propsData.propsConfig.IsSale == 1)   
		{
			// The null check keeps to one sell dialog at a time; its close event clears the field
			// so it can open again.
			if (propsSellUI == null) 
			{
				propsSellUI = new PropsSellUI();
				propsSellUI.Show(propsData);
				propsSellUI.eventClose += delegate(MFUIFormBase f) {
					propsSellUI = null;
				};
			}
		}else
		{
			Tip.Toast(LangManager.GetMsg(LangMsgType.pop, "equip_unsale"));
		}
	}
	
	private void OnItemSaled(PropsItemData item)
	{
		// Changes to other items are ignored. A count of zero or less closes the panel, and any
		// other count refreshes it with the new data.
		if (item.itemView.id == propsData.itemView.id) 
		{
			if (item.itemView.num <= 0) 
			{
				Close();
			}
			else 
			{
				initData(item);
			}
		}

	}


	private void OnExpChange() {
		// Below the level cap the tip shows the item's configured PropValue. At the cap it shows
		// the real gain since lastExp, for example 1250 - 1000 = 250, and only when that gain is
		// positive.
		if(GameDataManager.Instance.roleData.roleView.level < GameConfigManager.Instance.roleConfig.levelOpenConfig.MaxLvl ){
			Tip.BubbleTips(string.Format(LangManager.GetMsg(LangMsgType.Tips, "exp_get"), propsData.propsConfig.PropValue));
		}else{
			long expAdd= GameDataManager.Instance.roleData.roleView.exp - lastExp;
			// lastExp moves only in this branch, so below the cap it keeps the value taken in the
			// constructor.
			lastExp = GameDataManager.Instance.roleData.roleView.exp;
			if(expAdd>0 ){				
				Tip.BubbleTips(string.Format(LangManager.GetMsg(LangMsgType.Tips, "exp_get"), expAdd));
			}
		}
	}


}
