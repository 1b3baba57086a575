/*
 * Builds a formation-screen hero icon from a GUI layout file and fills its portrait, quality
 * frame, coloured name and star row from a HeroData. An inner canvas shrinks while the icon is
 * touched. The constructor runs Init, UpdateUI and the touch wiring in that order, because the
 * later steps use the child elements Init looks up and the Bounds it sets. Clone builds a new icon
 * from the same hero.
 */
using UnityEngine;
using System;
using CommonUI;
using CommonUI.UI;
using CommonUI.Gemo;
using CommonUI.Action;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Editor;
using CommonUI.Editor.UI;

/// <summary>
///  MFUIFormationPosHeroIcon
/// </summary>
class MFUIFormationPosHeroIcon : DisplayNode
{
	// UI Component
	protected UERoot mRoot;
	protected UECanvas mContainer;
	protected UEImageBox mImgShadow;
	protected UEImageBox mImgDisplay;
	protected UEImageBox mImgQuality;
    private UELabel mLblHeroName;
    private UECanvas mCavScale;
    MFUIStars mStars;

    HeroData mHero;

	public MFUIFormationPosHeroIcon(HeroData hero)
        : base(string.Empty)
	{
        mHero = hero;
		this.Init();
        UpdateUI();
        InitChickScale();
	}


    
    public HeroData Hero
    {
        get { return mHero; }
    }

    public object UserData { get; set; }

	protected void Init()
	{
        // parse xml
		mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_wujiang001.gui.xml") as UERoot;
        mRoot.X = 0;
        mRoot.Y = 0;
		mContainer = mRoot.GetUI("cav_wujiang01") as UECanvas;
		mImgShadow = mRoot.GetUI("img_yinying") as UEImageBox;
		mImgDisplay = mRoot.GetUI("img_wujiang") as UEImageBox;
		mImgQuality = mRoot.GetUI("img_kuang") as UEImageBox;
        mCavScale = mRoot.GetUI("cav_shangzhen") as UECanvas;

        mContainer.Y -= 2;
        mLblHeroName = mRoot.GetUI("lbl_wujiangming") as UELabel;

        AddChild(mRoot);

        // Bounds copies the root size, and InitStars lays out its star canvas from these width and
        // height values.
        Bounds = new Rectangle2D(mRoot.Width, mRoot.Height);

        InitStars();
	}

    public void InitStars()
    {
        // Removes the parent node of the previous star row, so a repeated call does not leave an
        // old row behind.
        if (mStars != null)
        {
            mStars.Parent.RemoveFromParent(true);
        }

        // A hero with zero stars gets no star row.
        if (mHero.heroView.star > 0)
        {
            Image starNorImg = LoaderUtils.LoadImage("/common/", "ui_guanka_touxiangxing");
            mStars = new MFUIStars(mHero.heroView.star,mHero.heroView.star, 1, -5);
            mStars.SetStarImages(starNorImg, null);
            
            UECanvas c = new UECanvas();
            c.setSize(Bounds.width, Bounds.height);
            c.X = 0;
            // Places the row just above the name label, e.g. height 120, label 20, stars 16 gives
            // 120 - 20 - 8 - 10 = 82.
            c.Y = Bounds.height - mLblHeroName.Height - mStars.Height / 2 - 10;
            mRoot.AddChild(c);
            // Centres the row, then shifts it 3 left; with width 100 and stars 60 this gives (100
            // - 60) / 2 - 3 = 17.
            mStars.X = (c.Width - mStars.Width) / 2 - 3;
            mStars.ShowAll(c);
        }
    }

	private void UpdateUI()
	{
        // The awakened icon is used only when awakenState is 2 and AwakenIcon is non-empty;
        // otherwise the base icon is loaded.
        Image awakenHeroIcon = LoaderUtils.LoadImage("/icons/spicon/", 
                                                     mHero.heroView.awakenState == 2 && string.IsNullOrEmpty(mHero.heroConfig.AwakenIcon) == false ? 
                                                     mHero.heroConfig.AwakenIcon : mHero.heroConfig.icon);
        mImgDisplay.Layout.SetImage(awakenHeroIcon);
        Image qualityImg = GameConfigManager.Instance.qualityMapConfig.GetImageByQuality(mHero.Color);
        mImgQuality.Layout.SetImage(qualityImg);

        mLblHeroName.Text = mHero.heroView.name;
        // The name colour and the frame image both come from the same quality value, mHero.Color.
        mLblHeroName.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mHero.Color));
	}

	public DisplayNode ClickableNode
	{
		get { return mContainer; }
	}

    #region ICloneable methods

    override public DisplayNode Clone()
    {
        return new MFUIFormationPosHeroIcon(mHero);
    }
    
    #endregion

    public void HideName()
    {
        mRoot.GetUI("cav_mingzi").Visible = false;
    }

    protected void InitChickScale()
    {
        // Touch begin scales to 0.9; both touch end and touch out restore it, so dragging off the
        // icon does not leave it shrunk.
        this.mContainer.OnTouchBegin += delegate(DisplayNode sender)
        {
            this.mCavScale.ScaleX = 0.9f;
            this.mCavScale.ScaleY = 0.9f;
        };

        this.mContainer.OnTouchEnd += delegate(DisplayNode sender)
        {
            this.ResetScale();
        };

        this.mContainer.OnTouchOut += delegate(DisplayNode sender)
        {
            this.ResetScale();
        };
    }

    public void ResetScale()
    {
        this.mCavScale.ScaleX = 1;
        this.mCavScale.ScaleY = 1;
    }
}
