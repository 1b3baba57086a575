/*
 * Draws a row of star icons for a rating, either only the lit stars or a full row of lit and gray
 * stars, inside one canvas that can be attached to a parent. When useMoonSunImages is set, counts
 * above five switch to moon or sun icons, and the row length wraps every five. The constructor
 * clamps the count and picks images through SetStarImages, which also fixes the size that Width
 * and Height report. ShowLight or ShowAll then builds the icons.
 */
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;
using CommonUI.Layout;
using MFUI;

public class MFUIStars : DisplayNode{

    private Size2D mSize = null;   // 总尺寸

    private int mCurrStarCount = 0;    // 当前星级
    private float mScale = 1;            // 缩放比
    private int mPadding = 1;           // 星星间间距(缩放后)
    private int mMaxStarCount = 5;      // 最大星星数目

    private Image mImgStarLight = null;     // 亮星图标
    private Image mImgStarGray = null;     // 灰星图标
    // 星星集中显示
    private UECanvas container;
    // 默认星星只显示1到5种情况，5以上按月星和日星显示
    public UEImageBox[] imgStars = null;
    private bool useMoonSunImages;


    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="currStarCount">当前星级</param>
    /// <param name="maxStarCount">最大星级</param>
    /// <param name="scale">缩放系数</param>
    /// <param name="padding">星星之间的间距（缩放后）</param>
    public MFUIStars(int currStarCount = 0, int maxStarCount = 5, float scale = 1, int padding = 0,bool useMoonSunImages = true)
        : base(string.Empty){

        container = new UECanvas();
        AddChild(container);

        // The current count is clamped into 0..maxStarCount before the row length is reduced.
        if (currStarCount >= maxStarCount) {
            currStarCount = maxStarCount;
        }
        if (currStarCount < 0) {
            currStarCount = 0;
        }

		this.useMoonSunImages = useMoonSunImages;
        mCurrStarCount = currStarCount;
        // Row length is the maximum modulo 5, with a multiple of 5 giving 5; e.g. 15 gives 5, 7
        // gives 2 and 0 gives 5.
        mMaxStarCount = maxStarCount % 5 == 0 ? 5 : maxStarCount % 5;
        mScale = scale;
        mPadding = padding;

        SetStarImages();
    }

    /// <summary>
    /// 获取星星的图标
    /// </summary>
    /// <param name="imgLight">传入亮图标</param>
    /// <param name="imgGray">传入灰图表，可以为null</param>
    public void SetStarImages(Image imgLight = null, Image imgGray = null) {

        // 防守战的星星显示为月星和日星 6到10显示为月星 11到15显示为日星
        if (mCurrStarCount >= 6 && mCurrStarCount <= 10) {
			// With useMoonSunImages false the moon and sun tiers take imgLight as given, which may be null.
			if(useMoonSunImages) {
	            mImgStarLight = LoaderUtils.LoadImage("/common/", "ui_guanka_yue003");
			} else {
				mImgStarLight = imgLight;
			}
        } else if (mCurrStarCount >= 11 && mCurrStarCount <= 15) {
			if(useMoonSunImages) {
	            mImgStarLight = LoaderUtils.LoadImage("/common/", "ui_guanka_ri003");
			} else {
				mImgStarLight = imgLight;
			}
        } else {
            // Only this branch sets mImgStarGray; in the moon and sun tiers it keeps its earlier
            // value, which is null if it was never set.
            mImgStarLight = imgLight == null ? LoaderUtils.LoadImage("/common/", "ui_guanka_xing001") : imgLight;    // 如果未传入，则去取默认图片
            mImgStarGray = imgGray == null ? LoaderUtils.LoadImage("/common/", "ui_guanka_xing002") : imgGray;
        }
        // The size is recomputed from the light image every time the images change.
        mSize = CalTotalSize();
    }

    /// <summary>
    /// //建议调用该方法的同时配置相关的SetStarImages
    /// 在容器中显示mCurrStarCount个星星，并作为子节点添加到指定父节点
    /// </summary>
    /// <param name="parent"></param>
    public void ShowLight(DisplayNode parent = null) {

        // Builds a new array each call but adds to the same container, so calling ShowLight or
        // ShowAll twice leaves earlier stars in place.
        // Moon and sun tiers wrap every five, e.g. 7 draws 2 icons and 15 draws 5.
        int lightCount = mCurrStarCount > 5 ? (mCurrStarCount - 1) % 5 + 1 : mCurrStarCount;
        imgStars = new UEImageBox[lightCount];

        for(int i = 0; i < lightCount; ++i) {

            UEImageBox starImg = new UEImageBox();
            starImg.SetImage(mImgStarLight);
            starImg.ScaleX = mScale;
            starImg.ScaleY = mScale;

            float width = mImgStarLight.Width * mScale;
            float height = mImgStarLight.Height * mScale;

            starImg.setSize(width, height);
            // Stars are laid left to right with mPadding between them; e.g. width 15 and padding 2
            // place them at 0, 17, 34 and so on.
            starImg.X = i * (width + mPadding);
            starImg.Y = 0;
            container.AddChild(starImg);
            imgStars[i] = starImg;
        }
        // 星星集中放置在一个UECanvas里面
        container.setSize(mSize.width - mPadding, mSize.height);
        AddChild(container);
        if(parent != null) {                        // 如果显示将容器添加到父节点
            parent.AddChild(this);
        }
    }

    /// <summary>
    /// //建议调用该方法的同时配置相关的SetStarImages
    /// 在容器中显示mMaxStarCount个星星，其中前mCurrStarCount个星星为亮星，并作为子节点添加到指定父节点
    /// </summary>
    /// <param name="parent"></param>
    public float ShowAll(DisplayNode parent = null) {

        imgStars = new UEImageBox[mMaxStarCount];
        float x = 0;
        for(int i = 0; i < mMaxStarCount; ++i) {
            UEImageBox starImg = new UEImageBox();
            Image img = null;
            // The unwrapped count is compared, so for counts of 6 or more every icon in the row is
            // lit; e.g. count 8 with a row of 5 lights all 5 here, while ShowLight draws 3.
            if(i < mCurrStarCount) {
                img = mImgStarLight;
            } else {
                img = mImgStarGray;
            }
            starImg.SetImage(img);
            starImg.ScaleX = mScale;
            starImg.ScaleY = mScale;

            float width = img.Width * mScale;
            float height = img.Height * mScale;

            starImg.setSize(width, height);
            starImg.X = i * (width + mPadding);
            starImg.Y = 0;
            container.AddChild(starImg);
            imgStars[i] = starImg;
            x = starImg.X + width + mPadding;
        }

        container.setSize(mSize.width - mPadding, mSize.height);
        AddChild(container);
        if(parent != null) {                        // 如果显示将容器添加到父节点
            parent.AddChild(this);
        }
        // Returns the x just past the last star and its padding, e.g. 5 stars of width 15 with
        // padding 2 give 85.
        return x;
    }

    /// <summary>
    /// 计算包含星星的容器的总尺寸
    /// </summary>
    /// <returns></returns>
    private Size2D CalTotalSize() {

        // Without a light image the size is zero, so Width and Height report 0.
        if(mImgStarLight == null) {
            return new Size2D(0, 0);
        }

        float w = 0;
        // Height uses the unscaled image height, while each width below is multiplied by mScale.
        float h = mImgStarLight.Height;

        for(int i = 0; i < mMaxStarCount; ++i) {
            float width = mImgStarLight.Width * mScale;
            // Total width is the row length times scaled width plus padding; e.g. width 30, scale
            // 0.5, padding 2 and 5 stars give 5 × 17 = 85.
            w += (width + mPadding);
        }

        return new Size2D(w, h);
    }

    public float Width {
        get {
            return mSize.width;
        }
    }

    public float Height {
        get {
            return mSize.height;
        }
    }

};
