/*
 * Builds one list card for a hero the player does not own yet. It shows the name tinted by
 * quality, a profession image, a portrait icon, and a gauge of soul items collected against the
 * number needed, with a status line that changes once that number is reached. Either constructor
 * gets a root widget tree, and Init then finds the named child widgets inside it, so Init must run
 * before SetData. SetData fills everything from one HeroData, and Clone builds a new card from
 * this card's root.
 */
using System;
using System.Collections.Generic;
using CommonUI.UI;
using com.GardeVan.Protocol;
using CommonUI.Editor.UI;
using CommonUI.Display;
using CommonUI.Node;
using CommonUI.Layout;

internal class HeroViewCellInactive : DisplayNode
{
    public UERoot root;
    public HeroData data;
    public UECanvas cav_wujiang001;
    public UEImageBox img_xuanzhong;
    private UECanvas cav_touxiang;
    private UELabel lbl_wujiangming;
    private UELabel lbl_jijiangzhaohuan;
    private UEImageBox img_leixing;
    private UEGauge gag_jianghun;
    private MFUIHeroIcon108 heroIcon;

     public HeroViewCellInactive(UERoot root_)
        : base(string.Empty)
    {
        // The given root serves as a template, so each card built from it holds the root's Clone
        // result rather than the template itself.
        root = root_.Clone() as UERoot;        
        Init();
        AddChild(root);
    }
    
    public HeroViewCellInactive()
        : base(string.Empty)
    {
        root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xuanze_wujiang001.gui.xml") as UERoot;
        
        Init();
        AddChild(root);
    }


    private void Init()
    {
        // Each lookup uses an as-cast, so a widget that is missing or of another type leaves its
        // field null until it is first used.
        cav_wujiang001 = ((root as IUIContainer).GetUI("cav_wujiang001") as UECanvas);
        cav_touxiang = (root as IUIContainer).GetUI("cav_touxiang") as UECanvas;
        lbl_wujiangming = ((root as IUIContainer).GetUI("lbl_wujiangming") as UELabel);
        gag_jianghun = ((root as IUIContainer).GetUI("gag_jianghun") as UEGauge);
        img_leixing = ((root as IUIContainer).GetUI("img_leixing") as UEImageBox);
        lbl_jijiangzhaohuan = ((root as IUIContainer).GetUI("lbl_jijiangzhaohuan") as UELabel);
        img_xuanzhong = ((root as IUIContainer).GetUI("img_xuanzhong") as UEImageBox);
        // The portrait is a separate icon node placed inside the cav_touxiang canvas, and SetData
        // later gives it the hero.
        heroIcon = new MFUIHeroIcon108();
        cav_touxiang.AddChild(heroIcon);
        cav_touxiang.Enable = false;
    }

    /// <summary>
    /// SetData
    /// </summary>
    /// <param name="d"></param>
    public void SetData(HeroData d)
    {
        data = d;
        lbl_wujiangming.Text = d.heroConfig.Name;
        // The quality comes from heroView, or from the static config when heroView is null; the
        // icon quality further down follows the same rule.
        if(d.heroView != null)
        {
            lbl_wujiangming.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(d.heroView.qColor));//name
        }
        else
        {
            lbl_wujiangming.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(d.heroConfig.QColor));//name
        }

        Image imgType = GameConfigManager.Instance.heroConfig.GetHeroTypeImage(data.heroConfig.ProfType);
        img_leixing.Layout.SetImage(imgType);

        heroIcon.Hero = d;

        // The awakened icon is used only when heroView exists, awakenState is 2 and AwakenIcon is
        // non-empty; otherwise the regular icon is used.
        heroIcon.HeroImageName = d.heroView != null && d.heroView.awakenState == 2 && !string.IsNullOrEmpty(d.heroConfig.AwakenIcon) ? d.heroConfig.AwakenIcon: d.heroConfig.icon;
        heroIcon.StarNum = d.heroConfig.Star;
        if(d.heroView != null)
        {
            heroIcon.Quality = (QualityColor)d.heroView.qColor;
        }
        else
        {
            heroIcon.Quality = (QualityColor)d.heroConfig.QColor;
        }
        
        List<StarUpConfig> starupList = GameConfigManager.Instance.roleConfig.starupConfig;
        Int32 need = data.getNeedSoulNum();
        if (data.soul == null)
        {
        	gag_jianghun.Percent = 0;
            gag_jianghun.Text = string.Format("0/{0}", need);
            heroIcon.SetInactive(true);
            lbl_jijiangzhaohuan.SetTextColor(0xA3A3A3FF);
            lbl_jijiangzhaohuan.Text = LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_soul_not_owned");
        }
        else
        {
            // The gauge divides the count by the need as floats and caps the result at 1, while
            // the text shows the raw numbers. For example, 30 of 50 gives 0.6 and "30/50", and 80
            // of 50 gives 1.6, capped to 1, but still "80/50".
            float r = (float)data.soul.itemView.num / (float)need;
            if (r > 1f)
            {
                r = 1f;
            }
            gag_jianghun.Percent = r;
            gag_jianghun.Text = string.Format("{0}/{1}", data.soul.itemView.num, need);
            heroIcon.SetInactive(true);
            // Reaching the need also calls PlayEffect; this is the only branch that does.
            if (data.soul.itemView.num >= need)
            {
                lbl_jijiangzhaohuan.SetTextColor(0xF601FFFF);
                lbl_jijiangzhaohuan.Text = LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_soul_enough");
                PlayEffect();
            }
            else
            {
                lbl_jijiangzhaohuan.SetTextColor(0x01DEFFFF);
                lbl_jijiangzhaohuan.Text = LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_soul_not_enough");
            }
        }
        if (data.isEnoughSoul)
        {
            UELabel lab_shengqing = (root as IUIContainer).GetUI("lbl_tishi") as UELabel;
            lab_shengqing.Text = LangManager.GetMsg(LangMsgType.MSG_TYPE_GUIDE, "state_479");
        }
    }
    public void PlayEffect()
    {
        UEImageBox tx = (root as IUIContainer).GetUI("img_kzhtx") as UEImageBox;
        tx.Visible = true;
    }

    /// <summary>
    /// 克隆
    /// </summary>
    /// <returns></returns>
    public override DisplayNode Clone()
    {
        return new HeroViewCellInactive(this.root);
    }
}
