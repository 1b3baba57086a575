/*
 * A button control made of an optional label, background, frame, icon, quality sprite and slider.
 * The show methods activate a part only while the button itself is visible. Disabling swaps the
 * background to disableAtlas and disableSpriteName, and enabling restores the sprite saved
 * beforehand.
 */
using UnityEngine;

// 继承NGUIExtraControl
// 代表继承NGUIExtraComponent的控件, 注册有数值改变的监听事件, 接口定义

[AddComponentMenu("NGUIExtra/Button")]
public class NGUIExtraButton : NGUIExtraControl 
{
	public UILabel labText;				// 标题文本
	public UISprite sprBackground;		// 背景图片

	public UISprite sprFrame;           //边框
	public UIButton uiButton;


    public UITexture texIcon;           //材料头像
    public UISprite sprQuality;         //材料质量(quality)

    public UISlider sliPercent;         //经验条
	public UIAtlas disableAtlas;		// 禁用后的图集
	public string disableSpriteName;	// 禁用后的图片名称

	protected UIAtlas disableStoredAtlas;		// 禁用前的图集备份
	protected string disableStoredSpriteName;	// 禁用前的图片名称备份
	protected bool isTextVisible = true;		// 是否显示文本
	protected bool isBackgroundVisible = true;	// 是否显示背景

	// 设置文本显示
	public void showText(bool show)
	{
		// The child is active only when both isVisible and the requested flag are true.
		isTextVisible = show;
		if (labText != null)
			labText.gameObject.SetActive(isVisible ? isTextVisible : false);
	}

	// 设置文本
	public void setText(string text)
	{
		if (labText != null)
			labText.text = text;
	}


	// 设置背景显示
	public void showBackground(bool show)
	{
		isBackgroundVisible = show;
		if (sprBackground != null)
			sprBackground.gameObject.SetActive(isVisible ? isBackgroundVisible : false);
	}

	// 设置背景(图集 & 图片)
	public void setBackground(UIAtlas atlas, string spriteName)
	{
		if (sprBackground != null)
		{
			sprBackground.atlas = atlas;
			sprBackground.spriteName = spriteName;
		}
	}

    /// <summary>
    /// Unlike the text and background, the frame and quality flags are not stored.
    /// </summary>
    public void showFrame(bool show)
    {
        if (sprFrame != null)
        {
            sprFrame.gameObject.SetActive(isVisible ? show : false);
        }
    }
    public void showTexture(bool show)
    {
        if (texIcon != null)
        {
            texIcon.gameObject.SetActive(isVisible ? show : false);
            if (show)
            {
                // Showing the icon replays its TweenAlpha if one is attached.
                TweenAlpha ta = texIcon.gameObject.GetComponent<TweenAlpha>();
                if (ta != null)
                {
                    ta.Play(true);
                }
            }
        }
    }
    public void setQualifyColor(Color color)
    {
        if (sprQuality != null)
        {
            sprQuality.color = color;
        }
    }
    public void showFrame(bool show, Color color)
    {
        if (sprFrame != null)
        {
            sprFrame.gameObject.SetActive(isVisible ? show : false);
            sprFrame.color = color;
        }
    }
    public void showQuality(bool show)
    {
        if (sprQuality != null)
        {
            sprQuality.gameObject.SetActive(isVisible ? show : false);
        }
    }
    public void showQuality(string spriteName, bool show = true)
    {
        if (sprQuality != null)
        {
            sprQuality.spriteName = spriteName;
            sprQuality.gameObject.SetActive(isVisible ? show : false);
        }
    }

    /// <summary>
    /// A null atlas keeps the frame's current atlas.
    /// </summary>
    public void SetFrame(string spriteName,UIAtlas atlas = null)
    {
        if (sprFrame != null)
        {
            if (atlas != null)
                sprFrame.atlas = atlas;
            sprFrame.spriteName = spriteName;
        }
    }


	protected override void initialize()
	{
		base.initialize();

		// The initial flags come from whether the child objects are active in the loaded scene.
		isTextVisible = (labText != null) ? labText.gameObject.activeSelf : false;
		isBackgroundVisible = (sprBackground != null) ? sprBackground.gameObject.activeSelf : false;

		// 备份背景图
		if (sprBackground != null)
		{
			// Saved here so that enabling can restore the right sprite even if the button was
			// never disabled first.
			disableStoredAtlas = sprBackground.atlas;
			disableStoredSpriteName = sprBackground.spriteName;
		}
	}

	internal override void onEnable(bool enable)
	{
		// The NGUI UIButton's enabled state is set first, then base.onEnable runs.
		if(uiButton != null)uiButton.isEnabled= enable;
		base.onEnable(enable);

		if (enable)
		{
			// The sprite is restored only when this.enable reads false after base.onEnable and
			// both a disable sprite and a backup exist. It is swapped only when this.enable reads
			// true, and the current sprite is saved first so a later enable puts it back.
			if (!this.enable && sprBackground != null && disableAtlas != null
				&& disableSpriteName != string.Empty
				&& disableStoredAtlas != null && disableStoredSpriteName != null)
			{
				// 恢复原始背景图
				sprBackground.atlas = disableStoredAtlas;
				sprBackground.spriteName = disableStoredSpriteName;
			}
		}
		else
		{
			if (this.enable && sprBackground != null && disableAtlas != null
				&& disableSpriteName != string.Empty)
			{
				// 使用禁用后背景图
				// 保存原始背景图
				disableStoredAtlas = sprBackground.atlas;
				disableStoredSpriteName = sprBackground.spriteName;

				sprBackground.atlas = disableAtlas;
				sprBackground.spriteName = disableSpriteName;
			}
		}
	}
}
