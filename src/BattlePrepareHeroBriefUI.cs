/*
 * Shows a closable panel with one hero's brief details. The hero is either passed in as a HeroData
 * or built by createHeroData from a HeroConfig and a level. Init loads the layout, binds widgets
 * by name and wires two close buttons. It then calls UpdateUI, which fills the type icon, name,
 * hero card, description, star row and eight property lines. UpdateUI also adds a clickable
 * rich-text tip whose links can navigate to another screen and then close the panel. Every fill
 * step reads only the mHero field that a constructor set.
 */
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using com.GardeVan.Protocol;
using System;
using System.Text.RegularExpressions;

public class BattlePrepareHeroBriefUI : MFUIFormBase
{
    /// <summary>
    /// Hero being displayed. It is assigned once by one of the two constructors and only read after
    /// that.
    /// </summary>
    private HeroData mHero;

    /// <summary>
    /// 兵种类型图片
    /// </summary>
    private UEImageBox mImgHeroType;
    /// <summary>
    /// 武将名称
    /// </summary>
    private UELabel mLblHeroName;
    /// <summary>
    /// 武将试穿区域
    /// </summary>
    private UECanvas mCavHeroContainer;
    /// <summary>
    /// Card currently placed in mCavHeroContainer. It is kept so that a later UpdateUI can remove
    /// the old card before adding a new one.
    /// </summary>
    private MFUIHeroCard mHeroCard;

    /// <summary>
    /// 武将介绍
    /// </summary>
    private UETextBox mTxtBrief;

    /// <summary>
    /// 武将属性
    /// </summary>
    private UETextBoxHtml[] mTxtPros;

    /// <summary>
    /// 战斗提示文字
    /// </summary>
    private UETextBoxHtml tbh_tishiwenzi;

    /// <summary>
    /// Canvas inside which ShowStars centres the star row.
    /// </summary>
    private UECanvas cavStars;

    public BattlePrepareHeroBriefUI(HeroData hero)
    {
        this.mHero = hero;
        this.IsClickClose = true;
    }

    /// <summary>
    /// The displayed hero comes from createHeroData, so it carries config base values, no skills,
    /// empty equip and attendant slots, and the given level.
    /// </summary>
    public BattlePrepareHeroBriefUI(HeroConfig heroConfig, short level)
    {
        this.mHero = this.createHeroData(heroConfig, level);
        this.IsClickClose = true;
    }

    /// <summary>
    /// Fills a fresh HeroView from the config plus fixed values: compositeCombat 5, state Default,
    /// empty relation and skill lists, and level-up exp from HeroLvUpExpMap entry 2.
    /// </summary>
    private HeroData createHeroData(HeroConfig heroConfig, short level)
    {
        HeroData hero = new HeroData();
        hero.heroConfig = heroConfig;
        hero.heroView = new HeroView();
        hero.heroView.templateId = hero.heroConfig.ID;
        hero.heroView.name = hero.heroConfig.Name;
        hero.heroView.compositeCombat = 5;
        hero.heroView.level = level;
        // The level-up exp always comes from entry 2 whatever level is passed, so it does not
        // follow the level argument.
        hero.heroView.levelupExp = GameConfigManager.Instance.roleConfig.HeroLvUpExpMap[2].HeroExp;
        hero.heroView.star = (byte)hero.heroConfig.Star;
        hero.heroView.qColor = hero.heroConfig.QColor;
        // Six equip slots and two attendant slots are allocated but their elements are left at
        // their default values.
        hero.heroView.equips = new string[6];
        hero.heroView.attendants = new AttendantView[2];
        hero.heroView.activeRelations = new IntIntPair[0];
        hero.heroView.levelupRelations = new IntIntPair[0];
        hero.heroView.state = HeroState.Default;
        // Star1 must be a comma-separated string of at least three numbers. For example,
        // "1.5,2,0.8" gives hpGrow 1.5, powerGrow 2 and intelGrow 0.8. Fewer parts throws
        // IndexOutOfRangeException and non-numeric text throws FormatException.
        hero.heroView.hpGrow = float.Parse(Regex.Split(hero.heroConfig.Star1, ",")[0]);
        hero.heroView.powerGrow = float.Parse(Regex.Split(hero.heroConfig.Star1, ",")[1]);
        hero.heroView.intelGrow = float.Parse(Regex.Split(hero.heroConfig.Star1, ",")[2]);
        // These eight names are the same keys that UpdateHeroPro later passes to getHeroProperty,
        // so renaming one here breaks its lookup there.
        GrowableProperty hero_hp = new GrowableProperty("hp", hero.heroConfig.HP, 0);
        GrowableProperty hero_hp_rec = new GrowableProperty("hp_rec", hero.heroConfig.Hp_rec, 0);
        GrowableProperty hero_power = new GrowableProperty("power", hero.heroConfig.Power, 0);
        GrowableProperty hero_armor = new GrowableProperty("armor", hero.heroConfig.Armor, 0);
        GrowableProperty hero_magic = new GrowableProperty("magic", hero.heroConfig.Magic, 0);
        GrowableProperty hero_resist = new GrowableProperty("resist", hero.heroConfig.Resist, 0);
        GrowableProperty hero_crit = new GrowableProperty("crit", hero.heroConfig.Crit, 0);
        GrowableProperty hero_crit_res = new GrowableProperty("crit_res", hero.heroConfig.CritRes, 0);
        hero.heroView.properties = new GrowableProperty[] { hero_hp, hero_hp_rec, hero_power, hero_armor, hero_magic, hero_resist, hero_crit, hero_crit_res };
        hero.heroView.skills = new IntIntPair[0];
        // heroSkillLevels is derived from the empty skills array just set, keeping the two
        // consistent.
        hero.heroSkillLevels = IceConvertHelper.ConvertIntIntPairs(hero.heroView.skills);
        return hero;
    }

    /// <summary>
    /// Loads the layout first, because every GetUI call below needs the loaded root. The calls use
    /// as-casts, so a renamed or retyped widget yields null and fails on first use.
    /// </summary>
    public override void Init()
    {
        this.LoadFromFile("/ui_edit/xml/xSanguo/common/ui_common_wujiangjianjie.gui.xml", true);
        this.IsFullScreen = false;
        AddOpacity();
        this.mImgHeroType = root.GetUI("img_leixing") as UEImageBox;
        this.mLblHeroName = root.GetUI("lbl_wujiangming") as UELabel;
        this.mCavHeroContainer = root.GetUI("cav_wujiangtujian") as UECanvas;
        this.mTxtBrief = root.GetUI("tbx_jianjie") as UETextBox;
        // The eight boxes are found by a 1-based two-digit suffix; for example, i = 0 finds
        // "tbh_zhandoushuxing01". Index i here matches att_str[i] in UpdateHeroPro.
        this.mTxtPros = new UETextBoxHtml[8];
        for (int i = 0; i < 8; i++)
        {
            this.mTxtPros[i] = root.GetUI("tbh_zhandoushuxing0" + (i + 1)) as UETextBoxHtml;
        }
        this.cavStars = root.GetUI("cav_xing") as UECanvas;
        // The confirm and close buttons do the same thing: they close the panel.
        UETextButton confirmBtn = root.GetUI("btn_queding") as UETextButton;
        confirmBtn.OnTouchClick = delegate(DisplayNode sender) {
            this.Close();
        };
        UETextButton closeBtn = root.GetUI("btn_guanbi") as UETextButton;
        closeBtn.OnTouchClick = delegate(DisplayNode node)
        {
            this.Close();
        };
        tbh_tishiwenzi = root.GetUI("tbh_tishiwenzi") as UETextBoxHtml;
        tbh_tishiwenzi.RichTextLayer.SetAnchor(RichTextAnchor.taCENTER);
        // Must run last, since it uses every widget bound above.
        this.UpdateUI();
	}

    private void UpdateUI()
    {
        this.mImgHeroType.SetImage(GameConfigManager.Instance.heroConfig.GetHeroTypeImage((int)mHero.heroConfig.ProfType), null);
        // With breakLevel above 0, the label uses the view name and heroView.qColor. Otherwise it
        // uses the config name, a "+N" suffix when qualityLevel is above 0, and mHero.Color. For
        // example, name "A", qualityLevel 2 and level 10 give "A+2（Lv.10）".
        if (mHero.heroView != null && mHero.heroView.breakLevel > 0)
        {
            this.mLblHeroName.Text = mHero.heroView.name + "（Lv." + mHero.heroView.level + "）";
            this.mLblHeroName.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(mHero.heroView.qColor));
        }
        else
        {
            this.mLblHeroName.Text = mHero.heroConfig.Name + (mHero.heroView.qualityLevel > 0 ? "+" + mHero.heroView.qualityLevel.ToString() : string.Empty) + "（Lv." + mHero.heroView.level + "）";
            this.mLblHeroName.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(this.mHero.Color));
        }
        // The old card is removed first so repeated calls do not stack cards in the container.
        if (this.mHeroCard != null)
        {
            this.mHeroCard.RemoveFromParent(true);
        }
        this.mHeroCard = new MFUIHeroCard(this.mHero, this);
        this.mCavHeroContainer.AddChild(this.mHeroCard);

        // The card is sized 10 units smaller than the container in each dimension.
        this.mHeroCard.SetAllExpectedSize(this.mCavHeroContainer.Width - 10, this.mCavHeroContainer.Height - 10);

        this.mTxtBrief.Text = this.mHero.heroConfig.Depict;
        this.UpdateHeroPro();

        ShowStars();
        // The tip is a new label built in code, sized to tbh_tishiwenzi's width and height and
        // given its X and Y. It is then added to cav_huodewujiang, while tbh_tishiwenzi itself
        // gets no text here.
        ChatRichTextLabel cChatRichTextLabel = new ChatRichTextLabel();
        cChatRichTextLabel.RichTextLayer.SetAnchor(RichTextAnchor.taCENTER);
        // The "hero_detail_tip" message is formatted with an empty argument array.
        cChatRichTextLabel.RichTextLayer.SetString(UIUtils.FormatHtmlText(LangManager.GetMsg(LangMsgType.LangMsgTip, "hero_detail_tip"), new object[0], true));
        cChatRichTextLabel.Bounds.x = 0;
        cChatRichTextLabel.Bounds.y = 0;
        cChatRichTextLabel.Bounds.width = tbh_tishiwenzi.Width;
        cChatRichTextLabel.Bounds.height = tbh_tishiwenzi.Height;
        cChatRichTextLabel.SetWidth((int)tbh_tishiwenzi.Width);
        cChatRichTextLabel.X = tbh_tishiwenzi.X;
        cChatRichTextLabel.Y = tbh_tishiwenzi.Y;
        cChatRichTextLabel.Enable = true;
        // Acts only when the clicked region has an attribute with a non-null link. "StateHeroView"
        // navigates straight there. "StateHeroAltas" first stores a new level-1 hero from the same
        // config and true under extendData["NavToArgs"], then navigates to "StateHeroInfo".
        cChatRichTextLabel.OnTouchClick = delegate(DisplayNode s) {
            if (cChatRichTextLabel.GetClickInfo().mRegion != null) {
                if (cChatRichTextLabel.GetClickInfo().mRegion.Attribute != null) {
                    if (cChatRichTextLabel.GetClickInfo().mRegion.Attribute.link != null) {
                        string link = (string)cChatRichTextLabel.GetClickInfo().mRegion.Attribute.link;
                        if (link.Equals("StateHeroView"))
                        {
                            ScreenViewMgr.instance.NavTo("StateHeroView");

                        }
                        else if (link.Equals("StateHeroAltas"))
                        {
                            //进入图鉴界面
                            GameDataManager.Instance.roleData.extendData["NavToArgs"] = new object[] { this.createHeroData(this.mHero.heroConfig, 1), true };
                            ScreenViewMgr.Instance.NavTo("StateHeroInfo");
                        }
                        // Runs for any non-null link, so an unrecognised link still closes the
                        // panel without navigating.
                        Close();
                        
                    }
                }
            }
        };


        // Children of cav_huodewujiang are enabled before the touch-enabled tip label is added to
        // it.
        this.root.GetUI("cav_huodewujiang").EnableChildren = true;
        this.root.GetUI("cav_huodewujiang").AddChild(cChatRichTextLabel);
    }
    /// <summary>
    /// Loads two star images from /common/ and builds a star row from the hero's star value with 5
    /// as the second argument. It centres the row by halving the leftover space; for example, a
    /// canvas 200 wide and stars 120 wide give X = 40.
    /// </summary>
    private void ShowStars()
    {
        Image li = LoaderUtils.LoadImage("/common/", "ui_common_liangxing");
        Image bu = LoaderUtils.LoadImage("/common/", "ui_common_hexing");
        MFUIStars mStar = new MFUIStars(mHero.heroView.star, 5, 1f, 0, true);
        mStar.SetStarImages(li,bu);
        mStar.X = (cavStars.Width -mStar.Width) / 2;
        mStar.Y = (cavStars.Height - mStar.Height) / 2;
        mStar.ShowAll(cavStars);
    }
    /// <summary>
    /// Fetches eight label texts and two formats, then builds one line per property. A present
    /// property with grow above 0 uses format with the label, an empty string and value plus the
    /// truncated grow. Any other case uses noGrow_format with the label and value, or 0 when the
    /// property is missing. Line i goes to mTxtPros[i].
    /// </summary>
    private void UpdateHeroPro()
    {
        string pro_attack = LangManager.GetMsg(LangMsgType.LangMsgBegingDefine, "f_effect_3");
        string pro_hp = LangManager.GetMsg(LangMsgType.LangMsgBegingDefine, "f_effect_1");
        string pro_speed = LangManager.GetMsg(LangMsgType.LangMsgBegingDefine, "f_effect_2");
        string pro_power = LangManager.GetMsg(LangMsgType.LangMsgBegingDefine, "f_effect_5");
        string pro_recover = LangManager.GetMsg(LangMsgType.LangMsgBegingDefine, "f_effect_9");
        string pro_physical_defence = LangManager.GetMsg(LangMsgType.LangMsgBegingDefine, "f_effect_8");
        string pro_magic_defence = LangManager.GetMsg(LangMsgType.LangMsgBegingDefine, "f_effect_10");
        string pro_crit_res = LangManager.GetMsg(LangMsgType.LangMsgBegingDefine, "f_effect_11");

        string format = LangManager.GetMsg(LangMsgType.LangMsgBegingDefine, "f_hero_format_0");
        string noGrow_format = LangManager.GetMsg(LangMsgType.LangMsgBegingDefine, "f_hero_format_1");
        AttributedString[] att_str = new AttributedString[8];

        GrowableProperty hero_hp = mHero.getHeroProperty("hp");
        GrowableProperty hero_hp_rec = mHero.getHeroProperty("hp_rec");
        GrowableProperty hero_power = mHero.getHeroProperty("power");
        GrowableProperty hero_armor = mHero.getHeroProperty("armor");
        GrowableProperty hero_magic = mHero.getHeroProperty("magic");
        GrowableProperty hero_resist = mHero.getHeroProperty("resist");
        GrowableProperty hero_crit = mHero.getHeroProperty("crit");
        GrowableProperty hero_crit_res = mHero.getHeroProperty("crit_res");

        // For example, value 100 and grow 12.7 give 100 + (int)12.7 = 112. A grow of 0, or a
        // negative one, falls to the no-grow branch and shows just 100.
        if(hero_hp != null && hero_hp.grow > 0) {//hp
            att_str[0] = UIUtils.FormatHtmlText(format, pro_attack, string.Empty, hero_hp.value + (int)hero_hp.grow);
        } else {
            att_str[0] = UIUtils.FormatHtmlText(noGrow_format, pro_attack, hero_hp == null ? 0 : hero_hp.value);
        }
        if(hero_hp_rec != null && hero_hp_rec.grow > 0) {//hprec
            att_str[1] = UIUtils.FormatHtmlText(format, pro_recover, string.Empty, hero_hp_rec.value + (int)hero_hp_rec.grow);
        } else {
            att_str[1] = UIUtils.FormatHtmlText(noGrow_format, pro_recover, hero_hp_rec == null ? 0 : hero_hp_rec.value);
        }
        if(hero_power != null && hero_power.grow > 0) {//power
            att_str[2] = UIUtils.FormatHtmlText(format, pro_hp, string.Empty, hero_power.value + (int)hero_power.grow);
        } else {
            att_str[2] = UIUtils.FormatHtmlText(noGrow_format, pro_hp, hero_power == null ? 0 : hero_power.value);
        }
        if(hero_armor != null && hero_armor.grow > 0) {//armor
            att_str[3] = UIUtils.FormatHtmlText(format, pro_physical_defence, string.Empty, hero_armor.value + (int)hero_armor.grow);
        } else {
            att_str[3] = UIUtils.FormatHtmlText(noGrow_format, pro_physical_defence, hero_armor == null ? 0 : hero_armor.value);
        }
        if(hero_magic != null && hero_magic.grow > 0) {//magic
            att_str[4] = UIUtils.FormatHtmlText(format, pro_speed, string.Empty, hero_magic.value + (int)hero_magic.grow);
        } else {
            att_str[4] = UIUtils.FormatHtmlText(noGrow_format, pro_speed, hero_magic == null ? 0 : hero_magic.value);
        }
        if(hero_resist != null && hero_resist.grow > 0) {//resist
            att_str[5] = UIUtils.FormatHtmlText(format, pro_magic_defence, string.Empty, hero_resist.value + (int)hero_resist.grow);
        } else {
            att_str[5] = UIUtils.FormatHtmlText(noGrow_format, pro_magic_defence, hero_resist == null ? 0 : hero_resist.value);
        }
        if(hero_crit != null && hero_crit.grow > 0) {//crit
            att_str[6] = UIUtils.FormatHtmlText(format, pro_power, string.Empty, hero_crit.value + (int)hero_crit.grow);
        } else {
            att_str[6] = UIUtils.FormatHtmlText(noGrow_format, pro_power, hero_crit == null ? 0 : hero_crit.value);
        }
        if(hero_crit_res != null && hero_crit_res.grow > 0) {//crit_res
            att_str[7] = UIUtils.FormatHtmlText(format, pro_crit_res, string.Empty, hero_crit_res.value + (int)hero_crit_res.grow);
        } else {
            att_str[7] = UIUtils.FormatHtmlText(noGrow_format, pro_crit_res, hero_crit_res == null ? 0 : hero_crit_res.value);
        }
        // Requires that Init bound all eight boxes, because a null entry throws here.
        for (int i = 0; i < 8; i++)
        {
            this.mTxtPros[i].RichTextLayer.SetString(att_str[i]);
        }
    }

    /// <summary>
    /// Adds nothing to the base behaviour; it only forwards the call.
    /// </summary>
    public override void Show()
    {
        base.Show();
    }
}
