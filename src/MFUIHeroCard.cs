/*
 * Builds a hero card display node from an editor layout file, filling the portrait, quality frame,
 * profession icon, name art, star row, skill icon strip and faction badge from a HeroData. The
 * constructor runs Init, which looks up the named child elements, wires the portrait and 3D button
 * clicks, styles the button by quality, then calls UpdateUI. Update swaps the hero and reruns
 * UpdateUI, which rebuilds the stars and skills each time. UpdateUI stores where the star row ends
 * in nextStarX, and showStatUpEffect uses that value to place its animation. That effect also
 * keeps the tab that FinishTipShow later reads, and the sizing methods rescale the layout root
 * rather than this node.
 */
using System;
using System.Text.RegularExpressions;
using com.GardeVan.Protocol;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.Cell;
using CommonUI.Cell.Game;
using CommonUI.UI;
using System.Collections.Generic;
using CommonUI.Gemo;
using CommonLang;
using System.Linq;
using SLua;
public class MFUIHeroCard:DisplayNode
{
    const int SMALL_SKILL_ICON_WIDTH = 60;
    public const int SKILL_NUM = 4;
    /// <summary>
    /// Shared by every card; subtracted from nextStarX so the star-up animation ends where the star
    /// row ends.
    /// </summary>
    public static int animStarWidth = 165;
    private HeroData mHero;
    private UERoot mRoot;
    private UEImageBox mImgHero;
    private UECanvas mCavQuality;
    private UEImageBox mImgType;
    private UECanvas mCavNameContainer;
    private UECanvas mCavStars;
    private MFUIStars mStars;
    private UECanvas mCavSkills;
    private UEImageBox img_guojia;
    private UETextButton btn_3d;
    private MFUIHList<SkillConfig> mLstSkills;
    /// <summary>
    /// X value returned by MFUIStars.ShowAll in UpdateUI, refreshed on every rebuild and read by
    /// showStatUpEffect.
    /// </summary>
    private float nextStarX;
    private UEImageBox imgWakeUpQuality;
    /// <summary>
    /// May be null; when set, the 3D button closes it after running the Lua view.
    /// </summary>
    private MFUIFormBase parentUI;

    public MFUIHeroCard(HeroData hero):this(hero, null) { }
    /// <summary>
    /// Fields are set before Init because Init ends with UpdateUI, which reads mHero; the root is
    /// added to this node only after it is filled.
    /// </summary>
    public MFUIHeroCard(HeroData hero, MFUIFormBase parentUI) : base(String.Empty)
    {
        mHero = hero;
        this.parentUI = parentUI;
        Init();
        this.AddChild(mRoot);
    }
    private void Init()
    {
        // The lookups below expect this layout to contain each named child; an "as" cast yields
        // null rather than throwing when a type differs.
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_wujiang.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mImgHero = mRoot.GetUI("img_tujian") as UEImageBox;
        mCavQuality = mRoot.GetUI("cav_tujian") as UECanvas;
        mImgType = mRoot.GetUI("img_leixing") as UEImageBox;
        mCavNameContainer = mRoot.GetUI("cav_wujiangming") as UECanvas;
        mCavStars = mRoot.GetUI("cav_xingxing") as UECanvas;
        mCavSkills = mRoot.GetUI("cav_jineng") as UECanvas;
        UECanvas cav_tujian = mRoot.GetUI("cav_tujian") as UECanvas;
        // The handler reads the mHero field at click time, so after Update it opens the detail
        // view for the new hero.
        cav_tujian.OnTouchClick = (DisplayNode sender) =>
        {
            MFUIHeroCardDetail.Show(mHero);
        };
        img_guojia = mRoot.GetUI("img_guojia") as UEImageBox;
        imgWakeUpQuality = mRoot.GetUI("img_juexingwaikuang") as UEImageBox;
        btn_3d = mRoot.GetUI("btn_3d") as UETextButton;
        this.btn_3d.OnTouchClick = (CommonUI.Node.DisplayNode s) =>
        {
            // awakenState 2 is the only value this class checks for, here and in UpdateUI, where
            // it also switches images and frames.
            bool isWakeUp = mHero.heroView.awakenState == 2;
            if (isWakeUp)
            {
                // Runs before the chunk below, so the flag is already set when that chunk
                // executes.
                XSanguoLuaEngine.Lua.doString("DataManager.heroWakeUp.showWakeupModel=true");
            }
            string str = string.Format("heroTemplateId={0},soulTemplateId=\"\"", mHero.heroConfig.ID);
            // One Lua chunk requires the result module, creates an instance, sets its state and
            // calls Show with the template ID, an empty soul ID and a flag; for ID 1001 and
            // awakenState 2 it ends Show({heroTemplateId=1001,soulTemplateId=""}, true).
            string cmd = "local RecruitRecallResultUI = require(\"script.State.StateRecruit.RecruitRecallResultUI\"); local recruitRecallResultUI = RecruitRecallResultUI.new();recruitRecallResultUI.state = 'stateShow'; recruitRecallResultUI:Show({" + str + "}, " + ((this.mHero.heroView != null && this.mHero.heroView.awakenState == 2) ? "true" : "false") + ")";
            XSanguoLuaEngine.Lua.doString(cmd);

            // A card built without a parent form leaves the current UI open.
            if (this.parentUI != null)
            {
                this.parentUI.Close();
            }
        };
        // Both button states take their images from the quality at construction; Update does not
        // restyle the button.
        CommonUI.Layout.UILayout btnUpLayout = new CommonUI.Layout.UILayout(CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
        CommonUI.Layout.UILayout btnDownLayout = new CommonUI.Layout.UILayout(CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
        btnUpLayout.SetImage(GetBtnImage((QualityColor)(this.mHero.heroView.qColor))[0], CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
        btnDownLayout.SetImage(GetBtnImage((QualityColor)(this.mHero.heroView.qColor))[1], CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
        btn_3d.SetButtonLayout(btnUpLayout, btnDownLayout, null, null);
        UpdateUI();
    }
    public void Update(HeroData hero)
    {
        mHero = hero;
        UpdateUI();
    }
    /// <summary>
    /// Index 0 holds the up image and index 1 the down image; Silver and Green share the pair that
    /// also serves any unlisted quality.
    /// </summary>
    private Image[] GetBtnImage(QualityColor q)
    {
        string[] tmp = new string[2];
        switch (q)
        {
            case QualityColor.Silver:
            case QualityColor.Green:
                tmp[0] = "ui_common_3dg1";
                tmp[1] = "ui_common_3dg2";
                break;
            case QualityColor.Blue:
                tmp[0] = "ui_common_3db1";
                tmp[1] = "ui_common_3db2";
                break;
            case QualityColor.Violet:
                tmp[0] = "ui_common_3dp1";
                tmp[1] = "ui_common_3dp2";
                break;
            case QualityColor.Orange:
                tmp[0] = "ui_common_3dy1";
                tmp[1] = "ui_common_3dy2";
                break;
            default:
                tmp[0] = "ui_common_3dg1";
                tmp[1] = "ui_common_3dg2";
                break;
        }
        return new Image[] { LoaderUtils.LoadImage("/common/",tmp[0]), LoaderUtils.LoadImage("/common/",tmp[1]) };
    }

    /// <summary>
    /// Set only when a star-up animation finishes, so FinishTipShow does nothing before then.
    /// </summary>
    private TabUIHeroValue tabHeroValueUI;

    //星级闪光特效
    public void showStatUpEffect(TabUIHeroValue tabHeroValueUI)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengxing");
        var img_shengxingtx = mRoot.GetUI("img_shengxingtx") as UEImageBox;
        // The sprite is loaded into the image box only once; later calls reuse it.
        if(img_shengxingtx.Layout.ImageRegion == null)
        {
            int atlasIndex = 0;
            string atlasPath = "xSanguo/effect/ui_wujiang_shengxing01/output/ui_wujiang_shengxing01.xml";
            CommonUI.Loader.AbstractLoader atlas = XSanguoUIEditor.Instance.AddAtlas(atlasPath);
            // The resource lookup needs the editor root prefixed to the same path given to
            // AddAtlas.
            atlasPath = XSanguoUIEditor.Instance.GetRoot() + "/" + atlasPath;
            CPJResource res = atlas.GetAtlasResource(atlasPath);
            CSpriteMeta sm = res.GetSpriteMeta("ui_wujiang_shengxing01");
            img_shengxingtx.Layout.InitFromSprite(CommonUI.Layout.UILayoutStyle.Style.SPRITE, sm, atlasIndex);
        }
        // Places the animation so it ends at nextStarX: with nextStarX 400 and the default width
        // 165 it starts at x 235.
        img_shengxingtx.X = nextStarX - animStarWidth;
        img_shengxingtx.Visible = true;
        img_shengxingtx.PlayAnimate(0, 1, (UIImageBox img) =>
        {
            img_shengxingtx.Visible = false;
            // Tips appear only when the first value rose; they then list the gains of the first
            // three values, so a first value going from 1200 to 1350 shows 150.
            tabHeroValueUI.currentPropValues = tabHeroValueUI.getCurrentProp();
            if ((tabHeroValueUI.currentPropValues[0] - tabHeroValueUI.previousPropValues[0]) > 0)
            {
                String[] tips = new string[] {LangManager.GetMsg(LangMsgType.common, "common_33")  + (tabHeroValueUI.currentPropValues[0] - tabHeroValueUI.previousPropValues[0]),
                                              LangManager.GetMsg(LangMsgType.common, "common_34") +  (tabHeroValueUI.currentPropValues[1] - tabHeroValueUI.previousPropValues[1]),
                                              LangManager.GetMsg(LangMsgType.common, "common_35") + (tabHeroValueUI.currentPropValues[2] - tabHeroValueUI.previousPropValues[2])};
                // This overlay stays visible until FinishTipShow hides it.
                tabHeroValueUI.heroInfoUI.root.GetUI("img_zhe").Visible = true;
                ShowFlyTxt(tips.ToList(), new Point2D(500, 400));
            }
            tabHeroValueUI.update();
            // Kept so that FinishTipShow can reach the same overlay.
            this.tabHeroValueUI = tabHeroValueUI;
            
        });
    }

    //bubble tips
    public void FinishTipShow()
    {
        if (tabHeroValueUI != null)
        {
            tabHeroValueUI.heroInfoUI.root.GetUI("img_zhe").Visible = false;
        }
    }

    public void ShowFlyTxt(List<string> tips, Point2D point, int currIndex = 0)
    {
        // Each tip goes to the Lua function with the same point, the same fixed number and colour
        // arguments, and this card.
        for (int i = 0; i < tips.Count; i++)
        {
            LuaFunction func = XSanguoLuaEngine.Lua.getFunction("BubbleTips.SpecialShowText");
            func.vcall(tips[i], 26, point, 0xff00ff00, this);
        }
    }

    private void UpdateUI()
    {
        //武将头像
        Image heroHead = LoaderUtils.LoadImage("/icons/hero/img/", mHero.heroView.awakenState == 2 && !string.IsNullOrEmpty(mHero.heroConfig.AwakenImg) ? mHero.heroConfig.AwakenImg : mHero.heroConfig.img);
        if (heroHead != null)
        {
            this.mImgHero.Layout.SetImage(heroHead);
        }
        else
        {
            // On a failed load the portrait keeps its previous image, and a toast shows the file
            // name followed by a localized message.
            Tip.Toast((mHero.heroView.awakenState == 2 && !string.IsNullOrEmpty(mHero.heroConfig.AwakenImg) ? mHero.heroConfig.AwakenImg : mHero.heroConfig.img) + LangManager.GetMsg(LangMsgType.common, "common_36"));
        }
        //考虑到武将可能觉醒，需要替换外框，边框魔板图，避免加背景图
        var imgWaikuang = mRoot.GetUI("img_waikuang") as UEImageBox;
        // The nine-slice frame is set every time, but when awakenState is 2 it is hidden and the
        // awakening frame is shown instead.
        Image qualitySmall = GetQualityImage((QualityColor)(this.mHero.heroView.qColor));
        imgWaikuang.Layout.SetImage(qualitySmall, CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 36);
        if (mHero.heroView.awakenState == 2)
        {
            imgWaikuang.Visible = false;
            imgWakeUpQuality.Visible = true;
        }
        else
        {
            imgWaikuang.Visible = true;
            imgWakeUpQuality.Visible = false;
        }

        Image img = GameConfigManager.Instance.heroConfig.GetHeroTypeImage(mHero.heroConfig.ProfType);
        mImgType.Layout.SetImage(img);
        Image img1 = LoaderUtils.LoadImage(string.Format("/icons/hero/name/"), mHero.heroView.awakenState == 2 && !string.IsNullOrEmpty(mHero.heroConfig.AwakenImg) ? mHero.heroConfig.AwakenImg : mHero.heroConfig.img);
        // A missing name image leaves the previous one in place.
        if (img1 != null)
        mCavNameContainer.Layout.SetImage(img1);


        //武将星级
        if (mStars != null)
        {
            // The old star row is removed before a new one is built, so repeated Update calls do
            // not stack stars.
            mStars.RemoveFromParent(true);
        }
        string starImg = "ui_common_wujiangxing";
        int sumStar = mHero.heroView.star;
        // Star counts 6 to 10 and 11 to 15 pick other star art, while 1 to 5 and anything above 15
        // keep the default; 8 stars, for example, use ui_guanka_yue001.
        if (sumStar >= 6 && sumStar <= 10)
            starImg = "ui_guanka_yue001";
        else if (sumStar >= 11 && sumStar <= 15)
            starImg = "ui_guanka_ri001";

        Image star = LoaderUtils.LoadImage("/common/", starImg);
        mStars = new MFUIStars(mHero.heroView.star, mHero.heroView.star, 1, -5);
        mStars.SetStarImages(star);
        nextStarX = mStars.ShowAll(this.mCavStars);

        if (mLstSkills != null)
        {
            // Clears the old icons before the new list fills the same canvas.
            this.mCavSkills.RemoveAllChildren(false);
            mLstSkills = null;
        }
        
        List<SkillConfig> infos = mHero.heroConfig.SkillParsed;
        mLstSkills = new MFUIHList<SkillConfig>();
        mLstSkills.ItemPaddingX = 4;
        // Each skill becomes one icon built by HeroCardSkillAdapter, with 4 units of padding
        // between icons.
        mLstSkills.Init(infos, new HeroCardSkillAdapter(), mCavSkills);
        // More than four skills shrink the whole skill canvas so the icons fit the space of four:
        // six skills give a scale of 4/6, about 0.67.
        if (infos.Count > 4)
        {
            mCavSkills.ScaleX = 4.0f/infos.Count;  
            mCavSkills.ScaleY = 4.0f/infos.Count;   
        }
        //国家
        String[] country = Regex.Split(LangManager.GetMsg(LangMsgType.EQUIP, "equip_country"), ",");
        if (mHero.heroConfig.Country.Equals(country[0]))
        {
            img_guojia.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_shu"));
        }
        else if (mHero.heroConfig.Country.Equals(country[1]))
        {
            img_guojia.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_wei"));
        }
        else if (mHero.heroConfig.Country.Equals(country[2]))
        {
            img_guojia.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_wu"));
        }
        else if (mHero.heroConfig.Country.Equals(country[3]))
        {
            img_guojia.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_qunxiong"));
        }
    }
    /// <summary>
    /// Silver and Green share one frame, while unlisted qualities get their own default frame,
    /// unlike in GetBtnImage.
    /// </summary>
    private Image GetQualityImage(QualityColor q)
    {
        String img = String.Empty;
        switch (q)
        {
            case QualityColor.Silver:
            case QualityColor.Green:
                img = "ui_common_tulv";
                break;
            case QualityColor.Blue:
                img = "ui_common_tulan";
                break;
            case QualityColor.Violet:
                img = "ui_common_tuzi";
                break;
            case QualityColor.Orange:
                img = "ui_common_tucheng";
                break;
            default:
                img = "ui_common_tuhui";
                break;
        }
        return LoaderUtils.LoadImage("/common/", img);
    }

	//设置期望图像宽高，计算需要的缩放比
	public void SetExpectedSize(float width, float height) 
    {
		// Ratios are relative to the portrait's current size: a target width of 200 on a 100-wide
		// portrait gives 2.
		float wRatio = width / mImgHero.Width;
		float hRatio = height / mImgHero.Height;
        this.SetExpectedScale(wRatio,hRatio);
	}
	//设置图像xy缩放比
	public void SetExpectedScale(float wRatio,float hRatio)
	{
		// Only the portrait, the quality canvas and the root are resized; other children keep
		// their size.
		mImgHero.setSize(mImgHero.Width * wRatio, mImgHero.Height * hRatio);
		mCavQuality.setSize(mCavQuality.Width * wRatio, mCavQuality.Height * hRatio);
		mRoot.setSize(mRoot.Width * wRatio, mRoot.Height * hRatio);
	}

	//设置背框包括所有子元素的宽高
	public void SetAllExpectedSize(float w, float h)
	{
		// Scales the root as a whole, children included: a 300-wide target on a 600-wide root
		// gives 0.5.
		float tw = w / mRoot.Width;
		float th = h / mRoot.Height;
        this.ScaleX = tw;
        this.ScaleY = th; 
	}
	
    /// <summary>
    /// Write-only; forwards to the layout root instead of this node.
    /// </summary>
    public float ScaleX
    {
        set
        {
            mRoot.ScaleX = value;
        }
    }
    public float ScaleY
    {
        set
        {
            mRoot.ScaleY = value;
        }
    }
    /// <summary>
    /// Offsets add to the star row's current position and are lost when UpdateUI builds a new row.
    /// </summary>
    public float StarOffsetX { set { mStars.X += value; } }
    public float StarOffsetY { set { mStars.Y += value; } }
}
/// <summary>
/// Item source for the skill list in UpdateUI: each item is a new icon layout filled with the
/// skill's icon.
/// </summary>
public class HeroCardSkillAdapter : MFUICollectionAdapter<SkillConfig>
{
    public HeroCardSkillAdapter() { }
    public override DisplayNode CreateItem()
    {
        return XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_tubiao6060.gui.xml") as UERoot;
    }
    public override void ParseData(DisplayNode item, SkillConfig data, int dataIndex)
    {
        UERoot root = item as UERoot;
        UEImageBox img = root.GetUI("img_tb6060") as UEImageBox;
        Image img1 = LoaderUtils.LoadImage(string.Format("/icons/skill/icon/"), data.Icon);
        // If the element or the icon is missing, the item is left as built.
        if (img != null && img1 != null)
        {
            img.Layout.SetImage(img1);
        }
    }
}
