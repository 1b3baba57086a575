/*
 * Shows a popup that lists head icons in a scrolling grid and lets the player switch to any icon
 * marked as owned. OnInit copies the head configs and marks the owned ones by writing BornGet =
 * "1" on the shared config objects. Order then sorts the list by numeric ID and moves the current
 * head to the front. As cells scroll into view, OnChildEnterBounds builds each row from the entry
 * at its y index, drawing the icon inside the player's current frame, or inside the vip frame and
 * quality overlay when no frame image loads. A use press sends the icon through RoleSession, and
 * the callback updates the local head, runs setHeadHandler and closes.
 */
using com.GardeVan.Protocol;
using CommonUI;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using System.Collections.Generic;

public class PlayerChangeHeadUI : MFUIFormBase
{
    public delegate void DelegateCloseHandler();

    public delegate void DelegateSetHeadHandler();

    /// <summary>
    /// Width and height passed to scl_huadongdi.Initialize in OnInit, together with the number of
    /// head configs.
    /// </summary>
    private const int CELL_SIZE_X = 420;

    private const int CELL_SIZE_Y = 90;

    private UETextButton btn_guanbi;

    private UETextButton btn_paizhao;

    private UETextButton btn_bendi;

    private UEImageBox img_zjkuang;

    private UEImageBox img_zj;

    private UEImageBox img_zjjia;

    private UEScrollPan scl_huadongdi;

    /// <summary>
    /// Invoked from OnClose when set, so the owner hears of every close that reaches OnClose.
    /// </summary>
    public PlayerChangeHeadUI.DelegateCloseHandler closeHandler;

    /// <summary>
    /// Invoked after the new head has been applied locally and before the form closes; if it is
    /// null the change still happens.
    /// </summary>
    public PlayerChangeHeadUI.DelegateSetHeadHandler setHeadHandler;

    /// <summary>
    /// Head configs in display order; it holds the same objects as GameConfigManager's list, so
    /// BornGet written in OnInit shows through both.
    /// </summary>
    private List<RoleHeadConfig> roleHeadConfig;

    private List<string> roleHeadExtConfig;

    /// <summary>
    /// The config whose Headicon equals element 0 of GetMineHeadImgBorder, or null when none
    /// matches; rows compare against it to mark the current head.
    /// </summary>
    private RoleHeadConfig current;

    public PlayerChangeHeadUI()
    {
        base.IsClickClose = true;
        base.IsFullScreen = false;
    }

    public override void Show()
    {
        base.Show();
    }

    public override void Init()
    {
        base.IsFullScreen = false;
        base.AddOpacity();
        base.LoadFromFile("/ui_edit/xml/xSanguo/main/ui_main_shezhitouxiang.gui.xml", true);
        this.root.TouchPassHere = true;
    }

    private DisplayNode ShowSysHead()
    {
        return XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_zhugong6464.gui.xml");
    }

    protected override void OnInit()
    {
        this.img_zj = (this.root.GetUI("img_zj") as UEImageBox);
        this.img_zjkuang = (this.root.GetUI("img_zjkuang") as UEImageBox);
        this.img_zjjia = (this.root.GetUI("img_zjjia") as UEImageBox);
        this.btn_guanbi = (this.root.GetUI("btn_guanbi") as UETextButton);
        this.btn_bendi = (this.root.GetUI("btn_bendi") as UETextButton);
        this.btn_paizhao = (this.root.GetUI("btn_paizhao") as UETextButton);
        this.scl_huadongdi = (this.root.GetUI("scl_huadongdi") as UEScrollPan);
        this.btn_guanbi.OnTouchClick += delegate
        {
            this.Close();
        };
        this.btn_bendi.OnTouchClick = delegate
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.MsgTypeCommon, "state_540"));
        };
        this.btn_paizhao.OnTouchClick = delegate
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.MsgTypeCommon, "state_541"));
        };
        // Rows exist only while visible: the pan requests a node when a cell enters view, and the
        // exit handler removes it from its parent.
        this.scl_huadongdi.OnChildEnterBounds += new UIScrollPan.ScrollPanAddChildHandler(this.OnChildEnterBounds);
        this.scl_huadongdi.OnChildExitBounds += delegate(int gx, int gy, DisplayNode obj)
        {
            obj.RemoveFromParent(true);
        };
        this.scl_huadongdi.ClearGrid(false);
        // Copied into a new list so Order can sort and move entries without reordering
        // GameConfigManager's own list.
        this.roleHeadConfig = new List<RoleHeadConfig>();
        foreach (RoleHeadConfig head in GameConfigManager.Instance.roleConfig.roleHeadConfig)
        {
            this.roleHeadConfig.Add(head);
        }
        this.roleHeadExtConfig = new List<string>();
        // Each owned name is matched against every head config, and each match gets BornGet = "1"
        // on the config object itself, so the mark outlasts this popup. Nothing here clears it, so
        // entries already set to "1" stay owned.
        foreach (string ownedIcon in GameConfigManager.Instance.roleConfig.roleExtHeadConfig)
        {
            foreach (RoleHeadConfig head in GameConfigManager.Instance.roleConfig.roleHeadConfig)
            {
                if (ownedIcon == head.Headicon)
                {
                    head.BornGet = "1";
                }
            }
            this.roleHeadExtConfig.Add(ownedIcon);
        }
        // Order must run before Initialize and before any row is built, because rows read
        // roleHeadConfig by index.
        this.Order();
        int count = this.roleHeadConfig.Count;
        this.scl_huadongdi.Initialize(CELL_SIZE_X, CELL_SIZE_Y, count, 1);
        RoleData roleData = GameDataManager.Instance.roleData;
        if (roleData != null)
        {
            // The preview shows the current head (element 0), the frame picked by the vip value,
            // and the Lua quality image.
            this.img_zj.Layout.SetImage(LoaderUtils.LoadImage("/icons/role/head/", UIUtils.GetMineHeadImgBorder()[0]), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
            this.img_zjkuang.Layout.SetImage(UIUtils.RoleHeadBorder(roleData.roleView.vip), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
            // Calls a Lua function by name with the vip value; a null result leaves img_zjjia
            // untouched.
            Image image = (Image)XSanguoLuaEngine.Lua.getFunction("GetHeroQualityImg").call(roleData.roleView.vip);
            if (image != null)
            {
                this.img_zjjia.Visible = true;
                this.img_zjjia.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
            }
        }
        this.root.GetUI("lbl_zi1").Visible = false;
    }

    /// <summary>
    /// Builds the row for grid cell (x, y); only y is used, as the index into roleHeadConfig, so y
    /// must stay below the count given to Initialize.
    /// </summary>
    private DisplayNode OnChildEnterBounds(int x, int y)
    {
        UERoot row = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/main/ui_main_touxiangshuoming.gui.xml") as UERoot;
        UETextBoxHtml tbh_shuoming = row.GetUI("tbh_shuoming") as UETextBoxHtml;
        tbh_shuoming.RichTextLayer.SetString(UIUtils.FormatHtmlText(this.roleHeadConfig[y].Depict, null));
        // Only BornGet == "1" shows the use button; any other value, null included, shows
        // lbl_wenzi instead.
        if (this.roleHeadConfig[y].BornGet == "1")
        {
            row.GetUI("btn_shiyong").Visible = true;
            row.GetUI("lbl_wenzi").Visible = false;
        }
        else
        {
            row.GetUI("lbl_wenzi").Visible = true;
            row.GetUI("btn_shiyong").Visible = false;
        }
        UETextButton btn_shiyong = row.GetUI("btn_shiyong") as UETextButton;
        btn_shiyong.SetButtonText(LangManager.GetMsg(LangMsgType.MsgTypeCommon, "state_Use"));
        UERoot headIcon = this.ShowSysHead() as UERoot;
        row.GetUI("img_touxiang").AddChild(headIcon);
        string headimg = this.roleHeadConfig[y].Headicon;
        (headIcon.GetUI("img_touxiang6464") as UEImageBox).Layout.SetImage(LoaderUtils.LoadImage("/icons/role/head/", headimg), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8, null);
        (headIcon.GetUI("img_zg6464djdi") as UEImageBox).Visible = false;
        (headIcon.GetUI("lbl_zg6464dj") as UELabel).Visible = false;
        // Unlike the frame popup, the current head keeps the use text, and pressing it sends the
        // same icon again.
        if (this.current != null && this.current.Headicon == headimg)
        {
            Image selectedBg = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaxuanzhong");
            (row.GetUI("cav_touxiang") as UECanvas).Layout.SetImage(selectedBg, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 20, null);
        }
        else
        {
            Image unselectedBg = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaweixuanzhong001");
            (row.GetUI("cav_touxiang") as UECanvas).Layout.SetImage(unselectedBg, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 20, null);
        }
        UEImageBox img_touxiang6464kuang = headIcon.GetUI("img_touxiang6464kuang") as UEImageBox;
        UEImageBox img_touxiang6464jia = headIcon.GetUI("img_touxiang6464jia") as UEImageBox;
        UEImageBox img_touxiangkuang = headIcon.GetUI("img_touxiangkuang") as UEImageBox;
        // Every row draws the player's current frame (element 1 of GetMineHeadImgBorder) around
        // its icon, not a frame of its own.
        Image frameImage = LoaderUtils.LoadImage("/icons/role/head/", UIUtils.GetMineHeadImgBorder()[1]);
        // When that frame image loads, it replaces the vip frame and quality overlay; otherwise
        // the row falls back to the vip frame and the Lua quality image, and hides the overlay
        // when Lua returns null.
        if (frameImage.IsNotNull())
        {
            img_touxiangkuang.Layout.SetImage(frameImage, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8, null);
            img_touxiangkuang.Visible = true;
            img_touxiang6464kuang.Visible = false;
            img_touxiang6464jia.Visible = false;
        }
        else
        {
            img_touxiang6464kuang.Layout.SetImage(UIUtils.RoleHeadBorder(GameDataManager.Instance.roleData.roleView.vip), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
            Image qualityImage = (Image)XSanguoLuaEngine.Lua.getFunction("GetHeroQualityImg").call(GameDataManager.Instance.roleData.roleView.vip);
            if (qualityImage != null)
            {
                img_touxiang6464jia.Visible = true;
                img_touxiang6464jia.Layout.SetImage(qualityImage, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
            }
            else
            {
                img_touxiang6464jia.Visible = false;
            }
        }
        (row.GetUI("btn_shiyong") as UETextButton).OnTouchClick = delegate
        {
            // headimg is captured per row, so each button sends its own icon; the local head
            // changes only once the RoleSession callback runs, with null passed for the border.
            MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
            RoleSession.setHeadImage(headimg, delegate
            {
                UIUtils.SetMineHeadImgBorder(headimg, null);
                if (this.setHeadHandler != null)
                {
                    this.setHeadHandler();
                }
                this.Close();
            });
        };
        return row;
    }

    /// <summary>
    /// Ownership does not affect the order here. Example: IDs 4, 1, 7 with 7 current sort to 1, 4,
    /// 7 and become 7, 1, 4; if no Headicon matches element 0, the sorted order stays and no row is
    /// marked.
    /// </summary>
    private void Order()
    {
        this.roleHeadConfig.Sort(new PlayerChangeHeadUI.CComparer());
        foreach (RoleHeadConfig head in this.roleHeadConfig)
        {
            // The loop breaks before anything changes, and Remove and Insert run after it, so the
            // list is never modified during enumeration.
            if (head.Headicon == UIUtils.GetMineHeadImgBorder()[0])
            {
                this.current = head;
                break;
            }
        }
        if (this.current != null)
        {
            // Remove then Insert at index 0 keeps the relative order of all the other entries.
            this.roleHeadConfig.Remove(this.current);
            this.roleHeadConfig.Insert(0, this.current);
        }
    }

    protected override void OnShow()
    {
    }

    protected override void OnClose()
    {
        if (this.closeHandler != null)
        {
            this.closeHandler();
        }
    }

    /// <summary>
    /// Numeric-ID ordering as in the frame comparer; equal IDs return 0, and List.Sort is not
    /// stable, so entries with the same ID may come out in either order.
    /// </summary>
    public class CComparer : IComparer<RoleHeadConfig>
    {
        public int Compare(RoleHeadConfig left, RoleHeadConfig right)
        {
            if (int.Parse(left.ID) <= int.Parse(right.ID))
            {
                if (int.Parse(left.ID) == int.Parse(right.ID))
                {
                    return 0;
                }
                return -1;
            }
            return 1;
        }
    }
}
