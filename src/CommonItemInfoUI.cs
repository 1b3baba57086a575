/*
 * Popup describing one item config: icon, name in its quality colour, owned count, price and
 * description, plus an OK button that can run a Lua function. Both constructors store the config
 * and a count, then CheckItem replaces the count with the player's current amount and loads the
 * layout through Init. OnInit only looks up controls, and setData fills them from OnShow, so
 * button text, rich text and price visibility must be set before the popup is shown.
 */
using System;
using UnityEngine;
using CommonUI.Action;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Editor.UI;


public class CommonItemInfoUI : MFUIFormBase
{
    private UECanvas cavItem;
    private UELabel lbl_yongyou01;
    private UELabel lblNum;
    private UELabel lblPrice;
    private UETextBox tbxDesc;
    private UELabel lblName;
    private UELabel lblPriceTip;
    private UEImageBox imgGold;

    private UETextBox descEff; //道具简介
    private PropsConfig config;
    /// <summary>
    /// myNum is the count displayed. num keeps the count given at construction, or the live total
    /// for rmby and gold, and SetNumName restores it.
    /// </summary>
    private long myNum, num;
    private SLua.LuaFunction func ;
    private string btnText;
    private string richText;
    private bool showPrice=true;

    public CommonItemInfoUI(PropsItemData item)
    {
        this.config = item.propsConfig;
        this.myNum = item.itemView.num;
        num = item.itemView.num;
        this.CheckItem();
    }


    public CommonItemInfoUI(PropsConfig config, int myNum, bool isShowPrice = true )
    {
        showPrice = isShowPrice;
        this.config = config;
        this.myNum = myNum;
		num = myNum;
		this.CheckItem();
    }

    /// <summary>
    /// rmby and gold read their totals from roleView, and sth parses extendData["auctionMoney"] as
    /// a long. exp, order and pop keep the given count. Any other ID uses the bag entry with that
    /// template ID, or 0 when there is none, so the constructor's count is overwritten.
    /// </summary>
    private void CheckItem()
    {
        if (config.ItemID.Equals("rmby"))
        {
            this.myNum = GameDataManager.Instance.roleData.roleView.yuanbao;
			this.num = GameDataManager.Instance.roleData.roleView.yuanbao;
        }
        else if (config.ItemID.Equals("gold"))
        {
            this.myNum = GameDataManager.Instance.roleData.roleView.jinbi;
			this.num = GameDataManager.Instance.roleData.roleView.jinbi;
        }
        else if (config.ItemID.Equals("exp"))
        {
        }
        else if (config.ItemID.Equals("order"))
        {
        }
        else if (config.ItemID.Equals("pop"))
        {
            
        }
        else if (config.ItemID.Equals("sth"))
        {
            this.myNum = long.Parse((GameDataManager.Instance.roleData.extendData["auctionMoney"]).ToString());
        }
        else
        {
            PropsItemData item = GameDataManager.Instance.itemData.GetItemByTemplateId(config.ItemID);
            if (item == null)
            {
                this.myNum = 0;
            }
            else
            {
                this.myNum = item.itemView.num;
            }
        }
        // The layout loads only after the count is settled.
        this.Init();
    }

	public override void Init ()
	{
		this.LoadFromFile("/ui_edit/xml/xSanguo/common/ui_common_daojujianjie.gui.xml", true);
	}
    protected override void OnInit()
    {
        IsFullScreen = false;
        IsClickClose = true;
        AddOpacity();
        UETextButton closeBtn = root.GetUI("btn_guanbi") as UETextButton;
        closeBtn.OnTouchClick = delegate(DisplayNode s)
        {
            this.Close();
        };
		lblName = root.GetUI("lbl_canpianming") as UELabel;
        this.cavItem = root.GetUI("cav_tu") as UECanvas;
        lbl_yongyou01 = this.root.GetUI("lbl_yongyou01") as UELabel;
        this.lblNum = this.root.GetUI("lbl_yongyou02") as UELabel;
        this.lblPrice = this.root.GetUI("lbl_chushoudanjia02") as UELabel;
        this.tbxDesc = this.root.GetUI("tbx_shuoming") as UETextBox;
        this.descEff = this.root.GetUI("tbx_jianjie") as UETextBox;
        descEff.Visible = true;
        this.lblPriceTip = this.root.GetUI("lbl_chushoudanjia01") as UELabel;
        this.imgGold = this.root.GetUI("img_jinbi") as UEImageBox;
        
    }

    /// <summary>
    /// These special IDs hide the price label, the price value and the coin image.
    /// </summary>
    private void setData()
    {
        if (config.ItemID.Equals("rmby")
            || config.ItemID.Equals("gold")
            || config.ItemID.Equals("exp")
            || config.ItemID.Equals("order")
            || config.ItemID.Equals("pop")
            || config.ItemID.Equals("sth")
        )  
        {
            this.lblPriceTip.Visible = false;
            this.lblPrice.Visible = false;
            this.imgGold.Visible = false;
        }

        UETextButton okBtn = this.root.GetUI("btn_queding") as UETextButton;
        if(btnText != null)
		{
			okBtn.SetButtonText(btnText);
		}

        // With a Lua handler set, OK calls it and does not close the popup itself; without one, OK
        // just closes it.
        okBtn.OnTouchClick = delegate(DisplayNode node)
        {
            if (func != null)
            {
                func.vcall();
            }
            else
            {
                this.Close();
            }
        };

		// Rich text replaces the single OK button with the two-button group. Both confirm buttons
		// share the OK logic, cancel closes the popup, and the plain summary is swapped for an
		// HTML box.
		if(richText != null)
		{
			root.GetUI("cav_2btn").Visible = true;
			okBtn.Visible = false;
			UETextButton cancelBtn = root.GetUI("btn_quxiao_2") as UETextButton;
            UETextButton okBtn1 = root.GetUI("btn_queding_2") as UETextButton;

            cancelBtn.OnTouchClick = delegate(DisplayNode s)
            {
                this.Close();
            };

            okBtn1.OnTouchClick = delegate(DisplayNode s)
            {
                if (func != null)
                {
                    func.vcall();
                }
                else
                {
                    this.Close();
                }
            };

			// 样式不好，展示通过富文本展示
			root.GetUI("tbx_jianjie").Visible = false;
			UETextBoxHtml tbh_jianjie = root.GetUI("tbh_jianjie") as UETextBoxHtml;
			tbh_jianjie.Visible = true;
            tbh_jianjie.RichTextLayer.SetString(UIUtils.FormatHtmlText(richText));
		}
		else
		{
            root.GetUI("cav_2btn").Visible = false;
			okBtn.Visible = true;
		}

        if (!showPrice)
        {
            this.lblPriceTip.Visible = false;
            this.imgGold.Visible = false;
            this.lblPrice.Visible = false;
        }

        // The icon is built from a fresh PropsItemData holding only the config, so no bag entry is
        // needed.
        MFUIIcon88 ui = new MFUIIcon88();
        PropsItemData item = new PropsItemData();
        item.propsConfig = config;
        ui.SetItem(item);
        this.cavItem.AddChild(ui);

        this.lblNum.Text = ""+myNum;
        this.lblPrice.Text = "" + config.Price;
        this.tbxDesc.Text = config.Desc;
		this.lblName.Text = config.Name;
        this.descEff.Text = config.Joke;
        // The name colour comes from the quality map entry for config.qualityColor.
        uint ncolor = GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(config.qualityColor);
        lblName.SetTextColor(ncolor);
    }

    public override void Show()
    {
        base.Show();
    }

    protected override void OnShow()
    {
        base.OnShow();
        this.setData();
    }
    public void SetSureHandler(SLua.LuaFunction func)
    {
        this.func = func;
    }

    public void SetButtonText(string btnText)
    {
        // Null or empty text is ignored, so the layout's default label stays.
        if (btnText != null && !btnText.Equals(string.Empty))
        {
            this.btnText = btnText;
        }
    }

	public void SetRichText(string richText)
	{
		this.richText = richText;
	}

    public void SetShowPrice(bool showPrice)
    {
        this.showPrice = showPrice;
    }

    /// <summary>
    /// lbl_yongyou01 is assigned only in OnInit, so OnInit must have run first. The restored value
    /// is drawn when setData runs on show.
    /// </summary>
    public void SetNumName(string numName)
    {
        lbl_yongyou01.Text = numName;
        this.myNum = this.num;
    }



}
