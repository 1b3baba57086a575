/*
 * Shows a popup that lists head frames in a scrolling grid and lets the player wear an owned frame
 * or take off the one already worn. OnInit copies the frame configs and the owned border names
 * from GameConfigManager. Order then puts the worn frame first, other owned frames next and the
 * rest last, each group ascending by numeric ID. The scroll pan asks OnChildEnterBounds for a row
 * only when a cell comes into view and removes it when it leaves, so a row always reads the
 * ordered list by index. After RoleSession reports back, the local border is updated,
 * setHeadHandler runs and the form closes, and OnClose invokes closeHandler when it is set.
 */
using com.GardeVan.Protocol;
using CommonUI;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using System.Collections.Generic;

public class PlayerChangeHeadFrameUI : MFUIFormBase
{
    public delegate void DelegateCloseHandler();

    public delegate void DelegateSetHeadHandler();

    /// <summary>
    /// Width and height passed to scl_huadongdi.Initialize in OnInit, together with the number of
    /// frame configs.
    /// </summary>
    private const int CELL_SIZE_X = 420;

    private const int CELL_SIZE_Y = 90;

    private UETextButton btn_guanbi;

    private UETextButton btn_paizhao;

    private UETextButton btn_bendi;

    private UEImageBox img_zjkuang;

    private UEImageBox img_zj;

    private UEImageBox img_zjFrame;

    private UEImageBox img_zjjia;

    private UEScrollPan scl_huadongdi;

    /// <summary>
    /// Invoked from OnClose when set, so the owner hears of every close that reaches OnClose.
    /// </summary>
    public PlayerChangeHeadFrameUI.DelegateCloseHandler closeHandler;

    /// <summary>
    /// Invoked after the border change has been applied locally and before the form closes; if it
    /// is null the change still happens.
    /// </summary>
    public PlayerChangeHeadFrameUI.DelegateSetHeadHandler setHeadHandler;

    /// <summary>
    /// Frame configs in display order once Order has run; a row's y cell indexes straight into it,
    /// so it must not be reordered while rows are being built.
    /// </summary>
    private List<RoleHeadFrameConfig> roleHeadConfig;

    /// <summary>
    /// Border names the player owns, copied from roleExtHeadFrameConfig; a row shows its use button
    /// only when its HeadBorder is in here.
    /// </summary>
    private List<string> roleHeadFrameConfig;

    /// <summary>
    /// The owned frame whose HeadBorder equals element 1 of GetMineHeadImgBorder, or null when none
    /// matches; rows compare against it to mark the worn frame.
    /// </summary>
    private RoleHeadFrameConfig current;

    public PlayerChangeHeadFrameUI()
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
        // Both the head and the frame popups load this same layout, and OnInit hides and fills its
        // widgets to suit frames.
        base.LoadFromFile("/ui_edit/xml/xSanguo/main/ui_main_shezhitouxiang.gui.xml", true);
        this.root.TouchPassHere = true;
    }

    /// <summary>
    /// Builds a fresh instance of the common head template on each call, so every row gets its own
    /// widgets to restyle.
    /// </summary>
    private DisplayNode ShowSysHead()
    {
        return XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/common/ui_common_zhugong6464.gui.xml");
    }

    protected override void OnInit()
    {
        this.img_zj = (this.root.GetUI("img_zj") as UEImageBox);
        this.img_zjFrame = (this.root.GetUI("img_zjFrame") as UEImageBox);
        this.img_zjkuang = (this.root.GetUI("img_zjkuang") as UEImageBox);
        this.img_zjjia = (this.root.GetUI("img_zjjia") as UEImageBox);
        this.btn_guanbi = (this.root.GetUI("btn_guanbi") as UETextButton);
        this.btn_bendi = (this.root.GetUI("btn_bendi") as UETextButton);
        this.btn_paizhao = (this.root.GetUI("btn_paizhao") as UETextButton);
        this.scl_huadongdi = (this.root.GetUI("scl_huadongdi") as UEScrollPan);
        // The close button adds its handler with +=, while the next two buttons assign with =,
        // which replaces any handler they already had.
        this.btn_guanbi.OnTouchClick += delegate
        {
            this.Close();
        };
        // These two buttons only show a localized message looked up by key and change nothing.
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
        this.roleHeadConfig = new List<RoleHeadFrameConfig>();
        // Copied into a new list so Order can sort and regroup it without reordering
        // GameConfigManager's own list.
        foreach (RoleHeadFrameConfig frame in GameConfigManager.Instance.roleConfig.roleHeadFrameConfig)
        {
            this.roleHeadConfig.Add(frame);
        }
        this.roleHeadFrameConfig = new List<string>();
        foreach (string border in GameConfigManager.Instance.roleConfig.roleExtHeadFrameConfig)
        {
            this.roleHeadFrameConfig.Add(border);
        }
        // Order must run before Initialize and before any row is built, because rows read
        // roleHeadConfig by index and current is set inside Order.
        this.Order();
        int num = this.roleHeadConfig.Count;
        this.scl_huadongdi.Initialize(CELL_SIZE_X, CELL_SIZE_Y, num, 1);
        RoleData roleData = GameDataManager.Instance.roleData;
        if (roleData != null)
        {
            // The preview uses element 1 of GetMineHeadImgBorder; it is set only when roleData
            // exists, although the image name does not come from roleData.
            this.img_zj.Layout.SetImage(LoaderUtils.LoadImage("/icons/role/head/", UIUtils.GetMineHeadImgBorder()[1]), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
        }
        this.root.GetUI("lbl_zi").Visible = false;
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
        // Owned frames get the use button and unowned ones get the lbl_wenzi label instead, so the
        // two are never shown together.
        if (this.roleHeadFrameConfig.Contains(this.roleHeadConfig[y].HeadBorder))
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
        string headframeimg = this.roleHeadConfig[y].HeadBorder;
        (headIcon.GetUI("img_touxiangkuang") as UEImageBox).Layout.SetImage(LoaderUtils.LoadImage("/icons/role/head/", headframeimg), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8, null);
        (headIcon.GetUI("img_touxiangkuang") as UEImageBox).Visible = true;
        (headIcon.GetUI("img_touxiang6464") as UEImageBox).Visible = false;
        (headIcon.GetUI("img_touxiang6464kuang") as UEImageBox).Visible = false;
        (headIcon.GetUI("img_zg6464djdi") as UEImageBox).Visible = false;
        (headIcon.GetUI("lbl_zg6464dj") as UELabel).Visible = false;
        // On the worn frame's row the background switches to the selected image and the button
        // text to not-use, so pressing it takes the frame off.
        if (this.current != null && this.current.HeadBorder == headframeimg)
        {
            Image selectedBg = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaxuanzhong");
            (row.GetUI("cav_touxiang") as UECanvas).Layout.SetImage(selectedBg, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 20, null);
            btn_shiyong.SetButtonText(LangManager.GetMsg(LangMsgType.MsgTypeCommon, "state_Not_Use"));
        }
        else
        {
            Image unselectedBg = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaweixuanzhong001");
            (row.GetUI("cav_touxiang") as UECanvas).Layout.SetImage(unselectedBg, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 20, null);
        }
        (row.GetUI("btn_shiyong") as UETextButton).OnTouchClick = delegate
        {
            // Ownership and current are read again when the button is pressed, not when the row
            // was built; for an unowned row the press does nothing.
            if (this.roleHeadFrameConfig.Contains(this.roleHeadConfig[y].HeadBorder))
            {
                MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
                // Pressing the worn frame sends an empty border, which removes it; pressing any
                // other owned frame sends its border name.
                if (this.current != null && this.current.HeadBorder == headframeimg)
                {
                    RoleSession.setHeadBorder(string.Empty, delegate
                    {
                        // The local border changes only inside the callback, after RoleSession
                        // reports back, so nothing updates locally if the callback never runs.
                        UIUtils.SetMineHeadImgBorder(null, string.Empty);
                        if (this.setHeadHandler != null)
                        {
                            this.setHeadHandler();
                        }
                        this.Close();
                    });
                }
                else
                {
                    RoleSession.setHeadBorder(headframeimg, delegate
                    {
                        UIUtils.SetMineHeadImgBorder(null, headframeimg);
                        if (this.setHeadHandler != null)
                        {
                            this.setHeadHandler();
                        }
                        this.Close();
                    });
                }
            }
        };
        return row;
    }

    /// <summary>
    /// Builds the display order. Example: owned IDs 5, 2, 8 with 8 worn and unowned IDs 3, 1 sort
    /// to 1, 2, 3, 5, 8, split into 2, 5, 8 and 1, 3, and come out as 8, 2, 5, 1, 3.
    /// </summary>
    private void Order()
    {
        this.roleHeadConfig.Sort(new PlayerChangeHeadFrameUI.CComparer());
        List<RoleHeadFrameConfig> ownedFrames = new List<RoleHeadFrameConfig>();
        List<RoleHeadFrameConfig> otherFrames = new List<RoleHeadFrameConfig>();
        foreach (RoleHeadFrameConfig frame in this.roleHeadConfig)
        {
            // Ownership here is read from GameConfigManager's list directly; after OnInit it holds
            // the same names as roleHeadFrameConfig.
            if (GameConfigManager.Instance.roleConfig.roleExtHeadFrameConfig.Contains(frame.HeadBorder))
            {
                ownedFrames.Add(frame);
            }
            else
            {
                otherFrames.Add(frame);
            }
        }
        ownedFrames.Sort(new PlayerChangeHeadFrameUI.CComparer());
        otherFrames.Sort(new PlayerChangeHeadFrameUI.CComparer());
        foreach (RoleHeadFrameConfig ownedFrame in ownedFrames)
        {
            // Only owned frames can become current, so a worn border that is not in the owned list
            // leaves current null and no row is marked.
            if (ownedFrame.HeadBorder == UIUtils.GetMineHeadImgBorder()[1])
            {
                this.current = ownedFrame;
                // Removing from the list being enumerated works only because break follows at
                // once; another MoveNext would throw InvalidOperationException.
                ownedFrames.Remove(ownedFrame);
                break;
            }
        }
        // The list is refilled in place, so the order of current, then owned, then the rest is
        // what the rows index into.
        this.roleHeadConfig.Clear();
        if (this.current != null)
        {
            this.roleHeadConfig.Add(this.current);
        }
        this.roleHeadConfig.AddRange(ownedFrames);
        this.roleHeadConfig.AddRange(otherFrames);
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
    /// Orders by ID parsed as an integer, ascending, so "9" comes before "10" where a string
    /// compare would put "10" first; a non-numeric ID makes int.Parse throw and the sort fails.
    /// </summary>
    public class CComparer : IComparer<RoleHeadFrameConfig>
    {
        public int Compare(RoleHeadFrameConfig left, RoleHeadFrameConfig right)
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
