/*
 * Builds the settings popup. It has two sound toggles tied to SettingData and a two-column
 * scrolling grid of notification switches. SettingAdapter creates and fills one SettingItemUI per
 * NotifyConfig and hands the grid each item's toggle as its clickable node. A touch flips the
 * config, saves it through SettingData and writes it back into the item so the display matches.
 */
using System.Collections.Generic;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.Gemo;

public class PlayerSettingUI : MFUIFormBase
{
    public override void Init()
    {
        IsFullScreen = false;
        IsClickClose = true;
        AddOpacity();

        UETextButton btnclose = root.GetUI("btn_guanbi") as UETextButton;
        btnclose.OnTouchClick = delegate(DisplayNode node)
        {
            Close();
        };

        UEToggleButton btnSoundBg = root.GetUI("tbn_anniu1") as UEToggleButton;
        UEToggleButton btnSoundUI = root.GetUI("tbn_anniu2") as UEToggleButton;
        // The toggles start from the stored values. Each touch then only inverts the stored flag
        // and does not read the toggle's own state.
        btnSoundBg.IsSelect = SettingData.Instance.BackgroundSound;
        btnSoundUI.IsSelect = SettingData.Instance.GameSound;
        btnSoundBg.OnTouchBegin = delegate(DisplayNode node)
        {
            // Logged before the flip, so it shows the old value.
            UnityEngine.Debug.Log(LangManager.GetMsg(LangMsgType.languageErrorCode, "state_543") + SettingData.Instance.BackgroundSound);
            SettingData.Instance.BackgroundSound = !SettingData.Instance.BackgroundSound;
        };
        btnSoundUI.OnTouchBegin = delegate(DisplayNode node)
        {
            SettingData.Instance.GameSound = !SettingData.Instance.GameSound;
        };

        UEScrollPan scroll = root.GetUI("scl_gundongdi") as UEScrollPan;
        MFUIVScrollGrid<NotifyConfig> grid = new MFUIVScrollGrid<NotifyConfig>();
        grid.ColumnNum = 2;
        // Two columns with eight visible items, i.e. about four rows at a time.
        grid.VisibleItemNum = 8;

        List<NotifyConfig> configs = SettingData.Instance.GetSettings();

        grid.ItemPaddingX = -5;

        grid.Init(configs, new SettingAdapter(), scroll);
        grid.OnItemTouchBegin = delegate(DisplayNode node, NotifyConfig config, int index)
        {
            // Flips the config first and saves it, then re-binds the item so its toggle and label
            // show the new value.
            config.IsOpen = !config.IsOpen;
            SettingData.Instance.UpdateConfig(config);

            SettingItemUI item = node as SettingItemUI;
            item.Setting = config;
        };
    }

    public override void Show()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/main/ui_main_xitongshezhi001.gui.xml", true);
        Init();
        base.Show();
    }
}

public class SettingItemUI : DisplayNode
{
    UERoot mRoot;
    UEToggleButton btnSelect;
    UELabel lblName;

    public SettingItemUI() : base(string.Empty)
    {
        Init();
    }

    private void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/main/ui_main_xitongshezhi003.gui.xml") as UERoot;
        AddChild(mRoot);
        btnSelect = mRoot.GetUI("tbn_anniu") as UEToggleButton;
        lblName = mRoot.GetUI("lbl_gongneng") as UELabel;
        // The item's bounds are set to the loaded layout's size, so the grid spaces each cell by
        // the layout's width and height.
        this.Bounds = new Rectangle2D(mRoot.Width, mRoot.Height);
    }

    /// <summary>
    /// Setter only: it copies the config's open state and name into the controls and keeps no
    /// reference to the config.
    /// </summary>
    public NotifyConfig Setting
    {
        set
        {
            btnSelect.IsSelect = value.IsOpen;
            lblName.Text = value.Name;
        }
    }

    /// <summary>
    /// Returns the toggle, which SettingAdapter gives to the grid as the item's touch target.
    /// </summary>
    public DisplayNode ClickNode
    {
        get
        {
            return btnSelect;
        }
    }
}

/// <summary>
/// Links the grid to SettingItemUI. It creates items, binds a NotifyConfig to each one and exposes
/// each item's toggle as its clickable node.
/// </summary>
public class SettingAdapter : MFUICollectionAdapter<NotifyConfig>
{
    public override DisplayNode CreateItem()
    {
        return new SettingItemUI();
    }

    public override void ParseData(DisplayNode item, NotifyConfig data, int dataIndex)
    {
        SettingItemUI setItem = item as SettingItemUI;
        // Reused items are rebound here, so all of their display state comes from data.
        setItem.Setting = data;
    }

    public override DisplayNode GetClickableNode(DisplayNode item)
    {
        SettingItemUI setItem = item as SettingItemUI;
        return setItem.ClickNode;
    }
}
