/*
 * Shows a popup for one formation buff. It displays the name and quality in the quality colour,
 * the level, a description, four effect lines and an icon. The button-text and rich-text setters
 * fill fields that OnInit reads when it builds the form, so they must be called before
 * initialisation. The confirm handler is read on each click, so it can be set at any time. When
 * rich text is set, the form switches to a two-button row with an HTML description.
 */
using UnityEngine;
using System;
using CommonUI;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;
using SLua;
using CommonUI.Display.Text;

public class CommonFormationBuffUI : MFUIFormBase
{
	private UELabel lblName;
	private UELabel lblQuality;
	private UELabel lblLevel;
	private UECanvas cavBuff;
	private UETextBoxHtml[] htmlBuffs;
	private UETextBox tbxDesc; 
	
	private FormationBuffItem mFormationBuffItem;

	//按钮点击委托
	private LuaFunction func;
	//按钮文本
	private string btnText;
	//富文本
	private string richText;

	public CommonFormationBuffUI(FormationBuffItem buff) : base()
	{
		mFormationBuffItem = buff;
	}

	/// <summary>
	/// Wraps a bare config in a new item at level 1 with count 1, so OnShow has a level to display
	/// and to compute effects from.
	/// </summary>
	public CommonFormationBuffUI(FormationBuffConfig config) : base()
	{
		mFormationBuffItem = new FormationBuffItem();
		mFormationBuffItem.config = config;
		mFormationBuffItem.info = new FormationBuffView();
		mFormationBuffItem.info.level = 1;
		mFormationBuffItem.info.num = 1;
	}
	
	public override void Init()
	{
		LoadFromFile("/ui_edit/xml/xSanguo/common/ui_common_zhenfajianjie.gui.xml", true);
	}
	
	protected override void OnInit()
	{
		IsFullScreen = false;
		IsClickClose = true;
		AddOpacity();
		UETextButton btnClose = root.GetUI("btn_guanbi") as UETextButton;
		btnClose.OnTouchClick += (s) => {
			Close();	
		};

		UETextButton btnQueDing = root.GetUI("btn_queding") as UETextButton;
		if (btnText != null)
		{
			btnQueDing.SetButtonText(btnText);
		}
		// Confirm calls the Lua handler when one is set and does not close the form itself; with
		// no handler the button just closes the form.
		btnQueDing.OnTouchClick = delegate(DisplayNode node) {
			if (func != null)
			{
				func.vcall();
			}
			else
			{
				Close();
			}
		};

		// In rich text mode the single confirm button and the plain description box are hidden,
		// and the two-button row and the HTML description are shown; otherwise only the two-button
		// row is hidden.
		if (richText != null){
			root.GetUI("cav_2btn").Visible = true;
			btnQueDing.Visible = false;
			UETextButton btnCancle = root.GetUI("btn_quxiao_2") as UETextButton;
			UETextButton btnConfirm = root.GetUI("btn_queding_2") as UETextButton;
			btnCancle.OnTouchClick += (s) => {
				Close();	
			};
			
			btnConfirm.OnTouchClick += (s) => {
				if (func != null)
				{
					func.vcall();
				}
				else
				{
					Close();
				}
			};

			root.GetUI("tbx_jianjie").Visible = false;
			UETextBoxHtml tbh_jianjie = root.GetUI("tbh_jianjie") as UETextBoxHtml;
			tbh_jianjie.Visible = true;
			tbh_jianjie.RichTextLayer.SetString(UIUtils.FormatHtmlText(richText));
		}
		else {
			root.GetUI("cav_2btn").Visible = false;
			btnQueDing.Visible = true;
		}

		lblName = root.GetUI("lbl_zhenfaming") as UELabel;
		lblQuality = root.GetUI("lbl_duoshao") as UELabel;
		lblLevel = root.GetUI("lbl_dengji02") as UELabel;
		cavBuff = root.GetUI("cav_tupian") as UECanvas;
		// Exactly four effect boxes, with suffixes 01 to 04. OnShow fills them from indices 0 to 3
		// of the position, type and effect arrays, so those arrays need at least four entries.
		htmlBuffs = new UETextBoxHtml[4];
		for (int i = 0;i < 4;i++)
		{
			htmlBuffs[i] = root.GetUI("tbh_zhenfaxiaoguo0" + (i + 1)) as UETextBoxHtml;
		}
		tbxDesc = root.GetUI("tbx_jianjie") as UETextBox;
	}

	protected override void OnShow()
	{
		// The same quality colour is applied to both the name and the quality label.
		uint color = GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mFormationBuffItem.config.QualityType);

		lblName.Text = mFormationBuffItem.config.Name;
		lblName.SetTextColor(color);

		lblQuality.Text = GameConfigManager.Instance.qualityMapConfig
			.GetQualityShowText(mFormationBuffItem.config.QualityType);
		lblQuality.SetTextColor(color);

		lblLevel.Text = "" + mFormationBuffItem.info.level;

		tbxDesc.Text = mFormationBuffItem.config.Desc;

		string[] posList = GameConfigManager.Instance.formationConfig.GetFormationBuffPos2();
		string[] types = GameConfigManager.Instance.formationConfig.GetFormationBuffType(mFormationBuffItem.config);
		int[] values = GameConfigManager.Instance.formationConfig.GetFormationBuffEffect(
			mFormationBuffItem.config, mFormationBuffItem.info.level);
		string strTemp = LangManager.GetMsg( LangMsgType.Main, "f_effect_format_5" );
		for (int i = 0; i < 4; i++)
		{
			UETextBoxHtml tbhTemp = htmlBuffs[i];
			// The offset is added to the current X, so each effect box moves another 6 units right
			// every time OnShow runs.
			tbhTemp.X += 6;
			htmlBuffs[i].RichTextLayer.SetAnchor( RichTextAnchor.taLEFT );
			htmlBuffs[i].RichTextLayer.SetString(UIUtils.FormatHtmlText(strTemp, posList[i], types[i], values[i]));
		}

		// A new icon is created and added to the canvas on each show.
		MFUIIcon88 icon = new MFUIIcon88();
		icon.SetItem(mFormationBuffItem);
		cavBuff.AddChild(icon);
	}

	public override void Show()
	{
		base.Show();
	}

	public void SetSureHandler(LuaFunction func)
	{
		this.func = func;
	}

	public void SetButtonText(string btnText)
	{
		// Null or empty text is ignored, so the layout's default button label stays.
		if (btnText != null && !btnText.Equals(string.Empty))
		{
			this.btnText = btnText;
		}
	}

	public void SetRichText(string richText){
		this.richText = richText;
	}
}
