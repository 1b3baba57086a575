/*
 * Shows a short tip naming the hero that killed a unit, with that hero's icon. The panel destroys
 * itself when its alpha tween finishes, or at once if the killer can't be found or setup throws.
 */
using System;
using UnityEngine;
using com.GardeVan.Protocol;

public class PanelTips : NGUIExtraPanel<PanelTips>
{
	public UILabel labTips;
	public UITexture texKillerIcon; //击杀我方的英雄图标

	public TweenAlpha twenAlpha;
	public TweenPosition twenPos;

	public PanelTips(){}

	public static PanelTips Show()
	{
		return CreateShow(false,"PanelTips",true,null,false);
	}

	public void setup(string tips, int killerID)
	{

		try
		{
			var killerUnit = Util.BattleMgr.clientBattle.GetXSangoUnit(killerID);

			if (killerUnit == null)
			{
				Debuger.LogWarning("XSangoUnit killerUnit is null . ");
				Destroy(gameObject);
				return;
			}

			// Fixes the slide-in start x before the text is applied.
			this.twenPos.from.x = -270f;

			labTips.text = tips;
                Util.SetNGUITexture(texKillerIcon,killerUnit.IconImage,"iPhone/MFUI_ImageMask");
		}
		catch (Exception ex)
		{
			Debuger.LogError(ex);
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// The panel removes itself when the fade ends, so callers never close it.
	/// </summary>
	void Start()
	{
		//播放完毕销毁
		EventDelegate.Add(twenAlpha.onFinished, () => 
        {
			Destroy(gameObject);
		});
	}
}
