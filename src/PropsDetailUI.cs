/*
 * Builds a panel from a layout file and, in Show, fills one canvas with a row per comma-separated
 * entry of the item's Produce string, stacking the rows by their heights. The row layout XML is
 * loaded once in the constructor and instantiated again for each row. With smooth set, Show slides
 * the panel in from one width to the left back to its current spot over half a second. Close(true)
 * slides it back out and, once that move finishes, removes the node from its parent.
 */
using System;
using UnityEngine;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Tool;
using System.Xml;
using CommonUI.Action;
using CommonUI.Gemo;
using CommonLang.IO;

class PropsDetailUI : DisplayNode
{
	private UERoot root;
	private UECanvas cav_laiyuan;
	private XmlNode xmlUIRow;
	
	public PropsDetailUI() : base(string.Empty)
	{
		root = XSanguoUIEditor.Instance.CreateFromFile(
			@"/ui_edit/xml/xSanguo/beibao/ui_beibao_wupinxiangqing.gui.xml") as UERoot;
		AddChild(root);
		root.X = 0f;
		root.Y = 0f;
		this.Bounds = new Rectangle2D(root.Bounds.width, root.Bounds.height);

		cav_laiyuan = root.GetUI("cav_laiyuan") as UECanvas;

		byte[] bs = Resource.LoadData("/ui_edit/xml/xSanguo/beibao/ui_beibao_wupinxiangqing_laiyuan001.gui.xml");
		XmlDocument xml = XMLTool.Instance.GetXml(bs);  
		xmlUIRow= xml.DocumentElement;
	}

	public void Show(PropsItemData props, bool smooth = true)
	{
		string[] SubProduceIDs= props.propsConfig.Produce.Split(',');

		int y=0;

		// Old rows are removed first, so calling Show again replaces the list instead of appending
		// to it.
		cav_laiyuan.RemoveAllChildren(true);

		foreach (string subID in SubProduceIDs)
		{
			UERoot uiO = XSanguoUIEditor.Instance.CreateFromXml(xmlUIRow) as UERoot;
			UELabel lbl_laiyuan = uiO.GetUI("lbl_laiyuan") as UELabel;
			lbl_laiyuan.Text = subID;
			cav_laiyuan.AddChild(uiO);
			uiO.Y = y;
			// Each row is placed at the sum of the heights above it, so rows of height 30 land at
			// y = 0, 30 and 60.
			y += (int)uiO.Height;

		}


		if(smooth)
		{
			MoveAction ma1 = new MoveAction();
			// The target is read before root.X is moved off-screen, so the panel slides back to
			// where it was laid out.
			ma1.TargetX = root.X ;
			ma1.TargetY = root.Y ;
			ma1.TransitionsType = 2;
			
			ma1.Duration = 0.5f;
			root.X = -root.Width	;
			root.AddAction(ma1);
		}
	}
	
	public void Close(bool smooth =false)
	{
		if(smooth)
		{
			MoveAction ma1 = new MoveAction();
			ma1.TargetX 		= -root.Width ;
			ma1.TargetY 		= root.Y ;
			ma1.TransitionsType = 1;
			ma1.Duration 		= 0.5f;
			root.AddAction(ma1);
			
			ma1.ActionFinishCallBack += (CommonUI.Action.IActionCompment sender) =>
			{
				RemoveFromParent(true);
			}; 
		}

	}

}
