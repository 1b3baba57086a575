/*
 * Shows the bag as a four-column scrolling grid of item icons, filtered by six tabs, and opens a
 * detail panel when a filled cell is tapped. OnInit wires the controls and subscribes to item,
 * currency, equipment and formation events on GameDataManager, and OnDispose removes the same
 * handlers. A tab change or any item change runs the RefreshScrolPan coroutine, which rebuilds
 * propsListDisplay through filterProps and re-initialises the grid. The grid then calls
 * OnChildEnterBounds for each cell, which fills a pooled BagViewCell from that list. The currency
 * handlers compare against cached totals so that only increases raise a tip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using CommonUI.Action;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Layout;
using CommonUI.Editor.UI;

/// <summary>
/// Grid slot wrapping an MFUIIcon72; the constructor makes the icon's clickable node the cell's
/// own, so taps on the icon count as taps on the cell.
/// </summary>
internal class BagViewCell:CellNode
{
	public PropsItemData propsData;
	MFUIIcon72 icon;
	public BagViewCell()
	{
		icon = new MFUIIcon72();
		this.AddChild(icon);
		this.clickableNode = icon.ClickableNode;
	}
	/// <summary>
	/// A null item turns the slot into an empty placeholder by hiding every icon part, including
	/// the flag and selection images. A real item shows its picture, quality and count, and
	/// img_tixing shows when HasCanOpenChest is true for that item.
	/// </summary>
	public void UpdateData(PropsItemData propsData){
		this.propsData = propsData;
		if(propsData!=null)
		{
			icon.SetItem(propsData);
			icon.Num = propsData.itemView.num;
			icon.mImgDisplay.Visible = true;
			icon.mImgQuality.Visible = true;
			icon.mLblNum.Visible = true;
			icon.img_tixing.Visible = GameDataManager.Instance.itemData.HasCanOpenChest(propsData);
		}else{
			icon.mImgDisplay.Visible = false;
			icon.mImgQuality.Visible = false;
			icon.mImgFlag.Visible = false;
			icon.img_xuanzhong.Visible = false;
			icon.mLblNum.Visible = false;
			icon.img_tixing.Visible = false;
		}
	}
	
	public override void OnSelected (bool selected)
	{
		if(selected)
		{
			icon.setFocus(true);
		}else{
			icon.setFocus(false);
		}
	}

}


public class BagViewUI: MFUIFormBase
{

    private UETextButton btn_guanbi;
    private UETextButton btn_fanhui;
    private UELabel lbl_beibao;
    /// <summary>
    /// Fixed order: filterProps maps slots 1 to 5 to type filters, and slot 0 applies no filter.
    /// </summary>
    private UEToggleButton[] tbn_tabs = new UEToggleButton[6];
    private UEToggleButton tbn_current;
    private UEImageBox img_baoxiangtx;
    private UEScrollPanEx scl_wupin;
    private CellPool cellPool;
    private XmlNode cellXml;
    private PropsInfoUI propsInfoUI;
    private ScrollEdgeBar scrollEdge;
    /// <summary>
    /// Items for the current tab; grid cell (gx, gy) shows entry gy * 4 + gx.
    /// </summary>
    private List<PropsItemData> propsListDisplay;
    /// <summary>
    /// True while RefreshScrolPan rebuilds the grid, so a second refresh waits for the first to
    /// finish.
    /// </summary>
    private bool refreshing;
    /// <summary>
    /// Last seen totals, used to work out how much was gained when a change event fires.
    /// </summary>
    private long lastJinbi;
    private long lastYuanbao;

    public BagViewUI()
    {
    }

    public override void Init()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/beibao/ui_beibao_beibao.gui.xml");
    }
    private static ComfirmPop.ComfirmAction afx;
    protected override void OnInit()
    {
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        btn_fanhui = root.GetUI("btn_fanhui") as UETextButton;
        lbl_beibao = root.GetUI("lbl_beibao") as UELabel;
        updateTitle();
        tbn_tabs[0] = root.GetUI("tbn_quanbu") as UEToggleButton;
        tbn_tabs[1] = root.GetUI("tbn_suipian") as UEToggleButton;
        tbn_tabs[2] = root.GetUI("tbn_wuhun") as UEToggleButton;
        tbn_tabs[3] = root.GetUI("tbn_xiaohaopin") as UEToggleButton;
        tbn_tabs[4] = root.GetUI("tbn_cailiao") as UEToggleButton;
        tbn_tabs[5] = root.GetUI("tbn_baoxiang") as UEToggleButton;
        img_baoxiangtx = root.GetUI("img_baoxiangtx") as UEImageBox;
        scl_wupin = root.GetUICustom<UEScrollPanEx>("scl_wupin");
        // The panel asks this handler for the node at each grid position, and the pool supplies
        // the cells.
        scl_wupin.OnChildEnterBounds += OnChildEnterBounds;
        cellPool = new CellPool(scl_wupin);

        scrollEdge = new ScrollEdgeBar();
        scrollEdge.Initialize(scl_wupin,"img_zhezhao1","img_zhezhao2");

        this.btn_guanbi.OnTouchClick += OnBtnClose;
        this.btn_fanhui.OnTouchClick += OnBtnBack;
        foreach (UEToggleButton tbn in tbn_tabs)
        {
            tbn.OnTouchBegin += this.OnTabButtonClick;
        }
        // tbn_current is still null here, so this always schedules the first grid build.
        this.SetCurrentTab(tbn_tabs[0]);
        this.lastJinbi = GameDataManager.Instance.roleData.roleView.jinbi;
        this.lastYuanbao = GameDataManager.Instance.roleData.roleView.yuanbao;
        // OnDispose checks the same condition before unsubscribing, so the two stay paired.
        if(GameDataManager.Instance.itemData != null)
        {
            GameDataManager.Instance.itemData.itemChanged += this.itemChanged;
            GameDataManager.Instance.roleData.OnGoldChange += this.OnGoldChange;
            GameDataManager.Instance.itemData.eventGotItem += this.eventGotItem;
            GameDataManager.Instance.equipData.onEquipGot += this.eventGotEquip;
            GameDataManager.Instance.formationData.OnFormationBuffAdd += this.eventGotFormation;
            GameDataManager.Instance.roleData.OnRmbyChange += this.OnRmbyChange;
        }
    }

    /// <summary>
    /// The suffix appears only when roleData.items has more entries than bagItemTipCount. For
    /// example, with a tip count of 180, a limit of 200 and 190 items, the title gains "(190/200)".
    /// int.Parse throws if the config value is not an integer.
    /// </summary>
    private void updateTitle()
    {        
        lbl_beibao.Text = LangManager.GetMsg(LangMsgType.common,"bag_title");
        if (GameConfigManager.Instance.GlobalConfigs.ContainsKey("bagItemTipCount"))
        {
            int count = GameDataManager.Instance.roleData.items.Count;
            if (count > int.Parse(GameConfigManager.Instance.GlobalConfigs["bagItemTipCount"]))
            { 
                lbl_beibao.Text += "(" + count + "/" + GameConfigManager.Instance.GlobalConfigs["bagItemLimit"] + ")";
            }
        }
    }

    /// <summary>
    /// Four columns per row, so gx 2 and gy 3 give index 14. An index past the end of
    /// propsListDisplay yields an empty cell with no tap handler, and that is how padding rows are
    /// drawn.
    /// </summary>
    private DisplayNode OnChildEnterBounds(int gx, int gy)
    {
        int index = gy * 4 + gx;
        PropsItemData propsData = null;
        
        if (propsListDisplay.Count > index)
        {
            propsData = propsListDisplay[index];
        }
        BagViewCell cell = cellPool.Get<BagViewCell>(index);
        cell.UpdateData(propsData);
        if (propsData != null)
        {
            // The delegate captures this call's propsData, so it is reassigned each time to match
            // the item the slot now shows.
            cell.OnTouchClick = delegate(DisplayNode sender)
            {
                MusicMgr.Instance.PlayUIEffectMusic("ui_anniu",ObjectPoolType.CONSTANT);
                cell.SetSelected(true);
                OnPropsClick(propsData);
            };
        }
        else
        {
            cell.OnTouchClick = null;
        }

        return cell;
    }

    /// <summary>
    /// Back first dismisses an open detail panel. It navigates away only when no panel exists or
    /// the panel has been disposed.
    /// </summary>
    private void OnBtnBack(DisplayNode s)
    {
        if(propsInfoUI == null || propsInfoUI.IsDispose)
        {
            OnBtnClose(s);
        }else
        {
            propsInfoUI.Close();
            propsInfoUI.RemoveFromParent(true);
        }
    }

    private void OnBtnClose(DisplayNode s)
    {
        ScreenViewMgr.Instance.NavBack();
    }

    /// <summary>
    /// Builds the new panel before closing the old one; the second Show argument is true only when
    /// no panel existed before. The mask appears while the panel has a child popped up and hides
    /// when that child closes. The panel's handler removes the mask once, and nulling the captured
    /// reference makes later calls do nothing.
    /// </summary>
    private void OnPropsClick(PropsItemData props)
    {
        PropsInfoUI pui = propsInfoUI;

        UECanvas cav_mask = createMaskCanvas(51);
        cav_mask.Y = 72;
        cav_mask.setSize(root.Width, root.Height);
        AddChild(cav_mask);
        cav_mask.Visible = false;

        propsInfoUI = new PropsInfoUI(root);
        AddChild(propsInfoUI);
        propsInfoUI.X = 34;
        propsInfoUI.Y = 86;
        propsInfoUI.Show(props, pui == null);
        propsInfoUI.eventCloseChild += delegate(DisplayNode child)
        {
            cav_mask.Visible = false;
        };
        propsInfoUI.eventPopupChild += delegate(DisplayNode child)
        {
            cav_mask.Visible = true;
        };
        propsInfoUI.handler += delegate(DisplayNode child)
        {
            if (cav_mask != null)
            {
                cav_mask.RemoveFromParent(true);
                cav_mask = null;
            }
        };

        if (pui != null)
        {
            pui.Close();
        }
    }

    /// <summary>  
    /// 创建一个遮挡层  
    /// </summary>
    protected UECanvas createMaskCanvas(int alpha = 51)
    {
        UECanvas cav = new UECanvas();
        cav.Layout.Style = UILayoutStyle.Style.COLOR;
        uint oc = Color.toRGBA(0,0,0,alpha);
        cav.Layout.Color = oc;
        return cav;
    }

    /// <summary>
    /// Forces the touched tab to selected, so touching the active tab cannot toggle it off.
    /// </summary>
    private void OnTabButtonClick(DisplayNode s)
    {
        UEToggleButton tbn = s as UEToggleButton;
        if (!tbn.IsSelect)
        {
            tbn.IsSelect = true;
        }
        this.SetCurrentTab(tbn);
    }

    /// <summary>
    /// Only a real change of tab deselects the old one, clears the pool's selection, closes the
    /// detail panel and schedules a refresh.
    /// </summary>
    private void SetCurrentTab(UEToggleButton tbn)
    {
        bool needRefresh = false;
        if (this.tbn_current != tbn)
        {
            if (this.tbn_current != null)
            {
                this.tbn_current.IsSelect = false;
            }
            this.tbn_current = tbn;
            this.tbn_current.IsSelect = true;
            needRefresh = true;
            cellPool.selectedIndex = -1;
            if(propsInfoUI != null)
            {
                this.propsInfoUI.Close();
            }
        }
        if(needRefresh)
        {
            UnitySingleton.Instance.StartCoroutine(RefreshScrolPan());
        }
    }

    /// <summary>
    /// Waits one frame at a time while another refresh runs, filters the items, waits one more
    /// frame, then rebuilds the grid with square cells a quarter of the panel width wide.
    /// </summary>
    IEnumerator RefreshScrolPan(){
        while(refreshing)yield return null;
        refreshing = true;
        this.filterProps();
        yield return null;
        // Item count divided by four, rounded up: 13 items give 4 rows and 24 give 6.
        int row = 0;
        if (propsListDisplay.Count % 4 > 0)
        {
            row = propsListDisplay.Count / 4 + 1;
        }
        else
        {
            row = propsListDisplay.Count / 4;
        }
        // Vertical scrolling is on only above five rows, and the grid always gets at least five
        // rows. For example, 4 rows of items are drawn as five rows, with empty cells at the end.
        this.scl_wupin.EnableScrollV = row > 5;
        if(row<5)row=5;

        scl_wupin.StopScroll();
        scl_wupin.ClearGrid();
        scl_wupin.Initialize(scl_wupin.Width / 4, scl_wupin.Width/4,row, 4);
        refreshing = false;
        initGuide();
    }

    /// <summary>
    /// Starts a new list each time and leaves it empty when item data is missing. Tab 0 keeps
    /// targetType at -1, which admits every item.
    /// </summary>
    private void filterProps()
    {
        propsListDisplay = new List<PropsItemData>();
        ItemData itemData = GameDataManager.Instance.itemData;
        if (itemData == null)
        {
            return;
        }
        int targetType = -1;
        if (this.tbn_current == tbn_tabs[1])
        {
            targetType = 1;
        }
        else if (this.tbn_current == tbn_tabs[2])
        {
            targetType = 2;
        }
        else if (this.tbn_current == tbn_tabs[3])
        {
            targetType = 3;
        }
        else if (this.tbn_current == tbn_tabs[4])
        {
            targetType = 4;
        }
        else if (this.tbn_current == tbn_tabs[5])
        {
            targetType = 5;
        }
        

        foreach (PropsItemData itemView in itemData.items)
        {
            if(itemView == null)continue;
            if(itemView.propsConfig == null)continue;
            // Null entries, entries without a config, and ID "med1" are left off every tab.
            if(itemView.propsConfig.ItemID.Equals("med1"))continue;
            // Tab 5 also takes types 6, 9 and 20 to 29, and tab 4 also takes type 8. Items that
            // fail these extra checks still reach the exact-type test below.
            if (targetType == 5)
            {


                if (itemView.propsConfig.ItemTypeID == targetType || itemView.propsConfig.ItemTypeID == 6 ||
                        itemView.propsConfig.ItemTypeID == 9 || (itemView.propsConfig.ItemTypeID >= 20 &&
                        itemView.propsConfig.ItemTypeID < 30))
                {
                    propsListDisplay.Add(itemView);
                    continue;
                }
            }
            if (targetType == 4)
            {
                if (itemView.propsConfig.ItemTypeID == targetType || itemView.propsConfig.ItemTypeID == 8)
                {
                    propsListDisplay.Add(itemView);
                    continue;
                }
            }
            if (targetType == -1 || itemView.propsConfig.ItemTypeID == targetType)
            {
                this.propsListDisplay.Add(itemView);
            }
        }
    }

    /// <summary>
    /// When the bag holds items whose ItemID starts with "glv", they are passed with their total
    /// value to the Lua ExchangeGoldConfirm form. The bag-full tip then waits until that form
    /// closes; with no such items it shows at once.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        img_baoxiangtx.Visible = GameDataManager.Instance.itemData.HasCanOpenChest();

        List<PropsItemData> list = new List<PropsItemData>();
        int comCount = 0;
        for (int i = 0, j = GameDataManager.Instance.itemData.items.Count; i < j; i++)
        {
            PropsItemData itemView = GameDataManager.Instance.itemData.items[i];
            if (itemView != null && itemView.propsConfig != null && itemView.propsConfig.ItemID.StartsWith("glv"))
            {
                list.Add(itemView);
                // Sum of price times count; for example, 10 x 3 plus 5 x 2 gives 40.
                comCount += itemView.propsConfig.Price * itemView.itemView.num;
            }
        }
        if (list.Count > 0)
        {
            MFUIFormBase msg = (MFUIFormBase)LuaSupport.CallLuaClassMethodT("script.common.ExchangeGoldConfirm", "ShowList", new object[] { list, comCount });
            msg.eventClose += s =>
                {
                    showFullTip();
                };
        }
        else
        {
            showFullTip();
        }
    }

    /// <summary>
    /// Uses the same threshold as updateTitle. The empty callback makes the popup informational
    /// only.
    /// </summary>
    private void showFullTip()
    {
        if (GameConfigManager.Instance.GlobalConfigs.ContainsKey("bagItemTipCount"))
        {
            int count = GameDataManager.Instance.roleData.items.Count;
            if (count > int.Parse(GameConfigManager.Instance.GlobalConfigs["bagItemTipCount"]))
            {
                ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.common, "bag_full_tip"), delegate(bool ok)
                {
                }, true);
            }
        }
    }

    /// <summary>
    /// Removes the same six handlers that OnInit added, then releases the cell pool.
    /// </summary>
    protected override void OnDispose()
    {
        base.OnDispose();
        if (propsInfoUI != null)
        {
            propsInfoUI.Close();
        }
        if (GameDataManager.Instance.itemData != null)
        {
            GameDataManager.Instance.itemData.itemChanged -= this.itemChanged;
            GameDataManager.Instance.roleData.OnGoldChange -= this.OnGoldChange;
            GameDataManager.Instance.itemData.eventGotItem -= this.eventGotItem;
            GameDataManager.Instance.equipData.onEquipGot -= this.eventGotEquip;
            GameDataManager.Instance.roleData.OnRmbyChange -= this.OnRmbyChange;
            GameDataManager.Instance.formationData.OnFormationBuffAdd -= this.eventGotFormation;
        }
        cellPool.Dispose();
    }

    protected override void OnClose()
    {
    }
    public override void Show()
    {
        base.Show();
    }

    public override void Close()
    {
        base.Close();
    }

    //处理金币
    private void OnGoldChange()
    {
		// The cache moves on every change, so spending only shifts the baseline. A rise from 100
		// to 150 plays the sound and shows 50.
		long add = GameDataManager.Instance.roleData.roleView.jinbi - lastJinbi;
		lastJinbi = GameDataManager.Instance.roleData.roleView.jinbi;
        if (add > 0)
        {
            MusicMgr.Instance.PlayUIEffectMusic("ui_huodejinbi");
			Tip.BubbleTipsSpecial(string.Format(LangManager.GetMsg(LangMsgType.TIP,"money_get"),add), 26);
        }
    }

    /// <summary>
    /// Passes the drop entry's ID for the item's template, along with the count, to the Lua
    /// BubbleItemTips module; unlike the equipment and formation handlers, this one leaves the
    /// title unchanged.
    /// </summary>
    private void eventGotItem(com.GardeVan.Protocol.ItemView item,int num)
    {
        DropItemInfo drop = GameConfigManager.Instance.pveConfig.GetDropItemInfo(item.templateId);
        

        LuaSupport.CallLuaModuleMethod("BubbleItemTips", "Show", drop.ID, num);
    }

    private void eventGotEquip(EquipView item, int num)
    {
        this.updateTitle();
        DropItemInfo drop = GameConfigManager.Instance.pveConfig.GetDropItemInfo(item.templateId);
        LuaSupport.CallLuaModuleMethod("BubbleItemTips", "Show", drop.ID, num);
    }
    private void eventGotFormation(FormationBuffItem item)
    {
        this.updateTitle();
        DropItemInfo drop = GameConfigManager.Instance.pveConfig.GetDropItemInfo(item.info.templateId);
        LuaSupport.CallLuaModuleMethod("BubbleItemTips", "Show", drop.ID, 1);
    }

    private void OnRmbyChange()
    {
        // Same baseline logic as OnGoldChange, but with no sound.
        long add = GameDataManager.Instance.roleData.roleView.yuanbao - this.lastYuanbao;
        this.lastYuanbao = GameDataManager.Instance.roleData.roleView.yuanbao;
        if(add > 0)
        {
            Tip.BubbleTips(string.Format(LangManager.GetMsg(LangMsgType.TIP, "gold_get"), add), 26);
        }
    }

    /// <summary>
    /// A count at or below zero clears the pool's selection index. Each change starts a new
    /// refresh, and the refreshing flag makes overlapping refreshes run one after another.
    /// </summary>
    private void itemChanged(PropsItemData item)
    {
        updateTitle();
        img_baoxiangtx.Visible = GameDataManager.Instance.itemData.HasCanOpenChest();
        if(item.itemView.num <= 0)
        {
            cellPool.selectedIndex = -1;
        }

        UnitySingleton.Instance.StartCoroutine(RefreshScrolPan());
    }


    /// <summary>
    /// For each listed item whose templateId matches the guide's "exp_dan" constant, passes that
    /// cell's top-left position to the Lua guide. For example, index 5 in a 400-wide panel gives x
    /// 100, y 100.
    /// </summary>
    private void initGuide()
    {
        if(GuideUtil.need_guide("GUIDE_INDEX_ITEM_USE"))
        {
            for (int i = 0; i < propsListDisplay.Count; i++)
            {
                PropsItemData propsItemData = propsListDisplay[i];
                if (propsItemData.itemView.templateId.Equals(GuideUtil.GetGuideConstantsStr("exp_dan")))
                {
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_bag_item", i % 4 * (scl_wupin.Width/4), i / 4 * (scl_wupin.Width/4), root, root, "GUIDE_INDEX_ITEM_USE");
                }
            }
        }
    }
}
