/*
 * A guild copy hero icon that draws a monster config's quality, plus image, portrait and stars,
 * and can cover itself with an extra overlay image. Setting IsShowClean to true builds that
 * overlay from the size and position saved by SetCleanIconSize and SetCleanIconPosition, or from
 * the full root area at the origin if those were never set. The two setters also resize or move an
 * overlay that already exists.
 */
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using com.GardeVan.Protocol;

public class GuildCopyMFUIHeroIcon : MFUIHeroIcon
{
    private UEImageBox mImgClean;
    private Point2D mCleanPosition;
    private Size2D mCleanSize;
    public void initIconInfo(HeroMonsterConfig data) {
        Quality = (QualityColor)data.Color;
        // The plus image is set and shown only when a plus image exists for the color and quality
        // level.
        Image plusImage = GameConfigManager.Instance.qualityMapConfig.GetPlusImage(data.Color, data.QLevel);
        if (plusImage != null)
        {
            mImagePlus.Layout.SetImage(plusImage, CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
            mImagePlus.Visible = true;
        }
        HeroImageName = data.icon;
        StarNum = data.Star;
        StarOffsetX = -3f;
        StarOffsetY = -3f;
    }

    public bool IsShowClean
    {
        set
        {
            // Every assignment first removes the current overlay, so setting true twice still
            // leaves only one overlay and setting false removes it.
            if (mImgClean != null)
            {
                mImgClean.RemoveFromParent(true);
            }
            if (value)
            {
                Image img = LoaderUtils.LoadImage("/common/", "ui_common_hc");
                mImgClean = new UEImageBox();
                mImgClean.setSize(img.Width,img.Height);
                mImgClean.Layout.SetImage(img, CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
                if (mCleanSize != null)
                {
                    mImgClean.setSize(mCleanSize.width, mCleanSize.height);
                }
                else
                {
                    mImgClean.setSize(mRoot.Width, mRoot.Height);
                }
                if (mCleanPosition != null)
                {
                    mImgClean.X = mCleanPosition.x;
                    mImgClean.Y = mCleanPosition.y;
                }
                else
                {
                    mImgClean.X = 0;
                    mImgClean.Y = 0;
                }
                mRoot.AddChild(mImgClean);
            }
        }
    }

    /// <summary>
    /// The arguments are fractions of the root size: 0.5 on a root 120 wide gives an overlay 60
    /// wide, and the size is kept for later overlays.
    /// </summary>
    public void SetCleanIconSize(float width, float height)
    {
        mCleanSize = new Size2D(mRoot.Width * width, mRoot.Height * height);
        if (mImgClean != null)
        {
            mImgClean.setSize(mCleanSize.width, mCleanSize.height);
        }
    }

    /// <summary>
    /// Absolute coordinates, kept for later overlays and applied at once to any overlay already
    /// shown.
    /// </summary>
    public void SetCleanIconPosition(float x, float y)
    {
        mCleanPosition = new Point2D(x, y);
        if (mImgClean != null)
        {
            mImgClean.X = mCleanPosition.x;
            mImgClean.Y = mCleanPosition.y;
        }
    }
}
