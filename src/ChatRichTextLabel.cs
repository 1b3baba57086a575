/*
 * Lays out chat text made of separately styled pieces and reports what a tap landed on. InitData
 * joins the pieces in list order into one attributed string and hands it to the rich text layer
 * owned by the base field; an empty list sets an empty string. TouchClick keeps the last touch in
 * both local and global coordinates. GetClickInfo and GetTouchPoint read those stored values
 * later, so their results only mean something after a click.
 */
using UnityEngine;
using CommonUI;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.Action;
using CommonUI.Display.Text;
using System.Collections.Generic;
using System;

public class RichTextLabelData
{
	/// <summary>
	/// Every new piece defaults to font size 20.
	/// </summary>
	public RichTextLabelData()
	{
		attribute = new TextAttribute(0, 0.0f,null,CommonUI.Display.FontStyle.Normal	,default(RichTextAnchor),-1,(uint)0);
		attribute.fontSize = (float)20.0;
	}
	public TextAttribute attribute;
	public String text = System.String.Empty;
	
	public RichTextLabelData(RichTextLabelData data)
	{
		text = data.text;
		// Builds a new TextAttribute from the source's instead of sharing the reference, so later
		// changes to one piece's attribute do not reach the other.
		attribute = new TextAttribute(data.attribute);
	}

}

/// <summary>
/// 显示多种格式文本
/// </summary>
public class ChatRichTextLabel : CommonUI.UI.ChatRichTextField{
    private const int BORDERTIMES = 8;
    private const uint BORDERCORLOR = 0x000000ff;
    private const int DEFAULTTEXTWIDTH = 584;
	
	public ChatRichTextLabel () {
		RichTextLayer.SetBorder(BORDERTIMES,BORDERCORLOR);
		RichTextLayer.SetWidth(DEFAULTTEXTWIDTH);
		Enable = true;
		EnableChildren = false;
	}
	
	public void SetWidth(int width){
		RichTextLayer.SetWidth(width);
	}
	
	public void InitData(List<RichTextLabelData> paramRichTextLabelList)
	{
		CommonUI.Display.Text.AttributedString attst = new CommonUI.Display.Text.AttributedString();
		CommonUI.Display.Text.AttributedString tempAttStr = null;
		foreach(RichTextLabelData data in paramRichTextLabelList)
		{
			tempAttStr = new CommonUI.Display.Text.AttributedString(data.text,data.attribute);
			attst.Append(tempAttStr);
		}
		RichTextLayer.SetString(attst);
	}
	
	private float cx;
	private float cy;
	private float cgx;
	private float cgy;
	
	public override void TouchClick(CommonUI.Events.MFTouch touch)
	{
		Point2D cur = GlobalToLocal(new Point2D(touch.GlobalX,touch.GlobalY));
		
		cgx = touch.GlobalX;
		cgy = touch.GlobalY;
		
		cx = cur.x;
		
		cy = cur.y;
		
		
		base.TouchClick(touch);
	}
	
	public RichTextClickInfo GetClickInfo()
	{
		RichTextClickInfo info = new RichTextClickInfo();
		// Uses the local point stored by the last TouchClick; before any click the stored point is
		// (0, 0).
		RichTextLayer.Click(cx,cy,out info);
		return info;
	}
	
	public Point2D GetTouchPoint()
	{
		return new Point2D(cgx,cgy);
	}
	
	public override Rectangle2D Bounds
	{
		get{ return base.Bounds;}
		set{ base.Bounds = value;}
	}
}
