using com.GardeVan.Protocol;
using CommonUI;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using System.Collections.Generic;

/// <summary>
/// Panel for choosing an avatar. Rows are built lazily, and the equipped avatar is moved to the
/// top.
/// </summary>
public class PlayerChangeHeadUI : MFUIFormBase
{
    public delegate void DelegateCloseHandler();

    public delegate void DelegateSetHeadHandler();

    private const int CELL_SIZE_X = 420;

    private const int CELL_SIZE_Y = 90;

    private UETextButton btn_guanbi;

    private UETextButton btn_paizhao;

    private UETextButton btn_bendi;

    private UEImageBox img_zjkuang;

    private UEImageBox img_zj;

    private UEImageBox img_zjjia;

    private UEScrollPan scl_huadongdi;

    public PlayerChangeHeadUI.DelegateCloseHandler closeHandler;

    public PlayerChangeHeadUI.DelegateSetHeadHandler setHeadHandler;

    private List<RoleHeadConfig> roleHeadConfig;

    private List<string> roleHeadExtConfig;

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
        this.scl_huadongdi.OnChildEnterBounds += new UIScrollPan.ScrollPanAddChildHandler(this.OnChildEnterBounds);
        this.scl_huadongdi.OnChildExitBounds += delegate(int gx, int gy, DisplayNode obj)
        {
            obj.RemoveFromParent(true);
        };
        this.scl_huadongdi.ClearGrid(false);
        this.roleHeadConfig = new List<RoleHeadConfig>();
        foreach (RoleHeadConfig head in GameConfigManager.Instance.roleConfig.roleHeadConfig)
        {
            this.roleHeadConfig.Add(head);
        }
        this.roleHeadExtConfig = new List<string>();
        foreach (string ownedIcon in GameConfigManager.Instance.roleConfig.roleExtHeadConfig)
        {
            // Marks owned avatars by setting BornGet to "1" on the shared config objects. The flag
            // stays set beyond this panel, and OnChildEnterBounds reads it to decide whether a row
            // can be used.
            foreach (RoleHeadConfig head in GameConfigManager.Instance.roleConfig.roleHeadConfig)
            {
                if (ownedIcon == head.Headicon)
                {
                    head.BornGet = "1";
                }
            }
            this.roleHeadExtConfig.Add(ownedIcon);
        }
        // Must run before Initialize, because the row count and the row indices both come from the
        // reordered list.
        this.Order();
        int count = this.roleHeadConfig.Count;
        this.scl_huadongdi.Initialize(CELL_SIZE_X, CELL_SIZE_Y, count, 1);
        RoleData roleData = GameDataManager.Instance.roleData;
        if (roleData != null)
        {
            // Index 0 of GetMineHeadImgBorder holds the avatar image name. The border shown here
            // is chosen from VIP level.
            this.img_zj.Layout.SetImage(LoaderUtils.LoadImage("/icons/role/head/", UIUtils.GetMineHeadImgBorder()[0]), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
            this.img_zjkuang.Layout.SetImage(UIUtils.RoleHeadBorder(roleData.roleView.vip), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
            Image image = (Image)XSanguoLuaEngine.Lua.getFunction("GetHeroQualityImg").call(roleData.roleView.vip);
            if (image != null)
            {
                this.img_zjjia.Visible = true;
                this.img_zjjia.Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
            }
        }
        this.root.GetUI("lbl_zi1").Visible = false;
    }

    private DisplayNode OnChildEnterBounds(int x, int y)
    {
        UERoot uERoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/main/ui_main_touxiangshuoming.gui.xml") as UERoot;
        UETextBoxHtml uETextBoxHtml = uERoot.GetUI("tbh_shuoming") as UETextBoxHtml;
        uETextBoxHtml.RichTextLayer.SetString(UIUtils.FormatHtmlText(this.roleHeadConfig[y].Depict, null));
        // Only avatars flagged owned get the use button. Others show the text label instead.
        if (this.roleHeadConfig[y].BornGet == "1")
        {
            uERoot.GetUI("btn_shiyong").Visible = true;
            uERoot.GetUI("lbl_wenzi").Visible = false;
        }
        else
        {
            uERoot.GetUI("lbl_wenzi").Visible = true;
            uERoot.GetUI("btn_shiyong").Visible = false;
        }
        UETextButton uETextButton = uERoot.GetUI("btn_shiyong") as UETextButton;
        uETextButton.SetButtonText(LangManager.GetMsg(LangMsgType.MsgTypeCommon, "state_Use"));
        UERoot uERoot2 = this.ShowSysHead() as UERoot;
        uERoot.GetUI("img_touxiang").AddChild(uERoot2);
        string headimg = this.roleHeadConfig[y].Headicon;
        (uERoot2.GetUI("img_touxiang6464") as UEImageBox).Layout.SetImage(LoaderUtils.LoadImage("/icons/role/head/", headimg), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8, null);
        (uERoot2.GetUI("img_zg6464djdi") as UEImageBox).Visible = false;
        (uERoot2.GetUI("lbl_zg6464dj") as UELabel).Visible = false;
        if (this.current != null && this.current.Headicon == headimg)
        {
            Image image = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaxuanzhong");
            (uERoot.GetUI("cav_touxiang") as UECanvas).Layout.SetImage(image, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 20, null);
        }
        else
        {
            Image image2 = LoaderUtils.LoadImage("/common/", "ui_common_zhenfaweixuanzhong001");
            (uERoot.GetUI("cav_touxiang") as UECanvas).Layout.SetImage(image2, UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 20, null);
        }
        UEImageBox uEImageBox = uERoot2.GetUI("img_touxiang6464kuang") as UEImageBox;
        UEImageBox uEImageBox2 = uERoot2.GetUI("img_touxiang6464jia") as UEImageBox;
        UEImageBox uEImageBox3 = uERoot2.GetUI("img_touxiangkuang") as UEImageBox;
        // Every row previews the player's current frame, index 1. If that image fails to load, the
        // row falls back to the VIP border plus the optional Lua quality overlay.
        Image image3 = LoaderUtils.LoadImage("/icons/role/head/", UIUtils.GetMineHeadImgBorder()[1]);
        if (image3.IsNotNull())
        {
            uEImageBox3.Layout.SetImage(image3, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8, null);
            uEImageBox3.Visible = true;
            uEImageBox.Visible = false;
            uEImageBox2.Visible = false;
        }
        else
        {
            uEImageBox.Layout.SetImage(UIUtils.RoleHeadBorder(GameDataManager.Instance.roleData.roleView.vip), UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
            Image image4 = (Image)XSanguoLuaEngine.Lua.getFunction("GetHeroQualityImg").call(GameDataManager.Instance.roleData.roleView.vip);
            if (image4 != null)
            {
                uEImageBox2.Visible = true;
                uEImageBox2.Layout.SetImage(image4, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, null);
            }
            else
            {
                uEImageBox2.Visible = false;
            }
        }
        (uERoot.GetUI("btn_shiyong") as UETextButton).OnTouchClick = delegate
        {
            MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
            // The cache update, the callback and the close run only after the server confirms the
            // change. Passing null as the border leaves the cached frame unchanged. Pressing the
            // equipped row sends it again, because there is no remove path.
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
        return uERoot;
    }

    /// <summary>
    /// Sorts by numeric ID, then moves the equipped avatar, matched by index 0, to position 0. If
    /// nothing matches, the order stays purely by ID.
    /// </summary>
    private void Order()
    {
        this.roleHeadConfig.Sort(new PlayerChangeHeadUI.CComparer());
        foreach (RoleHeadConfig head in this.roleHeadConfig)
        {
            if (head.Headicon == UIUtils.GetMineHeadImgBorder()[0])
            {
                this.current = head;
                break;
            }
        }
        if (this.current != null)
        {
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
    /// Orders configs by ID parsed as an integer. A non-numeric ID throws FormatException during
    /// Sort.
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
