/*
 * Shows the contents of a chest as a two-column scrolling grid, one cell per ItemView passed to
 * the constructor. OnInit wires the buttons and sizes the grid from the item count. The scroll pan
 * then asks OnChildEnterBounds for each cell as it comes into view and hands it back to
 * OnChildExitBounds when it leaves. Each cell is built from a layout file and filled according to
 * the item type: plain item, equipment or formation buff. Tapping a cell opens the matching detail
 * view.
 */
using UnityEngine;
using CommonUI.UI;
using CommonUI.Editor.UI;
using SLua;
using CommonUI.Node;

using com.GardeVan.Protocol;


/// <summary>
///     使用宝箱显示每个宝箱物品奖池内容界面
/// </summary>
class PropsUseChestsUI : MFUIFormBase {
    /// <summary>
    ///     关闭按钮
    /// </summary>
    UETextButton btn_guanbi;

    /// <summary>
    /// The confirm button also just closes the panel.
    /// </summary>
    UETextButton btn_queding;

    public PropsUseChestsUI( ItemView[] views) {
        IsFullScreen = false;
        IsClickClose = true;
        // The items are stored here because OnInit and the cell callbacks read them.
        items = views;
    }

    /// <summary>
    ///     滑动框
    /// </summary>
    UEScrollPan scl_huadongdi;

    ItemView[] items; 
    public override void Init() {
		AddOpacity();
        LoadFromFile("/ui_edit/xml/xSanguo/common/ui_common_baoxiang.gui.xml", true);
    }
    protected override void OnInit() {
        var canvas = root.GetUI("cav_huode") as UECanvas;
        // This canvas is shown but takes no input, either itself or through its children.
        canvas.Visible = true;
        canvas.Enable = false;
        canvas.EnableChildren = false;
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        btn_queding = root.GetUI("btn_queding") as UETextButton;

        btn_guanbi.OnTouchClick = s => {
            Close();
        };
        // The close button is hidden, which leaves the confirm button as the panel's own way out.
        btn_guanbi.Visible = false;

        btn_queding.OnTouchClick = s => {
            Close();
        };
        
        var lbl_libaoyulan = root.GetUI("lbl_libaoyulan") as UELabel;
        lbl_libaoyulan.Text = LangManager.GetMsg(LangMsgType.ItemDescription, "item_use_return_title");
        scl_huadongdi = root.GetUI("scl_huadongdi") as UEScrollPan;
        scl_huadongdi.OnChildEnterBounds += OnChildEnterBounds;
        scl_huadongdi.OnChildExitBounds += OnChildExitBounds;
        scl_huadongdi.ClearGrid();
        // Two columns each half the pan's width with rows 123 high; the row count rounds up, so 5
        // items give 3 rows.
        scl_huadongdi.Initialize(scl_huadongdi.Width / 2f, 123, (items.Length + 1) / 2, 2);
    }

    void OnChildExitBounds(int x, int y, DisplayNode node) {
        // Cells leaving view are detached, and fresh ones are built again when they come back.
        node.RemoveFromParent();
    }

    DisplayNode OnChildEnterBounds(int x, int y) {
        // Row-major index: x=1, y=2 gives item 5.
        int i = y * 2 + x;
        // The spare slot in an odd-length last row gets an empty node, so 5 items leave slot 5
        // blank.
        if (i >= items.Length)
            return new DisplayNode(string.Empty);
            
        var elem = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_baoxiang_wupin.gui.xml") as UERoot;
        //道具框
        var cav_daojudi = elem.GetUI("cav_daojudi") as UECanvas;
        //装道具面板
        var canvas = elem.GetUI("cav_tubiao8888") as UECanvas;
        // The icon canvas is emptied so that it holds only the icon added below.
        canvas.RemoveAllChildren();
        //装道具面板
        canvas.Enable = false;
        //3级道具名
        var lbl_daojuming = elem.GetUI("lbl_daojuming") as UELabel;
        //3级道具数量
        var lbl_shuliangzhi = elem.GetUI("lbl_shuliangzhi") as UELabel;
        //选中框
        var img_xuanzhongkuang = elem.GetUI("img_xuanzhongkuang") as UEImageBox;
        var item = new MFUIIcon88();
        canvas.AddChild(item);
        var view = items[i];
        // Type 0 is handled as a plain item: its template config is looked up and wrapped with the
        // view in PropsItemData. Other types with no branch below get only an empty icon and no
        // click action.
        if ((int)items[i].iType == 0) {
            PropsItemData props = new PropsItemData();
            props.itemView = view;
            props.propsConfig = GameConfigManager.Instance.propsConfig.GetPropsTemplateByTemplateId(view.templateId);
            item.SetItem(props);
            lbl_daojuming.Text = props.propsConfig.Name;
            lbl_daojuming.SetTextColor(QualityMapConfigManager.Instance.GetQualityColorRGBAInt(props.propsConfig.ColorId));
            lbl_shuliangzhi.Text = view.num.ToString();
            cav_daojudi.OnTouchClick = s => {
                // Opens the item detail panel with the config and the amount from this entry.
                CommonItemInfoUI itemInfoPanel = new CommonItemInfoUI(props.propsConfig, view.num, true);
                itemInfoPanel.Show();
            };
        }
        else if (items[i].iType == ItemType.EquipItemType) {
            EquipsItemData equip = new EquipsItemData();
            equip.equipsConfig = GameConfigManager.Instance.equipConfig.GetEquipById(view.templateId);
            item.SetItem(equip);
            lbl_daojuming.Text = equip.equipsConfig.Name;
            lbl_daojuming.SetTextColor(QualityMapConfigManager.Instance.GetQualityColorRGBAInt(equip.equipsConfig.qColorId));
            lbl_shuliangzhi.Text = view.num.ToString();
            cav_daojudi.OnTouchClick = s => {
                // Loads the Lua equipment view module and creates an instance with its new
                // function. That instance is passed to ShowEquipConfig together with the equipment
                // config.
                var table = XSanguoLuaEngine.Lua.doString("return require('script.common.CommonEquipInfoView')") as LuaTable;
                var cls = table["new"] as LuaFunction;
                var fun = table["ShowEquipConfig"] as LuaFunction;
                fun.call(cls.call(), equip.equipsConfig);
            };
        }
        else if (items[i].iType == ItemType.FormationBuffItemType) {
            FormationBuffItem formation = new FormationBuffItem();
            formation.config = GameConfigManager.Instance.formationConfig.GetFormationBuffByID(view.templateId);
            item.SetItem(formation);
            lbl_daojuming.Text = formation.config.Name;
            lbl_daojuming.SetTextColor(QualityMapConfigManager.Instance.GetQualityColorRGBAInt(formation.config.qColorId));
            lbl_shuliangzhi.Text = view.num.ToString();
            cav_daojudi.OnTouchClick = s => {
                CommonFormationBuffUI buffUI = new CommonFormationBuffUI(formation.config);
                buffUI.Show();
            };
        }
        // The selection frame is shown only while the cell is pressed and is hidden again on
        // release or when the touch moves out.
        cav_daojudi.OnTouchBegin = s => {
            img_xuanzhongkuang.Visible = true;
        };
        cav_daojudi.OnTouchEnd = s =>
        {
            img_xuanzhongkuang.Visible = false;
        };

        cav_daojudi.OnTouchOut = s => {
            img_xuanzhongkuang.Visible = false;
        };

        // The returned node belongs to the scroll pan until OnChildExitBounds removes it.
        return elem;
    }

    public override void Show() {
        base.Show();
    }
    /// <summary>
    /// 面板打开调用
    /// </summary>
    protected override void OnShow() {
        base.OnShow();
    }
    protected override void OnClose() {
        base.OnClose();
    }

    public override void Close()
    {
        base.Close();
    }
}
