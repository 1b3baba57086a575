/*
 * Shows a popup brief of one hero: type icon, name with level in its quality color, a hero card,
 * description text, eight combat stats and a star row. The hero is fixed at construction. Init
 * looks up the widgets once. Each show runs OnShow, which wires the confirm and down buttons and
 * then has UpdateUI fill every widget from mHero. Callers open it through ShowUI, which stores
 * select, close and down callbacks, or through ShowUIDetail, which stores only a close callback
 * and hides the down button.
 */
using System;
using System.Collections.Generic;
using com.GardeVan.Protocol;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;

class FormationHeroBriefUI : MFUIFormBase
{
    /// <summary>
    /// The hero every widget is drawn from; only the constructor sets it, so showing another hero
    /// needs a new form.
    /// </summary>
    private HeroData mHero;
    private UEImageBox mImgHeroType;
    private UELabel mLblHeroName;
    private UECanvas mCavHeroContainer;
    /// <summary>
    /// The card currently inside mCavHeroContainer, kept so UpdateUI can detach it before adding a
    /// fresh one.
    /// </summary>
    private MFUIHeroCard mHeroCard;
    private UETextBox mTxtBrief;
    /// <summary>
    /// Eight rich-text stat lines; slot order must match the strs array built in UpdateHeroPro.
    /// </summary>
    private UETextBoxHtml[] mTxtPros;
    private UECanvas cavStars;
    /// <summary>
    /// The three callbacks are stored by ShowUI or ShowUIDetail and may each be null; every call
    /// site checks for null before invoking.
    /// </summary>
    private HeroViewUI.DelegateHeroSelect mSelectCallback;
    private Action mCloseCallback;
    private Action mDownCallback;

    private UETextButton btnDown;
    private UETextButton btnConfirm;

    public FormationHeroBriefUI(HeroData hero)
    {
        mHero = hero;
    }

    public override void Init()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_wujiangjianjie.gui.xml", true);


        IsFullScreen = false;
        IsClickClose = true;

        AddOpacity();

        mImgHeroType = root.GetUI("img_leixing") as UEImageBox;
        mLblHeroName = root.GetUI("lbl_wujiangming") as UELabel;
        mCavHeroContainer = root.GetUI("cav_wujiangtujian") as UECanvas;
        mTxtBrief = root.GetUI("tbx_jianjie") as UETextBox;
        cavStars = root.GetUI("cav_xing") as UECanvas;

        // Widget names are built from i + 1, so slots 0 to 7 bind to "tbh_zhandoushuxing01"
        // through "tbh_zhandoushuxing08".
        mTxtPros = new UETextBoxHtml[8];
        for (int i = 0; i < 8; ++i)
        {
            mTxtPros[i] = root.GetUI("tbh_zhandoushuxing0" + (i + 1)) as UETextBoxHtml;
        }

        UETextButton btnClose = root.GetUI("btn_guanbi") as UETextButton;
        btnClose.OnTouchClick = delegate(DisplayNode node)
                                  {
                                      Close();
                                  };
    }

    public override void Close()
    {
        // The base close runs before the callback, so the callback fires only after the form's own
        // close work.
        base.Close();

        if (mCloseCallback != null)
        {
            mCloseCallback();
        }
    }


    /// <summary>
    /// Rebuilds infoview.heroList from the player's role data, keeping only entries that are
    /// non-null and have a heroView. It sets heroIndex to the position, within that filtered list,
    /// of the entry whose name matches data. Example: role data [A, null, B] with data named B
    /// gives heroList [A, B] and heroIndex 1. With no match, heroIndex keeps its old value; with
    /// duplicate names, the last match wins.
    /// </summary>
    public HeroInfoUI getHeroList(HeroInfoUI infoview, HeroData data)
    {

        if (infoview.heroList == null)
        {
            infoview.heroList = new List<HeroData>();
        }
        else
        {
            // Cleared in place rather than replaced, so anyone already holding this list sees the
            // new contents.
            infoview.heroList.Clear();
        }

        List<HeroData> lsHeroData = GameDataManager.Instance.roleData.heroList;
        int result = 0;
        for (int i = 0; i < lsHeroData.Count; i++)
        {
            if (lsHeroData[i] != null && lsHeroData[i].heroView != null)
            {
                if (lsHeroData[i].heroView.name.Equals(data.heroView.name))
                    infoview.heroIndex = result;
                infoview.heroList.Add(lsHeroData[i]);
                result++;
            }
        }
        return infoview;
    }

    protected override void OnShow()
    {
        btnConfirm = root.GetUI("btn_xiangqing") as UETextButton;
        // Confirm closes first, so the close callback runs before the select callback receives
        // mHero.
        btnConfirm.OnTouchClick = delegate(DisplayNode sender)
                                      {
                                          Close();
                                          if(mSelectCallback != null)
                                              mSelectCallback(mHero);
                                      };

        btnDown = root.GetUI("btn_xiazhen") as UETextButton;
        // The down button only forwards to its callback and leaves the form open.
        btnDown.OnTouchClick = delegate(DisplayNode sender)
                                   {
                                       if (mDownCallback != null)
                                           mDownCallback();
                                   };

        UpdateUI();
    }

    private void UpdateUI()
    {
        mImgHeroType.SetImage(GameConfigManager.Instance.heroConfig.GetHeroTypeImage(mHero.heroConfig.ProfType), null);
        mLblHeroName.Text = mHero.heroView.name + "（Lv." + mHero.heroView.level + "）";
        mLblHeroName.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mHero.Color));

        // Without detaching the old card, each show would stack another card in the container.
        if (mHeroCard != null)
        {
            mHeroCard.RemoveFromParent();
        }

        mHeroCard = new MFUIHeroCard(mHero, this);
        mCavHeroContainer.AddChild(mHeroCard);
        // Sized to fill the container once it has been added.
        mHeroCard.SetAllExpectedSize(mCavHeroContainer.Width, mCavHeroContainer.Height);

        mTxtBrief.Text = mHero.heroConfig.Depict;

        UpdateHeroPro();

        ShowStars();
    }

    private void ShowStars()
    {
        Image starImg = LoaderUtils.LoadImage("/common/", "ui_common_liangxing");
        Image fstarImg = LoaderUtils.LoadImage("/common/", "ui_common_hexing");
        MFUIStars star = new MFUIStars(mHero.heroView.star, 5, 1f, 0, true);

        star.SetStarImages(starImg, fstarImg);
        // Centered in cavStars: a canvas 200 wide and a star row 150 wide give X = 25.
        star.X = (cavStars.Width - star.Width) / 2;
        star.Y = (cavStars.Height - star.Height) / 2;
        star.ShowAll(cavStars);
    }

    private void UpdateHeroPro()
    {
        string LANG_HEAD_POWER = LangManager.GetMsg(LangMsgType.HERO_CONFIG, "f_effect_3");
        string LANG_HEAD_MARTIAL = LangManager.GetMsg(LangMsgType.HERO_CONFIG, "f_effect_1");
        string LANG_HEAD_TAOACT = LangManager.GetMsg(LangMsgType.HERO_CONFIG, "f_effect_2");
        string LANG_HEAD_CRITICAL = LangManager.GetMsg(LangMsgType.HERO_CONFIG, "f_effect_5");
        string LANG_HEAD_AHP = LangManager.GetMsg(LangMsgType.HERO_CONFIG, "f_effect_9");
        string LANG_HEAD_DEF = LangManager.GetMsg(LangMsgType.HERO_CONFIG, "f_effect_8");
        string LANG_HEAD_RESIST = LangManager.GetMsg(LangMsgType.HERO_CONFIG, "f_effect_10");
        string LANG_HEAD_ANTI = LangManager.GetMsg(LangMsgType.HERO_CONFIG, "f_effect_11");
        // upformat is filled with a label, an empty string and a grown value; downformat with a
        // label and the plain value.
        string upformat = LangManager.GetMsg(LangMsgType.HERO_CONFIG, "f_hero_format_0");
        string downformat = LangManager.GetMsg(LangMsgType.HERO_CONFIG, "f_hero_format_1");

        AttributedString[] strs = new AttributedString[8];

        GrowableProperty hp = mHero.getHeroProperty("hp");
        GrowableProperty ahp = mHero.getHeroProperty("hp_rec");
        GrowableProperty power = mHero.getHeroProperty("power");
        GrowableProperty def = mHero.getHeroProperty("armor");
        GrowableProperty skill = mHero.getHeroProperty("magic");
        GrowableProperty resist = mHero.getHeroProperty("resist");
        GrowableProperty crit = mHero.getHeroProperty("crit");
        GrowableProperty anticirt = mHero.getHeroProperty("crit_res");

        // A stat uses upformat only when it exists and grows. The growth is truncated to int and
        // added, so value 120 with grow 15.7 shows 135. A missing stat shows 0 through downformat,
        // and zero or negative growth shows the plain value.
        if (hp != null && hp.grow > 0)
            strs[0] = UIUtils.FormatHtmlText(upformat, LANG_HEAD_POWER, string.Empty, hp.value + (int)hp.grow);
        else
            strs[0] = UIUtils.FormatHtmlText(downformat, LANG_HEAD_POWER, hp == null ? 0 : hp.value);
        if (ahp != null && ahp.grow > 0)
            strs[1] = UIUtils.FormatHtmlText(upformat, LANG_HEAD_AHP, string.Empty, ahp.value + (int)ahp.grow);
        else
            strs[1] = UIUtils.FormatHtmlText(downformat, LANG_HEAD_AHP, ahp == null ? 0 : ahp.value);
        if (power != null && power.grow > 0)
            strs[2] = UIUtils.FormatHtmlText(upformat, LANG_HEAD_MARTIAL, string.Empty, power.value + (int)power.grow);
        else
            strs[2] = UIUtils.FormatHtmlText(downformat, LANG_HEAD_MARTIAL, power == null ? 0 : power.value);
        if (def != null && def.grow > 0)
            strs[3] = UIUtils.FormatHtmlText(upformat, LANG_HEAD_DEF, string.Empty, def.value + (int)def.grow);
        else
            strs[3] = UIUtils.FormatHtmlText(downformat, LANG_HEAD_DEF, def==null?0:def.value);
        if (skill != null && skill.grow > 0)
            strs[4] = UIUtils.FormatHtmlText(upformat, LANG_HEAD_TAOACT, string.Empty, skill.value + (int)skill.grow);
        else
            strs[4] = UIUtils.FormatHtmlText(downformat, LANG_HEAD_TAOACT, skill == null ? 0 : skill.value);
        if (resist != null && resist.grow > 0)
            strs[5] = UIUtils.FormatHtmlText(upformat, LANG_HEAD_RESIST, string.Empty, resist.value + (int)resist.grow);
        else
            strs[5] = UIUtils.FormatHtmlText(downformat, LANG_HEAD_RESIST, resist == null ? 0 : resist.value);
        if (crit != null && crit.grow > 0)
            strs[6] = UIUtils.FormatHtmlText(upformat, LANG_HEAD_CRITICAL, string.Empty, crit.value + (int)crit.grow);
        else
            strs[6] = UIUtils.FormatHtmlText(downformat, LANG_HEAD_CRITICAL, crit == null ? 0 : crit.value);
        if (anticirt != null && anticirt.grow > 0)
            strs[7] = UIUtils.FormatHtmlText(upformat, LANG_HEAD_ANTI, string.Empty, anticirt.value + (int)anticirt.grow);
        else
            strs[7] = UIUtils.FormatHtmlText(downformat, LANG_HEAD_ANTI, anticirt == null ? 0 : anticirt.value);

        // strs[i] goes to mTxtPros[i], so the order of the eight blocks above decides which widget
        // shows which stat.
        for (int i = 0; i < 8; i++)
        {
            mTxtPros[i].RichTextLayer.SetString(strs[i]);
        }
    }

    /// <summary>
    /// Stores all three callbacks before showing, so they are in place before any button can be
    /// clicked.
    /// </summary>
    public void ShowUI(HeroViewUI.DelegateHeroSelect selectCallback, Action closeCallback = null, Action downCallback = null)
    {
        mSelectCallback = selectCallback;
        mCloseCallback = closeCallback;
        mDownCallback = downCallback;
        base.Show();
        // btnDown is assigned only in OnShow, so this line needs OnShow to have run during
        // base.Show.
        btnDown.Visible = true;
        // The guide script starts when the equip-strength guide is pending, or when the see-hero
        // guide is pending and the hero has equipment.
        if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH") ||
            (GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO") && GuideUtil.HasEquip(this.mHero)))
        { 
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_see_hero_detail", this.root, this.root);
        }
    }

    /// <summary>
    /// Detail mode stores no select or down callback, hides the down button and shifts btnConfirm
    /// 205 units to the left.
    /// </summary>
    public void ShowUIDetail(Action closeCallback)
    {
        mCloseCallback = closeCallback;
        base.Show();
        btnDown.Visible = false;
        this.btnConfirm.X -= 205;
        if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH") ||
            (GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO") && GuideUtil.HasEquip(this.mHero)))
        { 
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_see_hero_detail", this.root, this.root);
        }
    }
}
