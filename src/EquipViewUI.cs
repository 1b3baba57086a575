/*
 * Shows the player's unworn equipment in a four-column scrolling grid, with four tabs that filter
 * by type. OnInit wires the widgets and must run before OnShow, which selects the first tab. Each
 * tab change and each refreshEquipView event from the equipment data start a coroutine. The
 * coroutine filters and sorts equipsListDisplay and rebuilds the grid. The grid asks
 * OnChildEnterBounds for each visible cell and gets it from a CellPool. Clicking a filled cell
 * opens an info panel driven by a Lua module, and closing the form either calls the caller's
 * callback or navigates back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CommonUI.UI;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.Gemo;
using CommonUI.Action;
using SLua;

/// <summary>
/// One grid slot, wrapping a 72-pixel item icon whose clickable node becomes the cell's touch
/// target.
/// </summary>
internal class EquipViewCell : CellNode
{
	private MFUIIcon72 icon;
	
	public EquipViewCell()
	{
		icon = new MFUIIcon72();
		
		AddChild(icon);
		
		clickableNode = icon.ClickableNode;
	}
	
	/// <summary>
	/// A null entry turns the slot into an empty placeholder by hiding every icon part. Real data
	/// goes through SetItem and re-shows only the picture and quality frame.
	/// </summary>
	public void UpdateData(EquipsItemData equipData)
	{
		if(equipData!=null)
		{
			icon.SetItem(equipData);
			
			icon.mImgDisplay.Visible = true;
			icon.mImgQuality.Visible = true;
		}
		else
		{
			icon.mImgDisplay.Visible = false;
			icon.mImgQuality.Visible = false;
			
			icon.mImgFlag.Visible = false;
			
			icon.img_xuanzhong.Visible = false;
			
			icon.mLblNum.Visible = false;
			icon.cav_tb7272xing.Visible = false;
		}
	}
	
	public override void OnSelected(bool selected)
	{
		if (selected)
		{
			icon.setFocus(true);
		}
		else
		{
			icon.setFocus(false);
		}
	}
}

public class EquipViewUI : MFUIFormBase
{
	/// <summary>
	/// Supplied through ShowWithCallback; when set, closing calls it instead of navigating back.
	/// </summary>
	public delegate void DelegateHeroCallback();
	
	private UETextButton btn_guanbi;
	private UETextButton btn_fanhui;
	private UEScrollPanEx scl_zhuangbei;
	private ScrollEdgeBar scrollEdge;
	private UEToggleButton[] tbn_tabs = new UEToggleButton[4];
	private UEToggleButton tbn_current;
	
	/// <summary>
	/// Filtered, sorted entries; the grid slot at column gx, row gy shows entry gy*4+gx.
	/// </summary>
	private List<EquipsItemData> equipsListDisplay;
	
	/// <summary>
	/// Lets only one RefreshScrolPan rebuild at a time; later runs wait frame by frame until it
	/// clears.
	/// </summary>
	private bool refreshing=false;
	
	private CellPool cellPool;
	
	/// <summary>
	/// Lua module table of the open info panel, or null when none is open; newFuncObj is the
	/// instance its new function returned.
	/// </summary>
	private LuaTable equipInfoUI;
	
	private object newFuncObj;
	
	private DelegateHeroCallback eventHeroCallback;
	
	public EquipViewUI() 
	{
	}
	
	public override void Init()
	{
		LoadFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_zhuangbei.gui.xml");
	}
	
	public void ShowWithCallback(DelegateHeroCallback callback)
	{
		this.eventHeroCallback = callback;
		this.Show();
	}
	
	protected override void OnInit()
	{
		this.btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
		
		this.btn_fanhui = root.GetUI("btn_fanhui") as UETextButton;
		
		this.tbn_tabs[0] = root.GetUI("tbn_quanbu") as UEToggleButton;
		this.tbn_tabs[1] = root.GetUI("tbn_fangju") as UEToggleButton;
		this.tbn_tabs[2] = root.GetUI("tbn_wuqi") as UEToggleButton;
		this.tbn_tabs[3] = root.GetUI("tbn_qiwu") as UEToggleButton;
		
		this.scl_zhuangbei = root.GetUICustom<UEScrollPanEx>("scl_zhuangbei");
		this.scl_zhuangbei.OnChildEnterBounds += this.OnChildEnterBounds;
		this.cellPool = new CellPool(this.scl_zhuangbei);
		
		this.scrollEdge =new ScrollEdgeBar();
		this.scrollEdge.Initialize(this.scl_zhuangbei, "img_zhezhao1", "img_zhezhao2");
		
		this.btn_guanbi.OnTouchClick = this.OnBtnClose;
		this.btn_fanhui.OnTouchClick = this.OnBtnBack;
		foreach(UEToggleButton tbn_tab in this.tbn_tabs)
		{
			tbn_tab.OnTouchBegin = this.OnTabButtonClick;
		}
		
		// Subscribed here and removed in Dispose, so data changes refresh the grid while the form
		// exists.
		GameDataManager.Instance.equipData.refreshEquipView += refresh;
	}
	
	/// <summary>
	/// Example: gx 2, gy 3 gives index 14. Slots past the list end get null data, an empty cell and
	/// no click handler; these pad the grid to its minimum five rows.
	/// </summary>
	private DisplayNode OnChildEnterBounds(int gx, int gy)
	{
		int index = gy * 4 + gx;
		
		EquipsItemData equipData = null;
		
		if(equipsListDisplay.Count > index)
		{
			equipData = equipsListDisplay[index];
		}
		
		EquipViewCell cell = cellPool.Get<EquipViewCell>(index);
		
		cell.UpdateData(equipData);
		
		if(equipData!=null)
		{
			// The handler captures this slot's cell and entry, so each click reports the item
			// drawn in it.
			cell.OnTouchClick = delegate(DisplayNode sender) 
			{
				MusicMgr.Instance.PlayUIEffectMusic("ui_anniu", ObjectPoolType.CONSTANT);
				
				cell.SetSelected(true);
				
				this.OnEquipClick(equipData);			
			};
		}
		else
		{
			cell.OnTouchClick = null;
		}
		
		return cell;
	}
	
	/// <summary>
	/// Back first closes an open info panel; only with no panel does it act like the close button.
	/// </summary>
	private void OnBtnBack(DisplayNode s)
	{
		if(equipInfoUI == null)
		{
			OnBtnClose(s);
		}
		else
		{
			closeXinxiUI();	
		}
		
	}
	
	/// <summary>
	/// The info panel is closed before leaving.
	/// </summary>
	private void OnBtnClose(DisplayNode s)
	{
		closeXinxiUI();	
		
		if(this.eventHeroCallback!=null)
		{
			this.eventHeroCallback();
			
			this.Close();
		}
		else
		{
			ScreenViewMgr.Instance.NavBack();
		}
	}
	
	/// <summary>
	/// An existing panel is closed through Lua but equipInfoUI stays set, so isDestroyed is false
	/// when switching items and true when opening from nothing. That flag is passed to the panel's
	/// smooth function. The module is re-required and a new instance is created with this form's
	/// root, the item and this form.
	/// </summary>
	private void OnEquipClick(EquipsItemData equip)
	{
		if(equipInfoUI != null)
		{
			LuaFunction s = (LuaFunction)equipInfoUI["close"];
			s.call(newFuncObj);
		}
		
		bool isDestroyed = equipInfoUI == null ? true : false;
		
		equipInfoUI = (LuaTable)XSanguoLuaEngine.Lua.doString("return require('script.State.StateEquip.EquipInfoUI')");
		LuaFunction bo = (LuaFunction)equipInfoUI["new"];
		newFuncObj = bo.call(this.root, null, equip, -1, this);
		LuaFunction m_showFn = (LuaFunction)equipInfoUI["Show"];
		UERoot infoUi = m_showFn.call(newFuncObj) as UERoot;
		// The root returned by the Lua Show function is attached as a child of this form.
		this.AddChild(infoUi);
		LuaFunction m_smoothFn = (LuaFunction)equipInfoUI["smooth"];
		m_smoothFn.call(newFuncObj, isDestroyed);
	}
	
	private void closeXinxiUI()
	{
		if(equipInfoUI != null)
		{
			LuaFunction s = (LuaFunction)equipInfoUI["close"];
			s.call(newFuncObj);
			
			equipInfoUI = null;
		}
	}
	
	/// <summary>
	/// Clears the grid selection; pos is not used.
	/// </summary>
	public void equip_closeHandler(int pos)
	{
		removeAllFocus();
	}
	
	/// <summary>
	/// Wired to touch-begin and forces the tab selected, so tapping the active tab never leaves no
	/// tab selected.
	/// </summary>
	private void OnTabButtonClick(DisplayNode s)
	{
		UEToggleButton tbn = s as UEToggleButton;
		
		if(!tbn.IsSelect) tbn.IsSelect = true;
		
		SetCurrentTab(tbn);
	}
	
	/// <summary>
	/// Work happens only on a real change: deselect the old tab, clear focus, close the info panel,
	/// then refresh. Re-tapping the current tab does nothing.
	/// </summary>
	private void SetCurrentTab(UEToggleButton tbn)
	{
		bool hasChanged = false;
		
		if(this.tbn_current != tbn)
		{
			if(this.tbn_current != null)
			{
				this.tbn_current.IsSelect = false;
			}
			this.tbn_current = tbn;
			this.tbn_current.IsSelect = true;
			
			hasChanged = true;
			removeAllFocus();
			closeXinxiUI();
		}
		
		if(hasChanged) this.refresh();
	}
	
	private void refresh()
	{
		// The coroutine runs on the shared singleton MonoBehaviour, not on this form.
		MonoBehaviour mono = (MonoBehaviour)UnitySingleton.Instance;
		mono.StartCoroutine(RefreshScrolPan());		
	}
	
	private System.Collections.IEnumerator RefreshScrolPan()
	{	
		while(this.refreshing)
		{
			yield return null;
		}
		
		this.refreshing = true;
		
		this.filterProps();
		this.equipsListDisplay.Sort(compare);
		
		yield return null;
		
		// Rows round up: 13 items give 13/4+1 = 4 rows, 12 give 3. Scrolling is enabled only above
		// 5 rows, and the grid is padded to at least 5 rows of square cells a quarter of the pane
		// wide.
		int row = 0;
		if(this.equipsListDisplay.Count % 4 > 0)
		{
			row = this.equipsListDisplay.Count / 4 + 1;
		}
		else
		{
			row = this.equipsListDisplay.Count / 4;
		}
		this.scl_zhuangbei.EnableScrollV = row > 5;
		if(row < 5) row = 5;
		this.scl_zhuangbei.StopScroll();
		this.scl_zhuangbei.ClearGrid ();
		this.scl_zhuangbei.Initialize(this.scl_zhuangbei.Width / 4, this.scl_zhuangbei.Width / 4, row, 4);
		
		this.refreshing = false;
	}
	
	/// <summary>
	/// Always replaces the list, leaving it empty when there is no equipment data. The current tab
	/// maps to type 0..3, or -1 with no tab, and isSameType decides each match.
	/// </summary>
	private void filterProps()
	{
		equipsListDisplay = new List<EquipsItemData>();
		
		EquipData equipData = GameDataManager.Instance.equipData;
		if(equipData == null) return;
		
		int equipType = -1;
		
		if(this.tbn_current == this.tbn_tabs[0])
		{
			equipType = 0;
		}
		else if(this.tbn_current == this.tbn_tabs[1])
		{
			equipType = 1;
		}
		else if(this.tbn_current == this.tbn_tabs[2])
		{
			equipType = 2;
		}
		else if(this.tbn_current == this.tbn_tabs[3])
		{
			equipType = 3;
		}
		
		foreach (EquipsItemData item in equipData.items) 
		{
			// Items with a non-zero heroID are worn by a hero and are left out.
			if(item.heroID!=0) 
				continue;
			if(GameConfigManager.Instance.equipConfig.isSameType(equipType, item.equipsConfig.EquipID))
			{
				//把匹配的道具放到equipsListDisplay里
				equipsListDisplay.Add(item);
			}
		}
	}
	
	/// <summary>
	/// Orders by higher qColorId first, then ascending EquipID, then name. Example: colour 5
	/// against 3 returns 3-5 = -2, so the colour-5 item comes first.
	/// </summary>
	int compare(EquipsItemData item1, EquipsItemData item2)
	{
		int cmp = 0;
		if (item1.equipsConfig.qColorId != item2.equipsConfig.qColorId)
		{
			return item2.equipsConfig.qColorId - item1.equipsConfig.qColorId;
		}
		
		if( item1.equipsConfig.EquipID!= item2.equipsConfig.EquipID)
		{
			return item1.equipsConfig.EquipID- item2.equipsConfig.EquipID;
		}
		cmp = item1.equipsConfig.Name.CompareTo(item2.equipsConfig.Name);
		return cmp;
	}

	
	/// <summary>
	/// Clearing tbn_current makes SetCurrentTab see a change, so every show refreshes the grid on
	/// the first tab.
	/// </summary>
	protected override void OnShow()
	{
		foreach(UEToggleButton tbn_tab in this.tbn_tabs)
		{
			tbn_tab.IsSelect = false;
		}
		this.tbn_current = null;
		this.SetCurrentTab(this.tbn_tabs[0]);
	}		
	
	private void removeAllFocus()
	{
		// -1 means no cell is selected.
		this.cellPool.selectedIndex = -1;
	}
	
	public override void Dispose()
	{
		this.cellPool.Dispose();
		base.Dispose();
		
		GameDataManager.Instance.equipData.refreshEquipView -= refresh;
	}
	
	public override void Close ()
	{
		base.Close ();
	}
}
