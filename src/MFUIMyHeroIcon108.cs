/*
 * Shows a hero portrait at 108 pixels, with the same flow as the 88-pixel hero icon. Init binds
 * the layout elements, and setting Hero rebuilds the stars, picks the portrait, applies quality
 * and level and toggles the plus badge. It adds refreshLevel, which rereads the level from the
 * stored hero, so Hero must be set before that is called.
 */
using CommonUI.Gemo;
using CommonUI.Display;
using CommonUI.Action;
using CommonUI.Node;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Layout;
using com.GardeVan.Protocol;

/// <summary>
/// 头像含星级，使用ui_edit中的ui_common_wujiang108108.gui.xml
/// 禁止新写wrap类
/// </summary>
public class MFUIMyHeroIcon108 : MFUIQualityBox
{
    /// <summary>
    /// Current star row, replaced on each positive StarNum set and shifted by the offset setters.
    /// </summary>
    MFUIStars mStars;
    UELabel lbl_dengji;
    UEImageBox img_dengji;
    UEImageBox img_gu;
    UEImageBox img_color_star;

    /// <summary>
    /// Last image name and hero set on this icon, kept so Clone and refreshLevel can use them.
    /// </summary>
    string mHeroImageName;
    HeroData mHero;

    public MFUIMyHeroIcon108()
        : base()
    { }
    protected override void Init()
    {
        // The root must come first, because every element lookup below goes through it.
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_wujiang108108.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mImgShadow = mRoot.GetUI("img_wj108108di") as UEImageBox;
        mImgDisplay = mRoot.GetUI("img_wj108108") as UEImageBox;
        mImgQuality = mRoot.GetUI("img_wj108108kuang") as UEImageBox;

        lbl_dengji = mRoot.GetUI("lbl_wj108108dj") as UELabel;
        img_dengji = mRoot.GetUI("img_wj108108djdi") as UEImageBox;

        // Unlike the 88-pixel hero icon, the marker and the badge are not hidden here; the Hero
        // setter hides the marker and chooses the badge's visibility.
        img_gu = mRoot.GetUI("img_wj108108gu") as UEImageBox;

        img_color_star = mRoot.GetUI("img_wj108108jia") as UEImageBox;
    }

    public int StarNum
    {
        set
        {
            if (mStars != null)
            {
                // Detaches the canvas that holds the previous stars, so rows don't pile up on the
                // root.
                mStars.Parent.RemoveFromParent(true);
            }

            if (value > 0)
            {
                Image image = LoaderUtils.LoadImage("/common/", "ui_guanka_touxiangxing");
                mStars = new MFUIStars(value, value, 1f, -5, true);
                mStars.SetStarImages(image, null);
                UECanvas NodeToStarAt = new UECanvas();
                NodeToStarAt.setSize(Bounds.width, Bounds.height);
                NodeToStarAt.X = 0;
                // The star canvas sits near the bottom: with a height of 108 and a row 20 high, Y
                // is 108 - 10 - 4 = 94, and a row 60 wide in a 108-wide canvas gets X = 24 - 4 =
                // 20.
                NodeToStarAt.Y = Bounds.height - mStars.Height / 2 - 4;

                mRoot.AddChild(NodeToStarAt);
                mStars.X = (NodeToStarAt.Width - mStars.Width) / 2 - 4;
                mStars.ShowAll(NodeToStarAt);

            }
        }
    }

    public void SetInactive(bool v)
    {
        // Affects only the portrait image, not the frame, the badge or the stars.
        mImgDisplay.Disable = v;
    }

    public float StarOffsetY
    {
        set
        {
            if (mStars != null)
            {
                // Offsets add to the current position and need an existing row, so call them after
                // StarNum or Hero.
                mStars.Y += value;
            }
        }

    }

    public float StarOffsetX
    {
        set
        {
            if (mStars != null)
            {
                mStars.X += value;
            }
        }
    }


    public QualityColor Quality
    {
        set
        {
            // Stored before it is applied, so Clone can copy the same quality.
            mQuality = value;
            SetQuality(value);
        }
    }

    public string HeroImageName
    {
        set
        {
            mHeroImageName = value;

            SetImage("/icons/spicon/", value);
        }
    }

    /// <summary>
    /// Rereads the level from the stored hero; this throws if Hero was never set, since mHero is
    /// then null.
    /// </summary>
    public void refreshLevel()
    {
        lbl_dengji.Text = mHero.heroView.level.ToString();
    }

    public void setLevel(int lv)
    {
        // Writes only the label; refreshLevel or the next Hero set puts the stored hero's level
        // back.
        lbl_dengji.Text = lv.ToString();
    }


    public HeroData Hero
    {
        set
        {
            // Each step below dereferences the hero, so a null value throws.
            mHero = value;

            StarNum = mHero.heroView.star;
            // The awakened icon is chosen only when awakenState is 2 and AwakenIcon is non-empty;
            // any other state, or an empty AwakenIcon, uses icon.
            HeroImageName = (mHero.heroView.awakenState == 2 && !string.IsNullOrEmpty(mHero.heroConfig.AwakenIcon)) ? mHero.heroConfig.AwakenIcon : mHero.heroConfig.icon;
            Quality = (QualityColor)mHero.heroView.qColor;

            lbl_dengji.Text = mHero.heroView.level.ToString();
            img_gu.Visible = false;
            // As in the 88-pixel portrait, the badge is hidden when no image exists, so a reused
            // icon never keeps a stale badge. Here the badge is anchored top-centre.
            Image qualityPlus = GameConfigManager.Instance.qualityMapConfig.GetPlusImage(mHero.heroView.qColor, mHero.heroView.qualityLevel, mHero.heroView.breakLevel);
            if (qualityPlus != null)
            {
                img_color_star.Layout.SetImage(qualityPlus, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8, null);
                img_color_star.Visible = true;
            } else {
                img_color_star.Visible = false;
            }

        }
        get { return mHero; }

    }

    public override CommonUI.Node.DisplayNode Clone()
    {
        // Builds an MFUIHeroIcon from the stored hero and carries over the last quality and image
        // name set here.
        return new MFUIHeroIcon(mHero)
        {
            Quality = this.mQuality,
            HeroImageName = this.mHeroImageName
        };
    }

}
