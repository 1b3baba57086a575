/*
 * Builds the detail panel for one equipment item. The panel shows a quality-coloured title line
 * and the item's source text. It also lists heroes whose relationship chains include this item at
 * its quality, grouped into four country sections stacked in a scroll pane.
 * EquipXiangqingZhuanshuWujiang draws one section as a two-column list of names and marks the hero
 * wearing the item. Show slides the panel in from the left, and Close slides it out before
 * removing it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CommonUI.UI;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.Gemo;
using CommonUI.Action;

public class EquipXiangqing : DisplayNode
{
	UERoot root;
	
	UECanvas cav_zhuangbeishuxing;
	
	UETextButton btn_guanbi;
	
	UETextButton btn_chongzhu;
	
	EquipsItemData equipData;
	
	MFUIHScrollList<object[]> shuguoList;
	MFUIHScrollList<object[]> weiguoList;
	MFUIHScrollList<object[]> wuguoList;
	MFUIHScrollList<object[]> qunyingList;
	
	/// <summary>
	/// Filled by splitting a localized comma list; the first four entries name the four sections,
	/// in order.
	/// </summary>
	String[] country=null;
	
	public EquipXiangqing(EquipsItemData _equipData, HeroData _heroData)
		:base(string.Empty)
	{	
		this.equipData = _equipData;
		root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_zhuangbeixiangqing.gui.xml") as UERoot;
		this.AddChild(root);
		// The node's bounds are copied from the loaded layout so a parent can place it.
		this.Bounds = new Rectangle2D(root.Bounds.width, root.Bounds.height);
		
		UETextBoxHtml tbh_yuanfenwujiang = root.GetUI("tbh_yuanfenwujiang") as UETextBoxHtml;
		tbh_yuanfenwujiang.RichTextLayer.SetAnchor(CommonUI.Display.Text.RichTextAnchor.taLEFT);
		// The item name sits inside a font tag coloured by the item's quality, between the
		// localized state_464 and state_465 texts.
		tbh_yuanfenwujiang.RichTextLayer.SetString(UIUtils.FormatHtmlText("<font color='ffeeeb9e' size='24'><font color='" + QualityMapConfigManager.Instance.GetQualityColorARGBHex((com.GardeVan.Protocol.QualityColor)equipData.equipsConfig.qualityColor) + LangManager.GetMsg(LangMsgType.state, "state_464") + equipData.equipsConfig.Name + LangManager.GetMsg(LangMsgType.state, "state_465")));		
		UETextBoxHtml tbh_laiyuan = root.GetUI("tbh_laiyuan") as UETextBoxHtml;
		tbh_laiyuan.X += 10;
		tbh_laiyuan.RichTextLayer.SetString(UIUtils.FormatHtmlText(equipData.equipsConfig.Produce));
		IniXiangqingList();
	}
	
	
	/// <summary>
	/// For every hero with a country, each comma-separated relationship id is followed through at
	/// most four links: the entry and then up to three Next links. The hero qualifies when any
	/// link's Class contains this item's ID and its Color equals the item's qColorId. Qualifying
	/// heroes become rows of {name, belong type, colour}, grouped by country.
	/// </summary>
	private void IniXiangqingList()
	{
		List<object[]> shuList = new List<object[]>();
		List<object[]> weiList = new List<object[]>();
		List<object[]> wuList = new List<object[]>();
		List<object[]> qunList = new List<object[]>();
		
		object[] itemdata = null;
		
		HeroData mHeroDate = null;
		
		List<YuanfenBuffConfig> yuanfens = GameConfigManager.Instance.yuanfenConfig.GetAllYuanfen();
		if(yuanfens != null) 
		{
			List<HeroConfig> totalHeroes = GameConfigManager.Instance.heroConfig.QueryHeros();
			country = LangManager.GetMsg(LangMsgType.EQUIP, "equip_country").Split(',');
			
			foreach (HeroConfig hero in totalHeroes)
			{
				if(hero == null || hero.Country == null) 
					continue;
				bool hasThisMaterial = false;
				
				if(hero.Relationship != null && hero.Relationship.Length > 0)
				{
					string[] ids = System.Text.RegularExpressions.Regex.Split(hero.Relationship, ",");
					
					foreach (string item in ids)
					{
						YuanfenBuffConfig oldyuan1 = null;
						// A missing id leaves the link null and stops that chain; Int32.Parse
						// throws on a non-numeric id.
						GameConfigManager.Instance.yuanfenConfig.map_yuanfen.TryGetValue(Int32.Parse(item), out oldyuan1);
						if(oldyuan1 != null && oldyuan1.Class != null)
						{
							if(oldyuan1.Class.IndexOf(equipData.equipsConfig.ID) != -1 && 
							   oldyuan1.Color == equipData.equipsConfig.qColorId)
							{
								hasThisMaterial = true;
								// The break leaves only the id loop; the hero is then handled
								// below.
								break;
							}
							
							YuanfenBuffConfig oldyuan2 = null;
							GameConfigManager.Instance.yuanfenConfig.map_yuanfen.TryGetValue(oldyuan1.Next, out oldyuan2);
							if(oldyuan2 != null && oldyuan2.Class != null)
							{
								if(oldyuan2.Class.IndexOf(equipData.equipsConfig.ID) != -1 &&
								   oldyuan2.Color == equipData.equipsConfig.qColorId)
								{
									hasThisMaterial = true;
									break;
								}
								
								YuanfenBuffConfig oldyuan3 = null;
								GameConfigManager.Instance.yuanfenConfig.map_yuanfen.TryGetValue(oldyuan2.Next, out oldyuan3);
								if(oldyuan3 != null && oldyuan3.Class != null)
								{
									if(oldyuan3.Class.IndexOf(equipData.equipsConfig.ID) != -1 &&
									   oldyuan3.Color == equipData.equipsConfig.qColorId)
									{
										hasThisMaterial = true;
										break;
									}
									
									YuanfenBuffConfig oldyuan4 = null;
									GameConfigManager.Instance.yuanfenConfig.map_yuanfen.TryGetValue(oldyuan3.Next, out oldyuan4);
									if(oldyuan4 != null && oldyuan4.Class != null 
									   && oldyuan4.Class.IndexOf(equipData.equipsConfig.ID) != -1 &&
									   oldyuan4.Color == equipData.equipsConfig.qColorId)
									{
										hasThisMaterial = true;
										break;
									}
								}
							}
						}
					}
					if(hasThisMaterial)
					{
						// Rows are typed as worn by this hero, owned, or not owned. The first two
						// use the owned hero's quality colour; a hero the player lacks is shown
						// grey under its config name.
						mHeroDate = GameDataManager.Instance.roleData.GetHeroByTemplateId(hero.ID);
						if(equipData.heroID == hero.ID)
						{
							itemdata = new object[]{mHeroDate.heroView.name ,EquipBelongType.equiped_hero,GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mHeroDate.Color)};
						}
						else if(mHeroDate != null)
						{
							itemdata = new object[]{mHeroDate.heroView.name ,EquipBelongType.has_hero,GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mHeroDate.Color)};
						}
						else
						{
							itemdata = new object[]{hero.Name,EquipBelongType.none_hero,UIUtils.ParseColorRGBAFromHtml("#606060")};
						}
						// A hero whose country matches none of the four names is not listed.
						if(hero.Country.Equals(country[0]))
						{
							shuList.Add(itemdata);
						}
						else if(hero.Country.Equals(country[1]))
						{
							weiList.Add(itemdata);
						}
						else if(hero.Country.Equals(country[2]))
						{
							wuList.Add(itemdata);
						}
						else if(hero.Country.Equals(country[3]))
						{
							qunList.Add(itemdata);
						}
					}
				}
			}
		}
		// An empty section gets one grey placeholder row with the equip_belong text, so every
		// section shows at least one line.
		if(shuList.Count == 0) shuList.Add(new object[]{LangManager.GetMsg(LangMsgType.EQUIP, "equip_belong") ,EquipBelongType.none_hero,UIUtils.ParseColorRGBAFromHtml("#606060")});
		if(weiList.Count == 0) weiList.Add(new object[]{LangManager.GetMsg(LangMsgType.EQUIP, "equip_belong") ,EquipBelongType.none_hero,UIUtils.ParseColorRGBAFromHtml("#606060")});	
		if(wuList.Count == 0) wuList.Add(new object[]{LangManager.GetMsg(LangMsgType.EQUIP, "equip_belong") ,EquipBelongType.none_hero,UIUtils.ParseColorRGBAFromHtml("#606060")});
		if(qunList.Count == 0) qunList.Add(new object[]{LangManager.GetMsg(LangMsgType.EQUIP, "equip_belong") ,EquipBelongType.none_hero,UIUtils.ParseColorRGBAFromHtml("#606060")});		
		// Each pair of names takes one 34-pixel row, rounded up: 3 names give 34*2 = 68 and 1
		// gives 34.
		int[] heights = new int[]{34*((shuList.Count+1)/2), 34*((weiList.Count+1)/2), 34*((wuList.Count+1)/2), 34*((qunList.Count+1)/2)} ;
		// Sections are stacked at running Y offsets. Example: heights 34, 68, 34, 34 place them at
		// 0, 34, 102 and 136, and the last Initialize call sizes the pane to 170.
		UEScrollPan tieniu = root.GetUI("scl_zhuanshu") as UEScrollPan;
		EquipXiangqingZhuanshuWujiang shu = new EquipXiangqingZhuanshuWujiang(country[0], shuList);
		shu.X += 10;
		tieniu.AddChild(shu);
		tieniu.Initialize(tieniu.Width, heights[0], 1, 1);
		
		EquipXiangqingZhuanshuWujiang wei = new EquipXiangqingZhuanshuWujiang(country[1], weiList);
		wei.X += 10;
		wei.Y = heights[0];
		tieniu.AddChild(wei);
		tieniu.Initialize(tieniu.Width, heights[1], 2, 1);
		
		EquipXiangqingZhuanshuWujiang wu = new EquipXiangqingZhuanshuWujiang(country[2], wuList);
		wu.X += 10;
		wu.Y = heights[0] + heights[1];
		tieniu.AddChild(wu);
		tieniu.Initialize(tieniu.Width, heights[2], 3, 1);
		
		EquipXiangqingZhuanshuWujiang qun = new EquipXiangqingZhuanshuWujiang(country[3], qunList);
		qun.X += 10;
		qun.Y = heights[0] + heights[1] + heights[2];
		tieniu.AddChild(qun);
		tieniu.Initialize(tieniu.Width, heights[0] + heights[1] + heights[2] + heights[3] , 1, 1);
	}
	
	/// <summary>
	/// A smooth show moves the root to minus its width and animates it back to its former position
	/// over half a second. With smooth false nothing moves.
	/// </summary>
	public void Show(bool smooth = true)
	{
		if(smooth)
		{
			MoveAction m = new MoveAction();
			m.TargetX = root.X;
			m.TargetY = root.Y;
			m.TransitionsType = 2;
			m.Duration = 0.5f;
			root.X = -root.Width;
			root.AddAction(m);
		}
	}
	
	/// <summary>
	/// A smooth close slides the root left by its own width and removes the panel when the move
	/// finishes. Otherwise the panel is removed at once.
	/// </summary>
	public void Close(bool smooth = true)
	{
		if(smooth)
		{
			MoveAction m = new MoveAction();
			m.TargetX = -root.Width;
			m.TargetY = root.Y;
			m.TransitionsType = 1;
			m.Duration = 0.5f;
			root.AddAction(m);
			m.ActionFinishCallBack += (sender)=>
			{
				this.RemoveFromParent(true);
			};
		}
		else
		{
			this.RemoveFromParent(true);
		}
	}
}
/// <summary>
/// One country section: a country label above a canvas of hero names.
/// </summary>
public class EquipXiangqingZhuanshuWujiang: DisplayNode
{
	const string IMG_EQUIPED = "ui_common_yizhuangbei";
	
	public EquipXiangqingZhuanshuWujiang(String country, List<object[]> list)
		:base(string.Empty)
	{
		UERoot myUi = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_zhuangbeixiangqing_zhuanshu.gui.xml") as UERoot;
		
		this.AddChild(myUi);
		
		this.Bounds = new Rectangle2D(myUi.Bounds.width, myUi.Bounds.height);
		
		UELabel lbl_guojia = myUi.GetUI("lbl_guojia") as UELabel;
		
		lbl_guojia.Text = country;
		
		UECanvas cav_wujiang = myUi.GetUI("cav_wujiang") as UECanvas;
		
		// Integer division: 3 names give 1*34 = 34 and 4 give 68.
		cav_wujiang.Bounds.height = list.Count /2 *34;
		
		object[] data = null;
		
		UELabel mUILabel = null;
		
		UEImageBox mUIImg = null;
		
		CommonUI.Display.Image mHasEquipImg = null;
		
		for (int i = 0; i < list.Count; i++)
		{
			data = list[i];
			mUILabel = new UELabel();
			mUILabel.SetFontSize(24);
			mUILabel.SetBorderTimes(0);
			mUILabel.Text = Convert.ToString(data[0]);				
			// Even indices go in the left column and odd ones at X 172, in row i/2; i = 3 lands at
			// X 172, Y 34.
			if(i % 2 == 0) 
			{
				mUILabel.X = 0;
			}
			else 
			{
				mUILabel.X = 172;
			}
			mUILabel.Y = 34* (i / 2);
			// The equipped marker sits 7 pixels below the row top, just after the label text as
			// measured at size 22.
			if((int)data[1] == (int)EquipBelongType.equiped_hero)
			{
				mUIImg = new UEImageBox();
				mHasEquipImg = LoaderUtils.LoadImage("/common/", IMG_EQUIPED);
				mUIImg.SetImage(mHasEquipImg);
				mUIImg.Y = (7 + 34* (i / 2));
				mUIImg.setSize(mHasEquipImg.Width, mHasEquipImg.Height);
				mUIImg.X = mUILabel.X + MFUIExt.StringWidth(mUILabel.Text, 22)[0];
			}
			mUILabel.SetTextColor((uint)data[2]);
			cav_wujiang.AddChild(mUILabel);
			// The marker is added only on the row of the equipped hero.
			if((int)data[1] == (int)EquipBelongType.equiped_hero)
				cav_wujiang.AddChild(mUIImg);
		}	
	}
}
