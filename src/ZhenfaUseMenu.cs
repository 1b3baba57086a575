
/*
 * Provides the pop-up and list pieces for choosing and showing formation buffs. ZhenfaUseMenu
 * loads a menu of three army buttons; picking one removes the menu and reports index 0 to 2
 * through OnMenuClose. MFUIFormationBuffItem is a list cell that draws one buff's quality icon,
 * name, level and a badge for the formation using it, and swaps its background on select.
 * ZhenfaListAdapter creates these cells, sorts buffs that are in a formation first, and routes
 * selection to the cells. ZhenfaListAdapter2 uses plain editor-layout cells from another layout
 * file, sorts them by quality and level ascending with Orange first, and looks up controls by name
 * on each call.
 */
using CommonUI.Events;
using CommonUI.Display;
using CommonUI.Node;
using CommonUI.Editor;
using CommonUI.Layout;

using UnityEngine;


using CommonUI.Editor.UI;
using CommonUI.UI;

using CommonUI.Gemo;




/// <summary>
/// 选择阵法类型的弹出菜单
/// </summary>
public class ZhenfaUseMenu : DisplayNode 
{	
	/// <summary>
	/// Receives the army index chosen: 0, 1 or 2 for the three buttons.
	/// </summary>
	public delegate void MenuCloseHandler ( int selectedArmyType );
	public MenuCloseHandler OnMenuClose;
	
	/// <summary>
	/// The menu layout is built in the constructor, so the node is complete as soon as it is
	/// created.
	/// </summary>
	public ZhenfaUseMenu() : base ( string.Empty ) 
    {
		Init();
	}

    public void Init()
    {
        UERoot armyRadioRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_zhenfashiyong.gui.xml") as UERoot;

        AddChild( armyRadioRoot );

        UETextButton armyBtn1 = armyRadioRoot.GetUI( "btn_budui1" ) as UETextButton;
        UETextButton armyBtn2 = armyRadioRoot.GetUI( "btn_budui2" ) as UETextButton;
        UETextButton armyBtn3 = armyRadioRoot.GetUI( "btn_budui3" ) as UETextButton;

        armyBtn1.OnTouchClick = delegate(DisplayNode sender) { SelectArmy(0); };
        armyBtn2.OnTouchClick = delegate(DisplayNode sender) { SelectArmy(1); };
        armyBtn3.OnTouchClick = delegate(DisplayNode sender) { SelectArmy(2); };

        // Bounds take the loaded layout's width and height, which sets the node's size.
        Bounds = new Rectangle2D(armyRadioRoot.Width, armyRadioRoot.Height);
    }
	
	public void SelectArmy(int armyType)
	{
        // The menu removes itself before notifying, so the handler runs after the menu has left
        // its parent.
        RemoveFromParent(true);
		
		if ( OnMenuClose != null )
		{
			OnMenuClose(armyType);
		}
	}
}

/// <summary>
/// List cell for one formation buff; ZhenfaListAdapter creates it and fills it through
/// FormationBuff.
/// </summary>
public class MFUIFormationBuffItem : DisplayNode
{
    private UERoot root;
    private UECanvas imgContainer;
    private UELabel lbl;
    private UELabel lbl_level;
    private UEImageBox usedImg;
    private UECanvas cavClickableNode;
    private UEImageBox mImgBg;
	public MFUIFormationBuffItem () : base ( string.Empty ) {
		Init();
	}

    public void Init()
    {
        UERoot itemRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_zhenfaxiangqing_zhenfa001.gui.xml") as UERoot;
        // The icon canvas is disabled; the cell's clickable area is cav_shiyong01, which
        // ClickableNode returns.
        itemRoot.GetUI("cav_zhenfayong1").Enable = false;

        AddChild(itemRoot);

        Bounds = new Rectangle2D(itemRoot.Width, itemRoot.Height);

        imgContainer = itemRoot.GetUI("cav_zhenfayong1") as UECanvas;
        lbl = itemRoot.GetUI( "lbl_yongzhenming01" ) as UELabel;
        lbl_level = itemRoot.GetUI("lbl_yongzhendengji02") as UELabel;

        usedImg = itemRoot.GetUI("img_budui") as UEImageBox;
        cavClickableNode = itemRoot.GetUI("cav_shiyong01") as UECanvas;

        mImgBg = itemRoot.GetUI("img_shiyongdi01") as UEImageBox;
    }

    /// <summary>
    /// Write-only; a buff whose config is null leaves the cell unchanged. The icon is inset 10
    /// pixels from its container, and the label takes the colour of the quality.
    /// </summary>
    public FormationBuffItem FormationBuff
    {
        set
        {
            if (value.config == null)
                return;

            // 品质Icon
			MFUIShadowIcon108 shadowIcon = new MFUIShadowIcon108();
            shadowIcon.SetQuality(value.config.QualityType);
            shadowIcon.SetImage("/icons/spicon/", value.config.icon);
            shadowIcon.SetExpectedSize(imgContainer.Width - 10, imgContainer.Height - 10);
            imgContainer.AddChild(shadowIcon);

            // 文本
            lbl.Text = value.config.Name;
            lbl.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(value.config.QualityType));
            lbl_level.Text = "" + value.info.level;

            usedImg.Visible = false;
            // If a formation uses this buff, the badge image is chosen by that formation's index
            // (0, 1 or 2); any other index leaves the badge visible with whatever image it already
            // has.
            Formation formation = GameDataManager.Instance.formationData.GetFormationByBuff(value.info.id);
            if (formation != null)
            {
                usedImg.Visible = true;
                Image usedImage = null;
                switch (formation.index)
                {
                    case 0:
                        usedImage = LoaderUtils.LoadImage("/common/", "ui_common_budui");
                        break;
                    case 1:
                        usedImage = LoaderUtils.LoadImage("/common/", "ui_common_bufui002");
                        break;
                    case 2:
                        usedImage = LoaderUtils.LoadImage("/common/", "ui_common_bufui003");
                        break;
                }
                if (usedImage != null)
                    usedImg.Layout.SetImage(usedImage, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8);
            }
        }
    }

    public DisplayNode ClickableNode
    {
        get
        {
            return cavClickableNode;
        }
    }
	
	/// <summary>
	/// Select and UnSelect swap the 9-slice background, border 20, between the selected and
	/// unselected images.
	/// </summary>
	public void Select()
	{
        Image itemBg = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaxuanzhong");
        mImgBg.Layout.SetImage( itemBg, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 20 );
        
	}
	public void UnSelect()
	{
        Image itemBg = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaweixuanzhong001");
        mImgBg.Layout.SetImage( itemBg, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 20 );
	}
}

public class ZhenfaListAdapter : MFUICollectionAdapter<FormationBuffItem>
{
    public ZhenfaListAdapter()
    {
	}
	
	public override DisplayNode CreateItem()
	{
        return new MFUIFormationBuffItem();
	}
	
	public override void ParseData(DisplayNode item, FormationBuffItem data, int dataIndex)
    {
        MFUIFormationBuffItem tItem = item as MFUIFormationBuffItem;
        tItem.FormationBuff = data;
	}
	
	/// <summary>
	/// Buffs in a formation sort first; two such buffs sort by ascending formation index (index 0
	/// against index 2 gives -2). Ties go to higher qColorId first, then higher level: qColorId 3
	/// against 5 gives 2, so item1 comes after item2. A null config on either item ends the
	/// comparison as equal.
	/// </summary>
	public override int Compare(FormationBuffItem item1, FormationBuffItem item2)
	{
		int result = 0;

        // 优先级：在阵中的buff、buff列表

        Formation formation1 = GameDataManager.Instance.formationData.GetFormationByBuff(item1.info.id);
        Formation formation2 = GameDataManager.Instance.formationData.GetFormationByBuff(item2.info.id);

        // 都在阵上
        if (formation1 != null && formation2 != null)
        {
            result = formation1.index - formation2.index;
        }
        // formation1在阵上
        else if (formation1 != null && formation2 == null)
            return -1;
        //formation2在阵上
        else if (formation1 == null && formation2 != null)
            return 1;

		if ( result == 0 )
        {
			// 品质比较
            if (item2.config == null || item1.config == null) 
				return 0;

            result = item2.config.qColorId - item1.config.qColorId;

            
            if (result == 0)
                result = item2.info.level - item1.info.level;
        }
		
		return result;
	}
	
	/// <summary>
	/// Selection is driven by the cell's cav_shiyong01 canvas rather than by the whole cell.
	/// </summary>
	public override DisplayNode GetClickableNode( DisplayNode item )
	{
        MFUIFormationBuffItem tItemRoot = item as MFUIFormationBuffItem;
        return tItemRoot.ClickableNode;
	}
	
	public override void OnSelect ( DisplayNode item, int index ) 
	{
        MFUIFormationBuffItem tItemRoot = item as MFUIFormationBuffItem;
        tItemRoot.Select();
	}
	
	public override void OnUnSelect ( DisplayNode item, int index ) 
	{
        MFUIFormationBuffItem tItemRoot = item as MFUIFormationBuffItem;
        tItemRoot.UnSelect();
	}
}

/// <summary>
/// Adapter whose cells are bare UERoot layouts; each call looks its controls up by name.
/// </summary>
public class ZhenfaListAdapter2 : MFUICollectionAdapter<FormationBuffItem>
{
    public ZhenfaListAdapter2()
    {
	}
	
	public override DisplayNode CreateItem()
	{
        // The icon canvas is disabled; cav_xuanzhong01 is the clickable area returned by
        // GetClickableNode.
        UERoot itemRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_zhenfashengji_zhenfa001.gui.xml") as UERoot;
        itemRoot.GetUI("cav_zhenfa1").Enable = false;
        return itemRoot;
	}
	
	/// <summary>
	/// Unlike MFUIFormationBuffItem, this does not check config, so a buff with a null config
	/// throws here.
	/// </summary>
	public override void ParseData(DisplayNode item, FormationBuffItem data, int dataIndex)
	{
        UERoot itemRoot = item as UERoot;

        UECanvas iconContainer = itemRoot.GetUI("cav_zhenfa1") as UECanvas;
		// 品质Icon
		MFUIShadowIcon108 shadowIcon = new MFUIShadowIcon108();
		shadowIcon.SetQuality(data.config.QualityType);
		shadowIcon.SetImage("/icons/spicon/", data.config.icon);
		shadowIcon.SetExpectedSize(iconContainer.Width - 10, iconContainer.Height - 10);
		iconContainer.AddChild(shadowIcon);

        // 文本
        UELabel lbl = itemRoot.GetUI("lbl_zhenming01") as UELabel;
		lbl.Text = data.config.Name;
        lbl.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(data.config.QualityType));
        UELabel lbl2 = itemRoot.GetUI("lbl_zhendengji02") as UELabel;
		lbl2.Text = "" + data.info.level;
	}
	
	/// <summary>
	/// Sorts ascending by qColorId, then ascending by level. When the qualities differ, an Orange
	/// item always comes first: qColorId 2 against 4 gives -2 unless one of the two items is
	/// Orange. Two Orange items with the same quality fall through to the level order.
	/// </summary>
	public override int Compare(FormationBuffItem item1, FormationBuffItem item2)
	{
		int result = 0;
		
		// 品质比较
		result = item1.config.qColorId - item2.config.qColorId;
		
		if ( result == 0 )
		{
			// 根据阶进行比较
			result = item1.info.level - item2.info.level;
		}
		else
		{
			// 金色阵法，优先排序
			if (item1.config.QualityType == com.GardeVan.Protocol.QualityColor.Orange)
			{
				return -1;
			}
			else if (item2.config.QualityType == com.GardeVan.Protocol.QualityColor.Orange)
			{
				return 1;
			}
		}
		
		return result;
	}
	
	public override DisplayNode GetClickableNode( DisplayNode item )
	{
        UERoot itemRoot = item as UERoot;
        return itemRoot.GetUI("cav_xuanzhong01");
	}
	
	/// <summary>
	/// Selecting sets the selected 9-slice background and shows the img_xuanzhong marker;
	/// OnUnSelect restores the background and hides the marker.
	/// </summary>
	public override void OnSelect ( DisplayNode item, int index ) 
	{
        UERoot itemRoot = item as UERoot;
        UEImageBox itemBg = itemRoot.GetUI("img_xuanzhongdi01") as UEImageBox;
		Image itemBgImage = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaxuanzhong");
        itemBg.Layout.SetImage( itemBgImage, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 20 );
        (itemRoot.GetUI("img_xuanzhong") as UEImageBox).Visible = true;
	}
	
	public override void OnUnSelect ( DisplayNode item, int index ) 
	{
        UERoot itemRoot = item as UERoot;
        UEImageBox itemBg = itemRoot.GetUI("img_xuanzhongdi01") as UEImageBox;
		Image itemBgImage = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaweixuanzhong001");
		itemBg.Layout.SetImage( itemBgImage, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 20 );
        (itemRoot.GetUI("img_xuanzhong") as UEImageBox).Visible = false;
	}
}
