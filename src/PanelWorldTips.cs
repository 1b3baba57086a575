/*
 * Shows a text tip at a given local position, holds it, then fades it. The panel hides itself when
 * the fade finishes or when setup throws.
 */
using System;
using UnityEngine;

public class PanelWorldTips : NGUIExtraPanel < PanelWorldTips >
{

	public UILabel labTips;
	public UISprite sprBg;
	public TweenAlpha twenAlpha;
	public int borderOffsetX = 20;

	public PanelWorldTips() { }

	public static PanelWorldTips Show()
	{
		return CreateShow(true, "panel_word_tips", true, null, false);
	}

	public void setup(string tips, Vector3 position)
	{
		try
		{
			labTips.transform.localPosition = position;
			labTips.text = tips;


			//设置显示时间
			twenAlpha.ResetToBeginning();
			twenAlpha.delay = 1;
			twenAlpha.PlayForward();
		}
		catch (Exception ex)
		{
			Debuger.LogError(ex);
            PanelWorldTips.Hide(0f);
		}
	}

	void Start()
	{
		//播放完毕销毁
		EventDelegate.Add(twenAlpha.onFinished, () => 
        {
            PanelWorldTips.Hide(0f);
		});
	}
}
