/*
 * Fills one entry of an equipment-suite list. CreateItem builds a fresh node from a GUI layout
 * file, and ParseData then binds an EquipSuiteItem to that node. It sets the name label and its
 * quality colour, the icon, the quality frame and, for equipped entries, a highlight image.
 */
using UnityEngine;
using CommonUI.UI;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.Gemo;

public class EquipTaozhuangItemListAdapter:MFUICollectionAdapter<EquipSuiteItem>
{
	public EquipTaozhuangItemListAdapter()
	{
	}
	
	public override DisplayNode CreateItem()
	{
		return XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_taozhuang_zhuangbei001.gui.xml") as UERoot;
	}
	
	public override void ParseData(DisplayNode item, EquipSuiteItem data, int dataIndex)
	{
		var ui = item as UERoot;
		var label = ui.GetUI("lbl_zhuangbeiming01") as UELabel;
		// A null config name shows as an empty label.
		label.Text = data.equipConfig.Name != null? data.equipConfig.Name:string.Empty;
		
		// qColorId is cast to the protocol's QualityColor enum, so one id picks both this text
		// colour and the frame image below.
		label.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA((com.GardeVan.Protocol.QualityColor)data.equipConfig.qColorId));
		var icon = ui.GetUI("img_zhuangbei01") as UEImageBox;
		icon.Layout.SetImage(LoaderUtils.LoadImage("/icons/spicon/", data.equipConfig.Icon), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8);
		var kuang = ui.GetUI("img_kuang") as UEImageBox;
		var imgName = GameConfigManager.Instance.qualityMapConfig.GetImageByQuality((com.GardeVan.Protocol.QualityColor)data.equipConfig.qColorId);
		kuang.Layout.SetImage(GameConfigManager.Instance.qualityMapConfig.GetImageByQuality((com.GardeVan.Protocol.QualityColor)data.equipConfig.qColorId), 
		                      UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8);
		// This branch only ever turns the highlight on; nothing in ParseData hides it.
		if(data.equiped)
		{
			var texiao = ui.GetUI("img_kuangtexiao") as UEImageBox;
			
			texiao.Visible = true;
		}
	}
}
