/*
 * Shows a hero portrait at 88 pixels with a level, a star row and a plus badge, loaded from an
 * editor layout in Init. Setting Hero drives everything: it rebuilds the star row, picks the
 * awakened or normal icon, applies the quality frame, writes the level and shows or hides the
 * badge. The chosen quality and image name are kept in fields so Clone can copy them into a new
 * icon. Each StarNum set detaches the old star canvas before building a new row.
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
/// 头像含星级，使用ui_edit中的ui_common_wujiang8888.gui.xml
/// 禁止新写wrap类
/// </summary>
public class MFUIMyHeroIcon : MFUIQualityBox
{
    /// <summary>
    /// Current star row, replaced on each positive StarNum set and moved by StarOffsetX and
    /// StarOffsetY.
    /// </summary>
    MFUIStars mStars;
    UELabel lbl_dengji;
    UEImageBox img_dengji;
    UEImageBox img_gu;
    UEImageBox img_jia;

    /// <summary>
    /// Last image name and hero set on this icon, kept so Clone can copy them.
    /// </summary>
    string mHeroImageName;
    HeroData mHero;

    public MFUIMyHeroIcon()
        : base()
    { }
    protected override void Init()
    {
        // The root must come first; the level, marker and badge lookups below all go through it.
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_wujiang8888.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
        mImgShadow = mRoot.GetUI("img_wj8888di") as UEImageBox;
        mImgDisplay = mRoot.GetUI("img_wj8888") as UEImageBox;
        mImgQuality = mRoot.GetUI("img_wj8888kuang") as UEImageBox;

        lbl_dengji = mRoot.GetUI("lbl_wj8888dj") as UELabel;
        img_dengji = mRoot.GetUI("img_wj8888djdi") as UEImageBox;

        img_gu = mRoot.GetUI("img_wj8888gu") as UEImageBox;
        // The marker and the plus badge start hidden; the Hero setter decides the badge's
        // visibility again on every set.
        img_gu.Visible = false;
        img_jia = mRoot.GetUI("img_wj8888jia") as UEImageBox;
        img_jia.Visible = false;
    }

    /// <summary>
    /// Writes only the label; mHero keeps its own level, and the next Hero set overwrites this
    /// text.
    /// </summary>
    public void setLevel(int mLevel)
    {
        lbl_dengji.Text = mLevel.ToString();
    }
    public int StarNum
    {
        set
        {
            if (mStars != null)
            {
                // Detaches the canvas that holds the old stars, so repeated sets don't stack rows
                // on the root.
                mStars.Parent.RemoveFromParent(true);
            }

            if (value > 0)
            {
                Image image = LoaderUtils.LoadImage("/common/", "ui_guanka_touxiangxing");
                mStars = new MFUIStars(value, value, 1f, -5, true);
                mStars.SetStarImages(image, null); 
                UECanvas NodeToStarAt = new UECanvas();
                // A canvas the size of the icon is added to the root with its top moved near the
                // bottom: with a height of 88 and a star row 20 high, Y is 88 - 10 - 4 = 74, and a
                // row 60 wide in an 88-wide canvas gets X = 14 - 4 = 10.
                NodeToStarAt.setSize(Bounds.width, Bounds.height);
                NodeToStarAt.X = 0;
                NodeToStarAt.Y = Bounds.height-mStars.Height/2-4;
                                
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
                // Offsets add to the current position, so two sets of 5 move the row by 10; they
                // act only on an existing star row, so call them after StarNum or Hero.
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
            // Stored before it is applied, so Clone can pass the same quality on.
            mQuality = value;
            SetQuality(value);
        }
    }

    public string HeroImageName
    {
        set
        {
            mHeroImageName = value;

            // Loads the image by name from the /icons/spicon/ folder.
            SetImage("/icons/spicon/", value);

        }
    }

    public HeroData Hero
    {
        set
        {
            // Every step below dereferences the hero, so a null value throws.
            mHero = value;

            StarNum = mHero.heroView.star;
            // The awakened icon is used only when awakenState is 2 and the config has a non-empty
            // AwakenIcon; awakenState 2 with an empty AwakenIcon falls back to icon.
            HeroImageName = (mHero.heroView.awakenState == 2 && !string.IsNullOrEmpty(mHero.heroConfig.AwakenIcon)) ? mHero.heroConfig.AwakenIcon : mHero.heroConfig.icon;
            Quality = (QualityColor)mHero.heroView.qColor;

            lbl_dengji.Text = mHero.heroView.level.ToString();
            img_gu.Visible = false;


            // The badge is hidden when the hero has no plus image, so a reused icon never keeps an
            // earlier hero's badge.
            Image qualityPlus = GameConfigManager.Instance.qualityMapConfig.GetPlusImage(mHero.heroView.qColor, mHero.heroView.qualityLevel, mHero.heroView.breakLevel);
            if (qualityPlus != null)
            {
                img_jia.Layout.SetImage(qualityPlus, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8, null);
                img_jia.Visible = true;
            }
            else
            {
                img_jia.Visible = false;
            }
        }
        get { return mHero; }

    }


    public override CommonUI.Node.DisplayNode Clone()
    {
        // Builds an MFUIHeroIcon from the stored hero and copies in the last quality and image
        // name set on this icon.
        return new MFUIHeroIcon(mHero)
        {
            Quality = this.mQuality,
            HeroImageName = this.mHeroImageName
        };
    }

}
