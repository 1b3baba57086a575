/*
 * Builds one list card for an owned hero. It shows the name tinted by quality, the profession as
 * text and image, the composite combat value, a corner badge for the hero's current role, and six
 * equipment slots with each equipped item's icon and quality frame. Either constructor gets a root
 * widget tree; Init then finds the named widgets and adjusts the awaken reminder image, and
 * SetData fills them from one HeroData. For an empty slot, SetData scans the player's equipment
 * list to decide whether to show a wearable marker. Clone rebuilds a card from this card's root
 * and copies the position of the reminder image.
 */
using CommonUI.UI;
using com.GardeVan.Protocol;
using CommonUI.Editor.UI;
using CommonUI.Display;
using CommonUI.Node;
using CommonUI.Layout;

public class HeroViewCell : DisplayNode
{
    UERoot root;
    public HeroData data;
    public UECanvas cav_wujiang001;
    public UEImageBox img_xuanzhong;
    private UELabel lbl_wujiangming;
    private UELabel lbl_leixing;
    private UELabel lbl_zhandouli02;
    private UELabel lbl_dengji;
    private UEImageBox img_jxtixing;
    private UEImageBox img_leixing;
    private UEImageBox img_touxiang;
    private UEImageBox img_guyong;
    private UECanvas cav_touxiang;
    private MFUIMyHeroIcon108 heroIcon;
    /// <summary>
    /// The slot arrays are indexed by slot, 0 to 5, and Init fills them together.
    /// </summary>
    private UECanvas[] cav_daoju = new UECanvas[6];
    private UEImageBox[] img_daoju = new UEImageBox[6];
    private UEImageBox[] img_yinying = new UEImageBox[6];
    private UEImageBox[] img_kuang = new UEImageBox[6];
    private UEImageBox[] img_chuan = new UEImageBox[6];

    public HeroViewCell(UERoot root)
        : base(string.Empty)
    {
        this.root = root.Clone() as UERoot;
        Init();
        AddChild(this.root);
    }
    public HeroViewCell()
        : base(string.Empty)
    {
        root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xuanze_wujiang002.gui.xml") as UERoot;
        Init();
        AddChild(root);
    }

    private void Init()
    {
        cav_wujiang001 = ((root as IUIContainer).GetUI("cav_wujiang001") as UECanvas);
        lbl_wujiangming = ((root as IUIContainer).GetUI("lbl_wujiangming") as UELabel);
        lbl_leixing = ((root as IUIContainer).GetUI("lbl_leixing") as UELabel);
        lbl_zhandouli02 = ((root as IUIContainer).GetUI("lbl_zhandouli02") as UELabel);
        lbl_dengji = ((root as IUIContainer).GetUI("lbl_dengji") as UELabel);
        img_xuanzhong = ((root as IUIContainer).GetUI("img_xuanzhong") as UEImageBox);
        cav_touxiang = ((root as IUIContainer).GetUI("cav_touxiang") as UECanvas);
        // Slot widgets are found by numbered names: for i = 0 they are cav_daoju01 and its
        // children img_daoju01, img_kuang01 and img_chuan01, up to 06 for i = 5. img_yinying has
        // the same name in every slot, so it is looked up inside each slot canvas rather than on
        // the root.
        for (int i = 0; i < cav_daoju.Length; i++)
        {
            cav_daoju[i] = ((root as IUIContainer).GetUI(string.Format("cav_daoju0{0}", i + 1)) as UECanvas);
            img_daoju[i] = ((cav_daoju[i] as IUIContainer).GetUI(string.Format("img_daoju0{0}", i + 1)) as UEImageBox);
            img_yinying[i] = (cav_daoju[i] as IUIContainer).GetUI("img_yinying") as UEImageBox;
            img_kuang[i] = ((cav_daoju[i] as IUIContainer).GetUI(string.Format("img_kuang0{0}", i + 1)) as UEImageBox);
            img_chuan[i] = ((cav_daoju[i] as IUIContainer).GetUI(string.Format("img_chuan0{0}", i + 1)) as UEImageBox);
        }        
        img_jxtixing = ((root as IUIContainer).GetUI("img_jxtixing") as UEImageBox);
        // The reminder image is enlarged, then moved 5 left and 29 up from where the current root
        // places it, so X 100, Y 50 becomes 95, 21.
        img_jxtixing.ScaleX = 1.58f;
        img_jxtixing.ScaleY = 1.6f;
        img_jxtixing.X = img_jxtixing.X - 5;
        img_jxtixing.Y = img_jxtixing.Y - 29;
        img_leixing = ((root as IUIContainer).GetUI("img_leixing") as UEImageBox);
        img_touxiang = ((root as IUIContainer).GetUI("img_touxiang") as UEImageBox);
        heroIcon = new MFUIMyHeroIcon108();
        cav_touxiang.AddChild(heroIcon);
        cav_touxiang.Enable = false;

        foreach (UECanvas cav in cav_daoju)
        {
            cav.Enable = false;
        }
    }

    /// <summary>
    /// SetData
    /// </summary>
    /// <param name="d"></param>
    public void SetData(HeroData d)
    {
        data = d;
        // Unlike the inactive card, heroView is used here without a null check, so SetData needs a
        // HeroData whose heroView is set.
        lbl_wujiangming.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(d.heroView.qColor));
        lbl_wujiangming.Text = d.heroView.name;
        lbl_leixing.Text = getStrByProType( d.heroConfig.ProfType);
        lbl_zhandouli02.Text = d.heroView.compositeCombat.ToString();

        UEImageBox img_jiaobiao = root.GetUI("img_jiaobiao") as UEImageBox;
        // Attendant, InTheFormation and InTheSupport each pick their own badge image, and any
        // other state hides the badge. If the image fails to load, the badge is still shown with
        // whatever image it already held.
        if (d.heroView.state == HeroState.InTheFormation || d.heroView.state == HeroState.Attendant ||
            d.heroView.state == HeroState.InTheSupport || d.heroView.state == HeroState.InTheSupport)
        {
            Image img;
            if (d.heroView.state == HeroState.Attendant)
            {
                img = LoaderUtils.LoadImage("/common/", "ui_common_suicong");
            }
            else if (d.heroView.state == HeroState.InTheFormation)
            {
                img = LoaderUtils.LoadImage("/common/", "ui_common_shangzhen");
            }
            else if (d.heroView.state == HeroState.InTheSupport)
            {
                img = LoaderUtils.LoadImage("/common/", "ui_common_huoban");
            }
            else
            {
                img = LoaderUtils.LoadImage("/common/", "ui_common_yuanjun");
            }
            if (img != null)
            {
                img_jiaobiao.Layout.SetImage(img);
            }

            img_jiaobiao.Visible = true;
        }
        else
        {
            img_jiaobiao.Visible = false;
        }

        Image imgType = GameConfigManager.Instance.heroConfig.GetHeroTypeImage(data.heroConfig.ProfType);
        if (imgType!= null)
        {
            img_leixing.Layout.SetImage(imgType);
        }

        // Slots are walked by position in data.equips, so that array must have at most six entries
        // to stay within the slot arrays; a null entry means an empty slot.
        EquipsItemData[] arr = data.equips;
        for (int i = 0; i < arr.Length; i++)
        {
            if (arr[i] == null)
            {
                img_daoju[i].Visible = false;
                img_kuang[i].Visible = false;
                // The marker check is skipped on the StateShop screen, where img_chuan keeps its
                // previous visibility.
                if (ScreenViewMgr.Instance.currentState != "StateShop")
                {
                    // The loop scans every equipment item. The marker is shown, and the scan
                    // stops, at the first item with heroID 0 whose positionInt equals this slot;
                    // each item that does not match hides the marker again. For slot 5 the item
                    // must also agree with the hero's IsSolo: an item whose EquipID is 7 counts as
                    // 1 and any other as 0, so a hero with IsSolo 1 matches only such an item
                    // there.
                    for (int m = 0; m < GameDataManager.Instance.equipData.items.Count; m++)
                    {
                        int IsSolo = 0;
                        if (GameDataManager.Instance.equipData != null && GameDataManager.Instance.equipData.items != null &&
                            GameDataManager.Instance.equipData.items[m] != null && GameDataManager.Instance.equipData.items[m].equipsConfig.EquipID == 7)
                        {
                            IsSolo = 1;
                        }
                        if (GameDataManager.Instance.equipData != null && GameDataManager.Instance.equipData.items != null &&
                            GameDataManager.Instance.equipData.items[m] != null && GameDataManager.Instance.equipData.items[m].heroID == 0 && GameDataManager.Instance.equipData.items[m].positionInt == i) 
                        {
                            if (i !=5 || (i == 5 && d.heroConfig.IsSolo == IsSolo))
                            {
                                
                                    img_chuan[i].Visible = true; 
                                    break;
                               
                            }
                        }
                        img_chuan[i].Visible = false;
                    }
                }
                continue;
            }
            // The icon and the quality frame load separately, and each is set and shown only when
            // it loads; img_chuan is left as it was for a filled slot.
            Image img = LoaderUtils.LoadImage("/icons/spicon/", arr[i].equipsConfig.Icon);//道具
            Image imageQuality = GameConfigManager.Instance.qualityMapConfig.GetImageByQuality(arr[i].qualityColor);//颜色品质框
            if (img != null)
            {
                img_daoju[i].Layout.SetImage(img);
                img_daoju[i].Visible = true;
            }
            if (imageQuality != null)
            {
                img_kuang[i].Layout.SetImage(imageQuality);
                img_kuang[i].Visible = true;
            }
        }

        // The portrait icon gets the hero last, after all slots are set.
        heroIcon.Hero = d;
    }

    public static string getStrByProType( int index)
    {
        // Profession ids 1 to 7 map to the keys hero_type_1 to hero_type_7, so 3 gives
        // hero_type_3; any other value, such as 0 or 8, gives hero_type_other.
        switch (index)
        {
            case 1:
                return LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_type_1");
            case 2:
                return LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_type_2");
            case 3:
                return LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_type_3");
            case 4:
                return LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_type_4");
            case 5:
                return LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_type_5");
            case 6:
                return LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_type_6");
            case 7:
                return LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_type_7");
            default:
                return LangManager.GetMsg(LangMsgType.MSG_TYPE_SYS, "hero_type_other");
        }
    }

    /// <summary>
    /// 获取高度
    /// </summary>
    public float Height
    {
        get
        {
            // The card's height is that of its root widget tree, so it follows the loaded layout.
            return root.Height;
        }
    }

    /// <summary>
    /// 克隆
    /// </summary>
    /// <returns></returns>
    public override DisplayNode Clone()
    {
        // Builds the copy from this card's current root, so it takes that root's state. The
        // reminder image is then placed where it sits on this card, not shifted a second time.
        HeroViewCell iconTeam = new HeroViewCell(root);
        iconTeam.img_jxtixing.X = img_jxtixing.X;
        iconTeam.img_jxtixing.Y = img_jxtixing.Y;
        return iconTeam;
    }
}
