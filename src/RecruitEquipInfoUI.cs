/*
 * Equipment info panel built from a layout file, either for an owned item or, through the config
 * constructor, for a preview made from an EquipConfig. Each constructor fills equipData and then
 * calls Init, which creates root and runs OnInit. OnInit binds the labels, adds an icon and wires
 * the confirm button. initData then writes names, values and growth text and moves rows according
 * to how many main and second properties there are. The caller places root; Close removes it, and
 * the confirm button calls whatever Lua function SetSureHandler last stored.
 */
using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using CommonUI.Editor.UI;
using CommonUI.Node;
using UnityEngine;
using SLua;

public class RecruitEquipInfoUI
{

    /// <summary>
    /// Created by Init; the caller must attach it to a parent, and Close detaches it.
    /// </summary>
    public UERoot root;
    UETextButton btn_jiahao;
    private EquipsItemData equipData;
    UECanvas cav_zhuangbei;
    MFUIIcon108 icon;
    UELabel lbl_zhuangbeiming;
    UELabel lbl_leixing02;
    UELabel lbl_fushuxing01;
    UETextBoxHtml tbh_zhushuxingchengzhang;
    UELabel lbl_zhushuxing04;
    UELabel lbl_zhushuxing05;
    UELabel lbl_fushuxing02;
    UELabel lbl_fushuxing03;
    UELabel lbl_fushuxing04;
    UELabel lbl_fushuxing05;
    UELabel lbl_dengji02;
    UELabel lbl_zhushuxing02;
    UELabel lbl_zhushuxing03;
    UELabel lbl_zhandouli02;
    UETextBox tbx_jianjie;
    /// <summary>
    /// True only when built from a config; then the level label shows 1 and growth values show
    /// "??".
    /// </summary>
    private bool isBase;
    /// <summary>
    /// Row Y positions 32 apart: index 0 is 122 and index 4 is 250. initData only uses indices 1 to
    /// 3.
    /// </summary>
    int[] PROPS_Y = { 122, 154, 186, 218, 250 };

    /// <summary>
    /// Owned-item path: isBase stays false, so the item's real level and growth values are shown.
    /// </summary>
    public RecruitEquipInfoUI(EquipsItemData _equip)
    {
        this.equipData = _equip;

        Init();
    }

    /// <summary>
    /// Preview path: makes a new item with level 10 and star 10. Main and second properties are
    /// computed from that item and stored in its view.
    /// </summary>
    public RecruitEquipInfoUI(EquipConfig config)
    {
        this.equipData = new EquipsItemData();
        equipData.equipsConfig = config;
        equipData.equipView = new EquipView();
        equipData.equipView.level = 10;
        equipData.equipView.star = 10;
        // The view must exist with level and star set before these calls, since both receive the
        // whole item.
        List<GrowableProperty> growableProperties = GameDataManager.Instance.equipData.GetMainProperties(equipData);
        List<Property> secondProperties = GameDataManager.Instance.equipData.GetSecondProperties(equipData);
        equipData.equipView.growableProperties = growableProperties.ToArray();
        equipData.equipView.properties = secondProperties.ToArray();

        // Must be set before Init, because initData reads it.
        isBase = true;
        Init();
    }

    public void Init()
    {
        this.root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/chouka/ui_chouka_huodezhuangbei.gui.xml") as UERoot;

        this.OnInit();
    }

    protected void OnInit()
    {
        // Offsets root by minus half its Width on both X and Y.
        this.root.X = -this.root.Width / 2;
        this.root.Y = -this.root.Width / 2;


        cav_zhuangbei = this.root.GetUI("cav_zhuangbei") as UECanvas;

        // The icon receives the whole item, not only its config.
        icon = new MFUIIcon108();
	    icon.SetItem(equipData);
	    cav_zhuangbei.AddChild(icon);

        lbl_zhuangbeiming = this.root.GetUI("lbl_zhuangbeiming") as UELabel;

        lbl_leixing02 = this.root.GetUI("lbl_leixing02") as UELabel;

        lbl_fushuxing01 = this.root.GetUI("lbl_fushuxing01") as UELabel;

        tbh_zhushuxingchengzhang = this.root.GetUI("tbh_zhushuxingchengzhang") as UETextBoxHtml;

        lbl_zhushuxing04 = this.root.GetUI("lbl_zhushuxing04") as UELabel;

        lbl_zhushuxing05 = this.root.GetUI("lbl_zhushuxing05") as UELabel;

        lbl_fushuxing02 = this.root.GetUI("lbl_fushuxing02") as UELabel;

        lbl_fushuxing03 = this.root.GetUI("lbl_fushuxing03") as UELabel;

        lbl_fushuxing04 = this.root.GetUI("lbl_fushuxing04") as UELabel;

        lbl_fushuxing05 = this.root.GetUI("lbl_fushuxing05") as UELabel;

        lbl_dengji02 = this.root.GetUI("lbl_dengji02") as UELabel;

        lbl_zhushuxing02 = this.root.GetUI("lbl_zhushuxing02") as UELabel;

        lbl_zhushuxing03 = this.root.GetUI("lbl_zhushuxing03") as UELabel;

        lbl_zhandouli02 = this.root.GetUI("lbl_zhandouli02") as UELabel;

        tbx_jianjie = this.root.GetUI("tbx_jianjie") as UETextBox;

        UETextButton btn_queding = this.root.GetUI("btn_queding") as UETextButton;
        // Reads func only at click time, so SetSureHandler may be called after construction. If no
        // handler is set, a click does nothing.
        btn_queding.OnTouchClick = delegate(DisplayNode node)
            {

                if (func!=null)
                {
                    func.vcall();
                }
            };

        initData();
    }

    private void initData()
    {
        //设置名称颜色
        this.lbl_zhuangbeiming.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA((QualityColor)this.equipData.equipsConfig.qColorId));

        // The level suffix appears only above level 1: level 5 gives "Name(+5)" and level 1 gives
        // "Name". A preview built from a config has level 10 and so shows "(+10)".
        this.lbl_zhuangbeiming.Text = this.equipData.equipsConfig.Name + (this.equipData.equipView.level > 1 ? "(+" + this.equipData.equipView.level + ")" : string.Empty);

        var componentColor = GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(this.equipData.equipsConfig.qualityColor);
        // This second call, based on qualityColor, sets the color that is finally shown.
        this.lbl_zhuangbeiming.SetTextColor(componentColor);

        byte equipStar;
        if (isBase)
        {
            equipStar = 1;
        }
        else
        {
            equipStar = this.equipData.equipView.star;
        }


        //装备类型
        this.lbl_leixing02.Text = LangManager.GetMsg(LangMsgType.TEXT, "equip_type").Split(',')[equipData.equipsConfig.EquipID - 1];

        //等级
        this.lbl_dengji02.Text = Convert.ToString(isBase ? 1 : equipData.equipView.level);

        //主属性名
        this.lbl_zhushuxing02.Text = PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[0].code);
        //主属性值
        this.lbl_zhushuxing03.Text = "+ " + PropertyCompareUtil.Instance.GetNumIsPer(equipData.MainProperty()[0].value, equipData.MainProperty()[0].code);
        this.lbl_zhushuxing03.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3CFF00"));
        MFUIExt.AjustLabelPos(lbl_zhushuxing02, lbl_zhushuxing03, 22);

        
        // With one main property, the growth text moves to PROPS_Y[2] (186) for zero or one second
        // property, and to PROPS_Y[3] (218) for two, with rows 04 and 05 at 186. Rows 01 to 03 go
        // to 154 in each of these cases. With two main properties, only the growth text moves, to
        // 218, and only for zero or one second property. Any other combination keeps the positions
        // from the layout file.
        if (equipData.MainProperty().Count == 1)
        {
            if (equipData.SecondProperty().Count == 1)
            {
                this.tbh_zhushuxingchengzhang.Y = this.PROPS_Y[2];
                this.lbl_fushuxing01.Y = this.PROPS_Y[1];
                this.lbl_fushuxing02.Y = this.PROPS_Y[1];

                this.lbl_fushuxing03.Y = this.PROPS_Y[1];
            }            
            else if (equipData.SecondProperty().Count == 0)
            {
                this.tbh_zhushuxingchengzhang.Y = this.PROPS_Y[2];
                this.lbl_fushuxing01.Y = this.PROPS_Y[1];
                this.lbl_fushuxing02.Y = this.PROPS_Y[1];
                this.lbl_fushuxing03.Y = this.PROPS_Y[1];
            }
            else if (equipData.SecondProperty().Count == 2)
            {
                this.tbh_zhushuxingchengzhang.Y = this.PROPS_Y[3];
                this.lbl_fushuxing04.Y = this.PROPS_Y[2];
                this.lbl_fushuxing05.Y = this.PROPS_Y[2];
                this.lbl_fushuxing01.Y = this.PROPS_Y[1];
                this.lbl_fushuxing02.Y = this.PROPS_Y[1];
                this.lbl_fushuxing03.Y = this.PROPS_Y[1];
            }
        }
        else if (equipData.MainProperty().Count == 2)
        {
            if (equipData.SecondProperty().Count == 1)
            {
                this.tbh_zhushuxingchengzhang.Y = this.PROPS_Y[3];
            }
            else if (equipData.SecondProperty().Count == 0)
            {
                this.tbh_zhushuxingchengzhang.Y = this.PROPS_Y[3];
            }
        }

        //属性1
        this.lbl_fushuxing03.Visible = false;
        // At most two second properties are shown, and rows 03 to 05 stay hidden unless they are
        // filled below. With no second property, row 02 keeps its layout visibility and shows the
        // equip_none_text message.
        this.lbl_fushuxing04.Visible = false;
        this.lbl_fushuxing05.Visible = false;
        if (equipData.SecondProperty().Count >= 1)
        {
            this.lbl_fushuxing02.Visible = true;
            this.lbl_fushuxing03.Visible = true;
            //属性名
            this.lbl_fushuxing02.Text = PropertyCompareUtil.Instance.GetShowText(equipData.SecondProperty()[0].code);
            //属性值
            this.lbl_fushuxing03.Text = "+ " + PropertyCompareUtil.Instance.GetNumIsPer(equipData.SecondProperty()[0].value, equipData.SecondProperty()[0].code);
            this.lbl_fushuxing03.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3CFF00"));
            MFUIExt.AjustLabelPos(lbl_fushuxing02, lbl_fushuxing03, 22);

            if (equipData.SecondProperty().Count >= 2)
            {
                this.lbl_fushuxing04.Visible = true;
                this.lbl_fushuxing05.Visible = true;
                this.lbl_fushuxing04.Text = PropertyCompareUtil.Instance.GetShowText(equipData.SecondProperty()[1].code);
                this.lbl_fushuxing05.Text = "+ " + PropertyCompareUtil.Instance.GetNumIsPer(equipData.SecondProperty()[1].value, equipData.SecondProperty()[1].code);
                this.lbl_fushuxing05.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3CFF00"));
                MFUIExt.AjustLabelPos(lbl_fushuxing04, lbl_fushuxing05, 22);
            }
        }
        else if (equipData.SecondProperty().Count == 0)
        {
            this.lbl_fushuxing02.Text = LangManager.GetMsg(LangMsgType.TEXT, "equip_none_text");
        }



        // Arguments for the growth template, by position. With two main properties: name 0, grow
        // 0, name 1, grow 1, color 0, color 1. With one: name, grow, color. In preview mode the
        // grow values become "??", but the colors are still computed from the real grow values.
        // With any other count, the growth text is not set.
        object[] obj = null;
        if (equipData.MainProperty().Count == 2)
        {
            //主属性2
            this.lbl_zhushuxing04.Text = PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[1].code);
            //主属性值
            this.lbl_zhushuxing05.Text = "+ " + PropertyCompareUtil.Instance.GetNumIsPer(equipData.MainProperty()[1].value, equipData.MainProperty()[1].code);
            this.lbl_zhushuxing05.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#3CFF00"));
            MFUIExt.AjustLabelPos(lbl_zhushuxing04, lbl_zhushuxing05, 22);

            obj = new object[6];
            obj[0] = PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[0].code);
            obj[1] = equipData.MainProperty()[0].grow;
            if (isBase)
            {
                obj[1] = "??";
            }
            obj[2] = PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[1].code);
            obj[3] = equipData.MainProperty()[1].grow;
            if (isBase)
            {
                obj[3] = "??";
            }
            obj[4] = GameConfigManager.Instance.equipConfig.GetGrowColor(equipData, equipData.MainProperty()[0].grow, 1);
            obj[5] = GameConfigManager.Instance.equipConfig.GetGrowColor(equipData, equipData.MainProperty()[1].grow, 2);
            //强化类型
            this.tbh_zhushuxingchengzhang.RichTextLayer.SetString(
                UIUtils.FormatHtmlText(LangManager.GetMsg(LangMsgType.TEXT, "equip_propery_two_grow"),
                obj));
        }
        else if (equipData.MainProperty().Count == 1)
        {
            obj = new object[3];
            obj[0] = PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[0].code);
            obj[1] = equipData.MainProperty()[0].grow;
            if (isBase)
            {
                obj[1] = "??";
            }
            obj[2] = GameConfigManager.Instance.equipConfig.GetGrowColor(equipData, equipData.MainProperty()[0].grow, 1);
            //强化类型
            this.tbh_zhushuxingchengzhang.RichTextLayer.SetString(
                UIUtils.FormatHtmlText(LangManager.GetMsg(LangMsgType.TEXT, "equip_propery_one_grow"),
                obj));
        }

        // A battle power of 0 shows the equip_score_unkown message instead of the number.
        if (equipData.equipView.battlePower == 0)
        {
            this.lbl_zhandouli02.Text = LangManager.GetMsg(LangMsgType.TEXT, "equip_score_unkown");
        }
        else
        {
            this.lbl_zhandouli02.Text = Convert.ToString(equipData.equipView.battlePower);
        }

        // A null description is shown as an empty string.
        this.tbx_jianjie.Text = equipData.equipsConfig.Desc != null ? equipData.equipsConfig.Desc : string.Empty;
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void Close()
    {
        this.root.RemoveFromParent(true);
    }

    /// <summary>
    /// Lua callback for the confirm button; it is null until SetSureHandler is called.
    /// </summary>
    LuaFunction func;
    public void SetSureHandler(LuaFunction func)
    {
        this.func = func;
    }
}
