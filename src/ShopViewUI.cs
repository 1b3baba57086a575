/*
 * Loads a shop layout whose close and back buttons both navigate back one screen through
 * ScreenViewMgr. The content canvas is looked up and kept in OnInit; showing and closing the form
 * add nothing further.
 */
using UnityEngine;
using CommonUI;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Gemo;
using CommonUI.Editor.UI;

internal class ShopViewUI : MFUIFormBase {
	
	private UETextButton btn_guanbi;
	private UETextButton btn_fanhui;
	private UECanvas cav_neirong;

	public ShopViewUI() {
		
	}

	public override void Init()
	{
		this.LoadFromFile("/ui_edit/xml/xSanguo/huodong/ui_huodong_jishitanfang_tongyong.gui.xml", false);
	}

	protected override void OnInit()
	{
		this.btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
		this.btn_fanhui = root.GetUI("btn_fanhui") as UETextButton;
		
		this.btn_guanbi.OnTouchClick += this.OnBtnClose;
		this.btn_fanhui.OnTouchClick += this.OnBtnClose;
		
		this.cav_neirong = root.GetUI("cav_neirong") as UECanvas;
	}
	private void OnBtnClose(DisplayNode s){
		ScreenViewMgr.Instance.NavBack();
	}
	protected override void OnShow()
	{
	}

	protected override void OnClose()
	{
	}
}
