/*
 * Builds and drives a panel for rebuilding one equipment item. The constructor loads the layout,
 * wires the close and rebuild buttons, subscribes to the item-changed event and calls initData,
 * which draws the stars, main property values, growth gauges and material counts. A rebuild click
 * checks material and growth limits, then reqRebuild keeps a copy of the current view in oldEquip,
 * sends EquipSession.rebuild and, in the callback, stores the new view and re-runs initData so
 * each property shows an arrow against the old value. Dispose removes the event subscription that
 * the constructor added.
 */
using System;
using UnityEngine;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Display;
using CommonUI.Action;
using com.GardeVan.Protocol;

public class EquipChongzhu01 : DisplayNode
{
	private UERoot root;
	private UECanvas cav_zhuangbeishuxing;
	private UETextButton btn_guanbi;
	private UETextButton btn_chongzhu;
	/// <summary>
	/// Called before Close when the close button is pressed.
	/// </summary>
	private TouchClickEventHandler btnStatushandler=null;
	/// <summary>
	/// Called after each successful rebuild, before the panel redraws; null is allowed.
	/// </summary>
	private TouchClickEventHandler equipXinxiHandler=null;
	private EquipsItemData equipData;//当前装备信息
	/// <summary>
	/// Stays null until the first rebuild request, so the first draw shows no comparison arrows.
	/// </summary>
	private EquipView oldEquip;//保存旧的equip，用来进行动态的属性比较
	
	private Image IMG_UP;
	private Image IMG_DOWN;
	private Image IMG_FLAT;

	private UECanvas cav_xing;
	private Image star_Img_weishengxing;
	private Image star_Img_shengxing;

	private UELabel lbl_zhushuxing01;
	private UELabel lbl_zhushuxing02;
	private UELabel lbl_zhi0101;
	private UELabel lbl_zhi0102;
	private UELabel lbl_zhi0201;
	private UELabel lbl_zhi0202;

	private UEImageBox img_jiantou01;
	private UEImageBox img_jiantou02;

	private UELabel lbl_yongyou02;
	private UELabel lbl_xuyao02;

	private UECanvas cav_jinglianshi;
	private PropsItemData itemData;//重铸材料数据
	/// <summary>
	/// Looked up by the item's quality color id; gives the material item id and the amount each
	/// rebuild needs.
	/// </summary>
	private EquipsChongzhuConfig chongzhuConfig;//根据装备品质获得的重铸材料配置
	public static  string  REBUILD_MATERIAL = "ref";  //重铸材料:万能石
	public EquipChongzhu01(TouchClickEventHandler _handler,TouchClickEventHandler _equipXinxiHandler, EquipsItemData _equipData):base(string.Empty)
	{
		btnStatushandler = _handler;
		equipData=_equipData;
		equipXinxiHandler=_equipXinxiHandler;

		root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/zhuangbei/ui_zhuangbei_zhuangbeichongzhu.gui.xml") as UERoot;
		cav_zhuangbeishuxing = root.GetUI("cav_zhuangbeishuxing") as UECanvas;
		
		btn_guanbi = cav_zhuangbeishuxing.GetUI("btn_guanbi") as UETextButton;
		btn_chongzhu = cav_zhuangbeishuxing.GetUI("btn_chongzhu") as UETextButton;
		btn_chongzhu.OnTouchClick=OnClick_Chongzhu;

		//关闭
		btn_guanbi.OnTouchClick = delegate(DisplayNode s)
		{
			btnStatushandler(s);//用来禁用子级界面的dispose
			Close();
		};
		
		AddChild(root);
		// Sizes the node to the loaded layout so the slide-in and slide-out move it by the panel's
		// full width.
		Bounds =new CommonUI.Gemo.Rectangle2D(root.Bounds.width, root.Bounds.height);



		cav_xing=root.GetUI("cav_xing") as UECanvas; //星级的UECanvas
		star_Img_weishengxing = LoaderUtils.LoadImage("/common/", "ui_common_weishengxing"); //未升级的动态星星
		star_Img_shengxing = LoaderUtils.LoadImage("/common/", "ui_common_shengxing"); //已升级动态星星

		lbl_zhushuxing01=root.GetUI("lbl_zhushuxing01") as UELabel;
		lbl_zhushuxing02=root.GetUI("lbl_zhushuxing02") as UELabel;
		lbl_zhi0101=root.GetUI("lbl_zhi0101") as UELabel;
		lbl_zhi0102=root.GetUI("lbl_zhi0102") as UELabel;
		lbl_zhi0201=root.GetUI("lbl_zhi0201") as UELabel;
		lbl_zhi0202=root.GetUI("lbl_zhi0202") as UELabel;


		img_jiantou01=root.GetUI("img_jiantou01") as UEImageBox;
		img_jiantou02=root.GetUI("img_jiantou02") as UEImageBox;

		IMG_UP = LoaderUtils.LoadImage("/common/", "ui_common_sheng");
		IMG_DOWN = LoaderUtils.LoadImage("/common/", "ui_common_jiang");
		IMG_FLAT = LoaderUtils.LoadImage("/common/", "ui_common_ping");

		lbl_yongyou02=root.GetUI("lbl_yongyou02") as UELabel;

		// This stays subscribed until Dispose runs.
		GameDataManager.Instance.itemData.itemChanged+=ItemChanged;

		initData();
	}


	/// <summary>
	/// Redraws every value from equipData and runs again after each rebuild, so it first clears the
	/// canvases it fills and hides arrows and difference labels that the comparison block may turn
	/// back on.
	/// </summary>
	private void initData()
	{
		//画星星

		MFUIStars stars = new MFUIStars(equipData.equipView .star , 5, 1.0f, 0);
		stars.SetStarImages (star_Img_shengxing, star_Img_weishengxing);
		cav_xing.RemoveAllChildren ();
		stars.ShowAll(cav_xing);	
		
		img_jiantou01.Visible=false;
		img_jiantou02.Visible=false;
		lbl_zhi0102.Visible = false;
		lbl_zhi0202.Visible = false;

		// Only indexes 0 and 1 are drawn, so any main property past the second is ignored.
		for (int i=0;i<equipData.MainProperty().Count;i++)
		{

			if(i==0)
			{
				char[] zi01=PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[0].code).ToCharArray();
				// A two-character name is spread over the label width, so a name made of
				// characters A and B becomes "A", two full-width spaces, "B" and a colon.
				if(zi01.Length==2)
				{
					lbl_zhushuxing01.Text =zi01[0]+"　　"+zi01[1]+"：";
				}else
				{
					lbl_zhushuxing01.Text =PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[0].code)+"：";
				}
				
				lbl_zhi0101.Text=Convert.ToString(PropertyCompareUtil.Instance.GetNumIsPer(equipData.MainProperty()[0].value,equipData.MainProperty()[0].code));
				
				if (oldEquip != null)
				{
					img_jiantou01.Visible = true;
					lbl_zhi0102.Visible = true;
					// Difference is new minus old: 120 new and 100 old gives 20, an up arrow and
					// the label "20". Equal values show the flat arrow and hide the label.
					float result = (equipData.MainProperty()[0].value - equipData.MainProperty(oldEquip)[0].value) ;
					
					if (result > 0)
					{
						img_jiantou01.SetImage(IMG_UP);
					}
					else if (result == 0)
					{
						img_jiantou01.SetImage(IMG_FLAT);
						lbl_zhi0102.Visible = false;
					}
					else
					{
						img_jiantou01.SetImage(IMG_DOWN);
					}
					lbl_zhi0102.Text = Convert.ToString(Math.Abs(result));
				}


				UELabel lbl_chengzhang01=root.GetUI ("lbl_chengzhang01") as UELabel;
				lbl_chengzhang01.Text=PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[i].code)+LangManager.GetMsg(LangMsgType.eUITools,"equip_grow")+"：";
				UELabel lbl_chengzhangzhi0101=root.GetUI("lbl_chengzhangzhi0101")as UELabel;
				lbl_chengzhangzhi0101.Text=GameConfigManager.Instance.equipConfig.GetProp1GrowupByStar(equipData.equipsConfig,equipData.equipView.star)[0].ToString();
				UELabel lbl_chengzhangzhi0102=root.GetUI("lbl_chengzhangzhi0102")as UELabel;
				lbl_chengzhangzhi0102.Text=GameConfigManager.Instance.equipConfig.GetProp1GrowupByStar(equipData.equipsConfig,equipData.equipView.star)[1].ToString();
				UEGauge gag_chengzhang01=root.GetUI("gag_chengzhang01")  as UEGauge;
				
				gag_chengzhang01.ShowPercent =true;
				gag_chengzhang01.ShowText=true;
				// Where the growth value sits within this star's range: with a range of 10 to 20
				// and a growth of 15 the result is 0.5; 25 gives 1.5 and is clamped to 1, 5 gives
				// -0.5 and is clamped to 0.
				float chengzhangjinduo0101=(equipData.MainProperty()[i].grow-GameConfigManager.Instance.equipConfig.GetProp1GrowupByStar(equipData.equipsConfig,equipData.equipView.star)[0])/(GameConfigManager.Instance.equipConfig.GetProp1GrowupByStar(equipData.equipsConfig,equipData.equipView.star)[1]-GameConfigManager.Instance.equipConfig.GetProp1GrowupByStar(equipData.equipsConfig,equipData.equipView.star)[0]);
				if(chengzhangjinduo0101>1)
				{
					chengzhangjinduo0101=1;
				}else if(chengzhangjinduo0101<0)
				{
					chengzhangjinduo0101=0;
					
				}
				
				gag_chengzhang01.Percent =chengzhangjinduo0101;
				gag_chengzhang01.Text=Convert.ToString(equipData.MainProperty()[i].grow);
				// Adds the extra 0.1 after the clamp, so 0.5 is shown as 0.6.
				showTollBar(gag_chengzhang01);
			}else if(i==1)
			{
				
				char[] zi02=PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[1].code).ToCharArray();
				if(zi02.Length==2)
				{
					lbl_zhushuxing02.Text =zi02[0]+"　　"+zi02[1]+"：";
				}else
				{
					lbl_zhushuxing02.Text =PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[1].code)+"：";
				}
				
				lbl_zhi0201.Text=Convert.ToString(PropertyCompareUtil.Instance.GetNumIsPer(equipData.MainProperty()[1].value,equipData.MainProperty()[1].code));
				
				if (oldEquip != null)
				{
					img_jiantou02.Visible = true;
					lbl_zhi0202.Visible = true;
					float result = (equipData.MainProperty()[1].value - equipData.MainProperty(oldEquip)[1].value);
					
					if (result > 0)
					{
						img_jiantou02.SetImage(IMG_UP);
					}
					else if (result == 0)
					{
						img_jiantou02.SetImage(IMG_FLAT);
						lbl_zhi0202.Visible = false;
					}
					else
					{
						img_jiantou02.SetImage(IMG_DOWN);
					}
					lbl_zhi0202.Text = Convert.ToString(Math.Abs(result));
				}


				UELabel lbl_chengzhang02=root.GetUI ("lbl_chengzhang02") as UELabel;
				lbl_chengzhang02.Text=PropertyCompareUtil.Instance.GetShowText(equipData.MainProperty()[i].code)+LangManager.GetMsg(LangMsgType.eUITools,"equip_grow")+"：";
				UELabel lbl_lbl_chengzhangzhi0201=root.GetUI("lbl_chengzhangzhi0201")as UELabel;
				lbl_lbl_chengzhangzhi0201.Text=GameConfigManager.Instance.equipConfig.GetProp2GrowupByStar(equipData.equipsConfig,equipData.equipView.star)[0].ToString();
				UELabel lbl_chengzhangzhi0202=root.GetUI("lbl_chengzhangzhi0202")as UELabel;
				lbl_chengzhangzhi0202.Text=GameConfigManager.Instance.equipConfig.GetProp2GrowupByStar(equipData.equipsConfig,equipData.equipView.star)[1].ToString();
				UEGauge gag_chengzhang02=root.GetUI("gag_chengzhang02")  as UEGauge;
				
				gag_chengzhang02.ShowPercent =true;
				gag_chengzhang02.ShowText=true;
				float chengzhangjinduo0201=(equipData.MainProperty()[i].grow-GameConfigManager.Instance.equipConfig.GetProp2GrowupByStar(equipData.equipsConfig,equipData.equipView.star)[0])/(GameConfigManager.Instance.equipConfig.GetProp2GrowupByStar(equipData.equipsConfig,equipData.equipView.star)[1]-GameConfigManager.Instance.equipConfig.GetProp2GrowupByStar(equipData.equipsConfig,equipData.equipView.star)[0]);
				if(chengzhangjinduo0201>1)
				{
					chengzhangjinduo0201=1;
				}else if(chengzhangjinduo0201<0)
				{
					chengzhangjinduo0201=0;
					
				}
				
				gag_chengzhang02.Percent = chengzhangjinduo0201;
				gag_chengzhang02.Text=Convert.ToString(equipData.MainProperty()[i].grow);
				showTollBar(gag_chengzhang02);
				
			}
		}
		// At level 1 both arrows are hidden even after a rebuild, but the difference labels keep
		// their state.
		if (equipData.equipView.level == 1)
		{
			img_jiantou01.Visible = false;
			img_jiantou02.Visible = false;
		}

		// With one main property, the growth row moves up into the second property row's place and
		// the second property and growth rows are hidden.
		if(equipData.MainProperty ().Count==1)
		{
			root.GetUI ("cav_chengzhang01").Y=root.GetUI ("cav_zhushuxing02").Y;
			root.GetUI ("cav_zhushuxing02").Visible=false;
			root.GetUI ("cav_chengzhang02").Visible=false;
		}


		cav_jinglianshi=root.GetUI("cav_jinglianshi") as UECanvas;//材料图标的cav
		MFUIIcon88 MFIcon = new MFUIIcon88 ();//创建一个ICON88
		PropsConfig rebuildProp=GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId (REBUILD_MATERIAL);
		MFIcon.SetQuality (rebuildProp.qualityColor);
		MFIcon.SetDisplayImage (LoaderUtils.LoadImage ("/icons/spicon/", rebuildProp.Icon));//展示ICON的图片
		cav_jinglianshi.RemoveAllChildren ();
		cav_jinglianshi.AddChild(MFIcon);

		//获取的需要的数量
		chongzhuConfig=GameConfigManager.Instance.equipConfig.chongzhuMap[equipData.equipsConfig.qColorId];
		lbl_xuyao02 = root.GetUI("lbl_xuyao02") as UELabel;
		lbl_xuyao02.Text=StringUtils.FormatMoney(chongzhuConfig.Num);
		

		// Null means the player holds none of the material, which is shown as 0 and counts as not
		// enough.
		itemData=GameDataManager.Instance.itemData.GetItemByTemplateId(chongzhuConfig.ItemID);
		
		if(itemData!=null)
		{
			lbl_yongyou02.Text=StringUtils.FormatMoney(itemData.itemView.num);
		}else
		{
			
			lbl_yongyou02.Text=Convert.ToString(0);
		}
		
		// The required label gets the warning color when the owned amount is short. Otherwise a
		// pending guide step is passed to Lua with the panel root.
		if(itemData==null||itemData.itemView.num<chongzhuConfig.Num)
		{
			
			lbl_xuyao02.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#fe0000"));
		}else
		{
			//装备重铸引导第二步----点击重铸按钮
			if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_JIA_BTN"))
			{
				LuaSupport.CallLuaModuleMethod("GuideUtil", "equip_rebuild_rebuild", new System.Object[]{root, root, "GUIDE_INDEX_EQUIP_JIA_BTN"});
			}
		}
		
	}
	/// <summary>
	/// Runs for every item change; changes to other templates return early. A null item passes the
	/// filter and is treated as none owned.
	/// </summary>
	private void ItemChanged(PropsItemData itemData)
	{
		if(itemData!=null&&itemData.itemView.templateId!="ref")
		{
			return;
		}
		this.itemData=itemData;
		// A count of 0 or below is shown as plain 0 instead of going through FormatMoney.
		if(itemData!=null&&itemData.itemView.num>0)
		{
			lbl_yongyou02.Text=StringUtils.FormatMoney(itemData.itemView.num);
		}else
		{
			lbl_yongyou02.Text=Convert.ToString(0);
		}
		
		// Only sets the warning color; it does not change it back when the amount becomes enough.
		if(itemData==null||itemData.itemView.num<chongzhuConfig.Num)
		{
			
			lbl_xuyao02.SetTextColor(UIUtils.ParseColorRGBAFromHtml("#fe0000"));
		}
		
	}

	/// <summary>
	/// Checks run before any request: first enough material, then whether growth is already at the
	/// top of its range.
	/// </summary>
	private void OnClick_Chongzhu(DisplayNode s)

	{
		//拥有的不足以支付消耗的
		if(itemData==null||itemData.itemView.num<chongzhuConfig.Num)
		{
			Tip.Toast(LangManager.GetMsg(LangMsgType.eUITools,"equip_rebuild_tip_item_miss"));
			return;
		}
		//所有属性值已达到满值
		if((equipData.MainProperty().Count==1&&equipData.MainProperty()[0].grow>=GameConfigManager.Instance.equipConfig.GetProp1GrowupByStar(equipData.equipsConfig, equipData.equipView.star)[1])||
		   (equipData.MainProperty().Count==2&&equipData.MainProperty()[0].grow>=GameConfigManager.Instance.equipConfig.GetProp1GrowupByStar(equipData.equipsConfig, equipData.equipView.star)[1]
		 &&equipData.MainProperty()[1].grow>=GameConfigManager.Instance.equipConfig.GetProp2GrowupByStar(equipData.equipsConfig, equipData.equipView.star)[1]))
		{
			Tip.Toast(LangManager.GetMsg(LangMsgType.eUITools,"equip_rebuild_tip_props_full"));
			return;
		}

		reqRebuild(s);
	}

	//请求重铸
	private void reqRebuild(DisplayNode s)
	{//装备刷新引导------第二步
		// The guide step is completed before the request goes out, whatever the result of the
		// request.
		if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_JIA_BTN"))
		{
			LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new System.Object[]{ GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_EQUIP_JIA_BTN") });
		}
					// Taken before the request so that the initData call in the callback compares
					// the new values against this copy.
					oldEquip = equipData.equipViewCopy;
					EquipSession.rebuild(equipData.equipView.id, delegate(ItemView equipView)
						        {
					Debug.Log("rebuild_success.....................");
					// The order matters: the new view must be stored before the handler is
					// notified and before initData reads it.
					equipData.equipView = new EquipView(equipView);
					if (equipXinxiHandler != null)
					{
						equipXinxiHandler(s);
					}
						                     
					initData();
						                     
					MusicMgr.Instance.PlayUIEffectMusic("ui_chongzhu");
					// The button stays disabled while the effect plays, so further clicks do
					// nothing until the animation callback enables it again.
					btn_chongzhu.Enable = false;
					UEImageBox img_chongzhutx = root.GetUI("img_chongzhutx") as UEImageBox;
					img_chongzhutx.ScaleX = 1.6f;
					img_chongzhutx.ScaleY = 1.6f;
					img_chongzhutx.Visible = true;
					img_chongzhutx.PlayAnimate(0, 1, delegate(UIImageBox img)
					    {
						btn_chongzhu.Enable = true;
						img_chongzhutx.Visible = false;
					});
					});
	}
	


	/// <summary>
	/// Raises a gauge's percent by 0.1, capped at 1: 0.95 becomes 1.
	/// </summary>
	private void showTollBar(DisplayNode s)
	{

				UEGauge jingdu = s as UEGauge;
				float id = jingdu.Percent + 0.1f;
				if (id > 1)
						id = 1;
				jingdu.Percent = id;

	}
	/// <summary>
	/// Keeps the root's current position as the target, moves the root one width to the left, then
	/// eases it back in over 0.5 seconds. With smooth false nothing moves.
	/// </summary>
	public void Show(bool smooth = true)
	{
		if (smooth)
		{
			MoveAction moveAction = new MoveAction();

			moveAction.TargetX = root.X;
			moveAction.TargetY = root.Y;
			moveAction.TransitionsType = Transitions.EASE_OUT_BACK;
			moveAction.Duration = 0.5f;

			root.X = -root.Width;
			root.AddAction(moveAction);
		}
	}

		/// <summary>
		/// Slides the root one width to the left and removes the node once the move ends; with
		/// smooth false it is removed right away.
		/// </summary>
		public void Close(bool smooth = true)
		{
					if (smooth) {
							MoveAction moveAction = new MoveAction ();

							moveAction.TargetX = -root.Width;
							moveAction.TargetY = root.Y;
							moveAction.TransitionsType = Transitions.EASE_IN_BACK;
							moveAction.Duration = 0.5f;

							root.AddAction (moveAction);
							moveAction.ActionFinishCallBack += delegate(CommonUI.Action.IActionCompment sender) {
									RemoveFromParent (true);
							};
					} else {
							RemoveFromParent (true);
					}


		}
		public override void Dispose ()
		{
		base.Dispose();
		// Without this the item-changed event would keep calling ItemChanged on a disposed panel.
		GameDataManager.Instance.itemData.itemChanged-=ItemChanged;

		}
}	
