/*
 * Shows one hero's values panel: the hero card, level and growth labels, a sorted property list,
 * relation cells, upgrade red dots and six equipment slots. Init builds the layout from a GUI XML
 * file, looks up fixed widgets, hooks data-change delegates and calls update(), which rebuilds
 * everything else from the current HeroData. Paging, finished upgrade effects and equipment
 * changes all end in update() or initEquipData(). Slot taps open a Lua equipment info view or an
 * EquipGengHuanList over a dimming canvas, and guide steps are sent to Lua GuideUtil. Dispose
 * detaches the delegates and releases the relation cells, list adapter and icons.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CommonUI.Loader;
using CommonUI.Editor;
using CommonUI.UI;
using CommonUI.Layout;
using MFUI;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Node;
using CommonUI.Gemo;
using CommonUI.Action;
using CommonUI.Cell;
using CommonUI.Cell.Game;
using CommonUI.Editor.UI;
using com.GardeVan.Protocol;

public class TabUIHeroValue : DisplayNode
{
	/// <summary>
	/// One reusable icon per equipment slot, index n matching hero.equips[n] and equips[n];
	/// initEquipData fills and attaches them, and Dispose disposes them and sets the array to null.
	/// </summary>
	public MFUIIcon88[] equipIcons = new MFUIIcon88[] { new MFUIIcon88(), new MFUIIcon88(), new MFUIIcon88(), new MFUIIcon88(), new MFUIIcon88(), new MFUIIcon88() };
    public const int maxAttendant = 2;
    UERoot root;
    UECanvas cav_zhuangbeidi;
    UECanvas cav_yfnrdi;
    /// <summary>
    /// Slot canvases in the order of the name array in Init, so the index is the slot position used
    /// by hero.equips, getETByPos and the other per-slot arrays.
    /// </summary>
    public UECanvas[] equips;
    /// <summary>
    /// Seven images, one more than the slots: indexes 0 to 4 belong to the first five slots, while
    /// 5 and 6 are two alternatives for the last slot, chosen by the hero's IsSolo flag in
    /// initEquipData.
    /// </summary>
    UEImageBox[] equip_img;
    UEImageBox[] equip_effect_genghuan;
    /// <summary>
    /// Filled in Init from a suffix array whose order is not ascending, so index n is slot n but
    /// its widget name does not follow n.
    /// </summary>
    UEImageBox[] equip_effect_equip;

    UECanvas[] equip_img_add;
    UEImageBox[] equip_select;
    UEImageBox[] equip_can_change;

    /// <summary>
    /// Lua table of the equipment info module while that view is open, null otherwise;
    /// ShowEquipInfo uses whether it was null to choose the argument it passes to the module's
    /// smooth function.
    /// </summary>
    public SLua.LuaTable xinxiUI;
    /// <summary>
    /// Instance returned by the Lua module's new function; it is the first argument of every later
    /// Show, close and smooth call.
    /// </summary>
    public object newFuncObj;

    private UECanvas alphaBg;
    private UETextButton btn_xiangqing;
    private UETextButton btn_xiangying;
    public HeroInfoUI heroInfoUI;
    public UETextButton btn_jinjiezi;
    public UETextButton btn_shengxingzi;
    UECanvas cav_xiangying1;
    UECanvas cav_xiangying2;
    UECanvas cav_cmqy;
    ExpTip tip;
    UETextButton btn_jialing;
    UETextButton btn_jiaxing;
    UETextButton btn_jiajineng;
    UEImageBox img_shengjitx;
    UEImageBox img_jiajinengtx;
    UEScrollPanEx scl_sxgddi;
    /// <summary>
    /// Created once and emptied with RemoveAll on each update before the new rows are bound.
    /// </summary>
    MFUIVScrollGrid<RowData> mValueList;
    ScrollBar scrollbar;
    UEScrollPanEx scl_yuanfen;
    /// <summary>
    /// One cell per relation config entry of the shown hero; update rebuilds the array only when
    /// the entry count changes, and OnChildEnterBounds hands the cells to the scroll grid.
    /// </summary>
    UERoot[] yuanfenScrollNode;
    /// <summary>
    /// Cell size for the relation grid, taken from the bounds of the cells created from the same
    /// layout file.
    /// </summary>
    float yuanfenW;
    float yuanfenH;
    /// <summary>
    /// Recounted by updateYuanfen on every update and shown as the numerator of the relation label.
    /// </summary>
    int openCountYuanfen;
    List<YuanfenBuffConfig> yuanfenBuffConfig;
    HeroData hero;
    /// <summary>
    /// Keys are relation IDs compared in isActiveRelations; rebuilt from heroView.activeRelations
    /// on every update.
    /// </summary>
    Dictionary<int, string> yuanfenPara;
    /// <summary>
    /// Values are numeric strings that GetRelationLevel parses; rebuilt from
    /// heroView.levelupRelations on every update.
    /// </summary>
    Dictionary<int, string> yuanfenLevelUp;
    EquipGengHuanList genghuanList;
    /// <summary>
    /// Static, so every instance shares it; updateTx and canJinjie overwrite it with the current
    /// item count and OnTabButtonClick passes it to HeroSoulAcquire.
    /// </summary>
    public static int numJunling;
    /// <summary>
    /// Static and shared like numJunling; updateTx and the btn_jiaxing branch refresh it before it
    /// is passed to ShengXingContent or HeroSoulAcquire.
    /// </summary>
    public static int numJianghun;
    MFUIHeroCard card;
    public MFUIFormBase soldierBreak;
    public JinJieContent jinjieContent;
    public ShengXingContent shengXingContent;
    ValueListAdapter valueListAdapter;
    /// <summary>
    /// The same list instance is handed to each ValueListAdapter, whose tooltip walks it at touch
    /// time, so it always reflects the latest update.
    /// </summary>
    List<RowData> list_values = new List<RowData>();
    /// <summary>
    /// StarImgFly subtracts these from getCurrentProp's result, index 0 for hp, 1 for power and 2
    /// for magic.
    /// </summary>
    public int[] previousPropValues = new int[3];
    public int[] currentPropValues = new int[3];
    List<UEImageBox> imgStarList = new List<UEImageBox>();
    /// <summary>
    /// Static, so it is shared by all instances; OnTabButtonClick ignores every tap while it equals
    /// tab_jingjie or tab_shengxing, and sets it when it opens those contents.
    /// </summary>
    public static int current_stat = 0;

    List<LevelUpConfig> levelUpList = new List<LevelUpConfig>();
    List<BreakLevelUpConfig> breakLevelUpList = new List<BreakLevelUpConfig>();
    List<StarUpConfig> starUpList = new List<StarUpConfig>();
    /// <summary>
    /// Markers stored in current_stat: 1 while a JinJieContent is opened from here, 2 while a
    /// ShengXingContent is.
    /// </summary>
    private int tab_jingjie = 1;
    private int tab_shengxing = 2;

    /// <summary>
    /// One property row: txtLeft is the label shown (empty for a blank row), numLeft holds base
    /// value in first and growth in second, and txtEn is the property code used for sorting,
    /// formatting and the limit check.
    /// </summary>
    public struct RowData
    {
        public string txtLeft;
        public com.GardeVan.Protocol.IntIntPair numLeft;
        public string txtEn;
    }

	/// <summary>
	/// Builds and fills the property list rows and owns the tooltip canvases those rows add to the
	/// HeroInfoUI root, releasing them in Dispose.
	/// </summary>
	public class ValueListAdapter : MFUICollectionAdapter<RowData>
	{
		/// <summary>
		/// Overwritten by each CreateItem call, so it holds the most recently built row item.
		/// </summary>
		public UERoot root;
        /// <summary>
        /// Built once from a second layout and kept only as a position reference: ParseData places
        /// the value box relative to the value box in this layout.
        /// </summary>
        public UERoot rootlong;
        public UICompment parent;
        UECanvas cav;
        UEScrollPanEx scl;
        private List<RowData> list_values;
        /// <summary>
        /// Every tooltip background created by ParseData; they are attached to the HeroInfoUI root
        /// rather than to a row, so Dispose removes them from there.
        /// </summary>
        private List<UECanvas> tipBgs = new List<UECanvas>();
        /// <summary>
        /// Threshold for the sum of numLeft.first and numLeft.second on the four checked percentage
        /// codes; rows above it show btn_wen and appear in its tooltip.
        /// </summary>
        private int maxLimit = 6600;

		public ValueListAdapter(UICompment parent, UEScrollPanEx scl, List<RowData> list_values)
		{
			this.parent = parent;
            this.scl = scl;
            this.list_values = list_values;
		}

        /// <summary>
        /// Called by update before a new adapter replaces this one, and by the panel's Dispose.
        /// </summary>
        public void Dispose()
        {
            if (rootlong != null)
            {
                rootlong.Dispose();
            }
            foreach (UECanvas bg in tipBgs)
            {
                bg.RemoveFromParent(true);
            }
        }

		/// <summary>
		/// Each call loads a fresh row layout; rootlong is loaded only on the first call and
		/// reused.
		/// </summary>
		public override DisplayNode CreateItem()
		{
			root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_neirong001.gui.xml") as UERoot;
			cav = root.GetUI("cav") as UECanvas;
            
            if (rootlong == null)
            {
                rootlong = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_neirong002.gui.xml") as UERoot;
                cav = rootlong.GetUI("cav") as UECanvas;
            }
			return root;
		}

		/// <summary>
		/// Blank rows are hidden; other rows get their label, coloured value, horizontal offset
		/// and, for the checked codes, a tooltip button.
		/// </summary>
		public override void ParseData(DisplayNode item, RowData rowData , int dataIndex)
		{
			// The four placeholder rows update adds have string.Empty here; a null txtLeft would
			// throw on this call.
			if (rowData.txtLeft.Equals( string.Empty))
			{
				item.Visible = false;
				return;
			}
			// Format {0} renders in white and {1} in green; the value goes into exactly one of
			// them and the other gets an empty string.
			string str_format = "<font size='24' face='Helvetica' color='ffffffff'>{0}<font color='ff00ff00'>{1}</font></font>";
			if (rowData.numLeft != null)
			{
                UELabel lbl_qixue = root.GetUI("lbl_qixue") as UELabel;
                lbl_qixue.Text = rowData.txtLeft;
                UELabel lbl_qixue_tmp = root.GetUI("lbl_qixue") as UELabel;
                UETextBoxHtml tbh_qixuezhi = root.GetUI("tbh_qixuezhi") as UETextBoxHtml;
                UETextBoxHtml tbh_qixuezhi_long = rootlong.GetUI("tbh_qixuezhi") as UETextBoxHtml;
                // No growth (second ≤ 0) shows the total in white; positive growth shows it in
                // green. Example: first 120 and second 30 give 150, formatted by GetNumIsPer for
                // the code, in the green slot.
                if (rowData.numLeft.second <= 0)
				{
					tbh_qixuezhi.RichTextLayer.SetString(UIUtils.FormatHtmlText(str_format, PropertyCompareUtil.Instance.GetNumIsPer(rowData.numLeft.first + rowData.numLeft.second, rowData.txtEn), string.Empty));
				}
				else
				{
					tbh_qixuezhi.RichTextLayer.SetString(UIUtils.FormatHtmlText(str_format, string.Empty, PropertyCompareUtil.Instance.GetNumIsPer(rowData.numLeft.first + rowData.numLeft.second, rowData.txtEn)));
				}
                // Shifts the value box by 24 per label character relative to the long layout.
                // txtLeft includes the trailing colon, so a length-4 label gives long.X − 24,
                // length 5 gives long.X, length 7 gives long.X + 48; shorter labels keep the
                // layout position.
                if (lbl_qixue.Text.Length == 4)
                {
                    tbh_qixuezhi.X = tbh_qixuezhi_long.X - 24;
                }
                if (lbl_qixue.Text.Length > 4)
                {
                    tbh_qixuezhi.X = tbh_qixuezhi_long.X + 24 * (lbl_qixue.Text.Length - 5);
                }


                UETextButton btn_wen = root.GetUI("btn_wen") as UETextButton;
				// Only these four codes can show the tooltip button, and only when their summed
				// value is above maxLimit.
				if (rowData.txtEn == "crit%" || rowData.txtEn == "crit_res%" || rowData.txtEn == "defPoro%" || rowData.txtEn == "magicDefPoro%")
				{
					if (rowData.numLeft.first + rowData.numLeft.second > maxLimit)
					{
						btn_wen.Visible = true;
					}
				}

                // A new hidden background is made for each parsed row with a value; parent must be
                // a HeroInfoUI, or the cast below throws.
                UECanvas cav_bg = new UECanvas();
                ((HeroInfoUI)parent).root.AddChild(cav_bg);
                tipBgs.Add(cav_bg);
                cav_bg.Visible = false;
                Image img_bg_image = LoaderUtils.LoadImage("/common/", "ui_guanka_tongyongbantouming85");
                cav_bg.Layout.SetImage(img_bg_image, UILayoutStyle.Style.IMAGE_STYLE_ALL_9, 16);

				// The tooltip lists every row of the shared list that passes the same code and
				// limit test, not just this row; the first entry gets an empty prefix and later
				// ones a line break.
				btn_wen.OnTouchBegin = (DisplayNode s) =>
                {
					string tip_word = "<font>";
                    int i = 0;
                    int index = 0;
                    foreach (RowData rd in list_values)
                    {
                        if (rd.txtEn == "crit%" || rd.txtEn == "crit_res%" || rd.txtEn == "defPoro%" || rd.txtEn == "magicDefPoro%")
                        {
                            if (rd.numLeft.first + rd.numLeft.second > maxLimit)
                            {
                                if (index > 0)
                                {
                                    tip_word += string.Format(LangManager.GetMsg(LangMsgType.button_text, "hero_pro_limit"), "\n", rd.txtLeft, PropertyCompareUtil.Instance.GetNumIsPer(rd.numLeft.first + rd.numLeft.second, rd.txtEn));
                                }
                                else
                                {
                                    tip_word += string.Format(LangManager.GetMsg(LangMsgType.button_text, "hero_pro_limit"), string.Empty, rd.txtLeft, PropertyCompareUtil.Instance.GetNumIsPer(rd.numLeft.first + rd.numLeft.second, rd.txtEn), string.Empty);
                                }
                                i++;
                                index++;
                            }
                        }
                    }

					tip_word += "</font>";

                    // Height grows by 35 per listed row and the box moves up by 25 per row.
                    // Example: i = 2, row height 40, dataIndex 3, viewport y 0 gives size 390×100
                    // at Y = 210 + 120 − 50 = 280.
                    cav_bg.setSize(390, 30 + 35 * i);
                    cav_bg.X = 303;
                    cav_bg.Y = 210 - scl.GetViewPort().y + root.Height * dataIndex - 25 * i;
                    cav_bg.Visible = true;
                    // A new text box is added on each touch begin; the end and out handlers remove
                    // all children, so only one is shown at a time.
                    UETextBoxHtml tbh_txt = new UETextBoxHtml();
					tbh_txt.RichTextLayer.SetAnchor (RichTextAnchor.taCENTER);
                    tbh_txt.RichTextLayer.SetWidth(cav_bg.Width - 20);
                    tbh_txt.X = 10;
                    tbh_txt.Y = 10;
                    tbh_txt.RichTextLayer.SetString(UIUtils.FormatHtmlText(tip_word));
                    cav_bg.AddChild(tbh_txt);
                    cav_bg.Visible = true;
                };
                // Touch end and touch out both empty and hide the background, so lifting the
                // finger or sliding off closes the tooltip.
                btn_wen.OnTouchEnd = (DisplayNode s) =>
                {
				    cav_bg.RemoveAllChildren(true);
                    cav_bg.Visible = false;
                };
                btn_wen.OnTouchOut = (DisplayNode s) =>
                {
                    cav_bg.RemoveAllChildren(true);
                    cav_bg.Visible = false;
                };
			}
		}
	}

    /// <summary>
    /// Blank rows sort before filled ones; filled rows order by ascending sort key.
    /// </summary>
    private class PropertyComparer : IComparer<RowData>
    {
        /// <summary>
        /// Because blank rows sort first, the four placeholders update adds stay at the top. Equal
        /// sort keys return 0, and List.Sort is not stable, so rows with the same key may change
        /// order between updates.
        /// </summary>
        int IComparer<RowData>.Compare(RowData x, RowData y)
        {
            if (x.txtLeft.Length != 0 && y.txtLeft.Length == 0)
            {
                return 1;
            }
            if (x.txtLeft.Length == 0 && y.txtLeft.Length != 0)
            {
                return -1;
            }
            if (PropertyCompareUtil.Instance.GetSort(x.txtEn) < PropertyCompareUtil.Instance.GetSort(y.txtEn))
            {
                return -1;
            }
            if (PropertyCompareUtil.Instance.GetSort(x.txtEn) > PropertyCompareUtil.Instance.GetSort(y.txtEn))
            {
                return 1;
            }
            return 0;
        }
    }


    #region table_right
    UEImageBox img_shengxingtx;

    /// <summary>
    /// Fields are set before Init because Init ends in update(), which reads hero, heroInfoUI and
    /// isAtlas, and Init itself reads a widget from heroInfoUI.
    /// </summary>
    public TabUIHeroValue(HeroInfoUI heroInfoUI, HeroData hero, bool isAtlas)
        : base(string.Empty)
    {
        this.hero = hero;
        this.heroInfoUI = heroInfoUI;
        this.isAtlas = isAtlas;
        this.Init(hero);
    }

    UEImageBox img_jinjietx;
    UEGauge gag_shengxing;

    UEImageBox img_shengxingtxStar;
    UEImageBox mNavLastPage;
    UEImageBox mNavNextPage;
        
    UELabel labelhpcz;
    UELabel labelname;
    UECanvas cav_zhangliao;
    UETextButton btn_bangzhuwjsx;
    UEGauge gauge;
    UELabel hpGrow;
    UELabel powerGrow;
    UELabel intelGrow;
    UELabel combat;
    UECanvas cav_shuxinglan;
    UEImageBox img_juexingtx;
    UECanvas cav_yuanfen;
    UELabel lbl_tyjy;
    UELabel lbl_qlzdj;
    UEImageBox img_landian1;
    UEImageBox img_huidian1;
    UEImageBox img_landian2;
    UELabel lbl_sgyf;

    UETextButton btn_yijianqiang;

    private bool isAtlas = false;
	private float targetStarX;
	private float targetStarY;


    /// <summary>
    /// Counts how many of the six slots hold an equip whose qColorId equals the given value; empty
    /// slots are skipped. Example: three slots with qColorId 2 and the argument 2 give 3.
    /// hero.equips needs at least six entries.
    /// </summary>
    public int GetSuitableEquipNum(int jinjieLevel)

    {
        int suitNum = 0;
        for (int i = 0; i < 6; i++)
        {
            if (hero.equips[i] != null && hero.equips[i].equipsConfig.qColorId == jinjieLevel)
            {
                suitNum++;
            }
        }
        return suitNum;
    }

    /// <summary>
    /// Ignores changes for other heroes; on the first matching change it refreshes and removes
    /// itself from OnEquipeChange, so each subscription runs once.
    /// </summary>
    public void equipChangeUpdate(com.GardeVan.Protocol.HeroView currHero)
    {
        if (!currHero.id.Equals(hero.heroView.id))
        {
            return;
        }
        update();
        GameDataManager.Instance.roleData.OnEquipeChange -= equipChangeUpdate;
    }

    /// <summary>
    /// The button stays disabled while the effect plays, and the finish callback refreshes the
    /// panel and re-enables it, so the upgrade cannot be started twice during the animation.
    /// </summary>
    public void showJinjieEffect(com.GardeVan.Protocol.HeroView currHero)
    {
        if (!currHero.id.Equals(hero.heroView.id))
        {
            return;
        }
        btn_jinjiezi.Enable = false;
        // The new HeroView is stored before the effect, so the update() in the callback shows the
        // upgraded values.
        hero.heroView = currHero;
        UEImageBox3dEffect img_jinjietx_effect = root.GetUICustom<UEImageBox3dEffect>("img_jinjietx_effect");
        // Moving the anchor to the centre makes the 1.8 and 1.76 scales grow the effect around its
        // middle.
        img_jinjietx_effect.AnchorPoint.x = img_jinjietx_effect.Width / 2;
        img_jinjietx_effect.AnchorPoint.y = img_jinjietx_effect.Height / 2;
        img_jinjietx_effect.ScaleX = 1.8f;
        img_jinjietx_effect.ScaleY = 1.76f;
        img_jinjietx_effect.Visible = true;
        img_jinjietx_effect.playEffect("/res/xSanguo/effect/ui_wujiang_jinjie01.assetBundles", 2);
        img_jinjietx_effect.playFinishCallback = () =>
        {
            update();
            img_jinjietx_effect.Visible = false;
            btn_jinjiezi.Enable = true;
        };

        MusicMgr.Instance.PlayUIEffectMusic("ui_jinjie");
    }

    /// <summary>
    /// Redraws the stars already held as starNum % 5 icons, plays the effect at the next position,
    /// then adds the new star and starts StarImgFly. Example: starNum 7 draws 2 icons; starNum + 1
    /// = 8 falls in 6–10, so the yue image is used, and the effect sits at startX − 27 + 2 × 55.
    /// </summary>
    public void showStatUpEffect(int starNum)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_wujiangshengxing");
        var cav_star = heroInfoUI.GetUI("cav_star") as UECanvas;
        cav_star.X = heroInfoUI.startXCanvas;
        cav_star.Y = heroInfoUI.startYCanvas;
        cav_star.Visible = true;
        cav_star.ScaleX = 1;
        cav_star.ScaleY = 1;

        cav_star.RemoveAllChildren(true);
        imgStarList.Clear();

        float new_x = 5;
        float new_y = -24;

        for (int i = 0; i < (starNum % 5); ++i)
        {
            UEImageBox imgStar = new UEImageBox();
            string imgStarName = "ui_guanka_xing001";
            // The image depends on which band of five starNum + 1 falls in: 1–5 keeps the default,
            // 6–10 and 11–15 each pick their own image.
            if (6 <= starNum + 1 && starNum + 1 <= 10)
            {
                imgStarName = "ui_guanka_yue001";
            }
            else if (11 <= starNum + 1 && starNum + 1 <= 15)
            {
                imgStarName = "ui_guanka_ri001";
            }
            imgStar.SetImage(LoaderUtils.LoadImage("/common/", imgStarName));
            imgStar.X += i * 55;
            imgStarList.Add(imgStar);
            cav_star.AddChild(imgStarList[i]);
            new_x = i * 35;
        }
        img_shengxingtxStar.X = heroInfoUI.startX - 27 + (starNum % 5) * 55;
        img_shengxingtxStar.Y = new_y + heroInfoUI.startY;
        img_shengxingtxStar.Visible = true;
        // The sprite sheet is loaded only when the image has no region yet, so repeated star-ups
        // reuse the loaded animation.
        if (img_shengxingtxStar.Layout.ImageRegion == null)
        {
            int index = 0;
            string path = "xSanguo/effect/ui_wujiang_shengxing01/output/ui_wujiang_shengxing01.xml";
            AbstractLoader xmlloader = XSanguoUIEditor.Instance.AddAtlas(path);
            path = XSanguoUIEditor.Instance.GetRoot() + "/" + path;
            CPJResource resource = xmlloader.GetAtlasResource(path);
            CSpriteMeta metaData = resource.GetSpriteMeta("ui_wujiang_shengxing01");
            img_shengxingtxStar.Layout.InitFromSprite(UILayoutStyle.Style.SPRITE, metaData, index);
        }
        // In this callback the default image differs from the loop above, while the two other
        // bands use the same names; the new icon goes at index starNum % 5, one place after the
        // redrawn ones.
        img_shengxingtxStar.PlayAnimate(0, 1, (UIImageBox img) =>
        {
            UEImageBox imgStar = new UEImageBox();
            string imgStarName = "ui_common_wujiangxing";
            if (6 <= starNum + 1 && starNum + 1 <= 10)
            {
                imgStarName = "ui_guanka_yue001";
            }
            else if (11 <= starNum + 1 && starNum + 1 <= 15)
            {
                imgStarName = "ui_guanka_ri001";
            }
            imgStar.SetImage(LoaderUtils.LoadImage("/common/", imgStarName));
            imgStar.X += (starNum % 5) * 55;
            cav_star.AddChild(imgStar);

            img_shengxingtxStar.Visible = false;
            imgStarList.Clear();
            UnitySingleton.Instance.StartCoroutine(StarImgFly());
        });
    }

    /// <summary>
    /// Waits 0.3 s, then flies the star canvas to the target point set in update while shrinking it
    /// to 0.3821 over 0.9 s; on arrival it re-enables btn_shengxingzi, shows the property gains,
    /// refreshes the panel and closes shengXingContent.
    /// </summary>
    public IEnumerator StarImgFly()
    {
        yield return new WaitForSeconds(0.3f);
        var img_zhe = heroInfoUI.root.GetUI("img_zhe");
        img_zhe.Visible = true;
        MoveAction move = new MoveAction();
        move.Duration = 0.9f;
        move.TargetX = targetStarX;
        move.TargetY = targetStarY;
        move.TransitionsType = 2;
        ScaleActionEx scalex = new ScaleActionEx();
        scalex.ScaleX = 0.3821f;
        scalex.ScaleY = 0.3821f;
        scalex.Duration = 0.9f;
        scalex.TransitionsType = 2;
        move.ActionFinishCallBack = (IActionCompment sender) =>
        {
            var cav_star = heroInfoUI.GetUI("cav_star") as UECanvas;
            cav_star.Visible = false;
            btn_shengxingzi.Enable = true;

            currentPropValues = getCurrentProp();
            // Only the hp difference decides whether the three gain texts are shown; power and
            // magic differences are shown as computed, even when zero. When nothing is shown the
            // overlay is hidden here instead of in FinishTipShow.
            if (currentPropValues[0] - previousPropValues[0] > 0)
            {
                ShowFlyTxt(new List<string>()
				{
					LangManager.GetMsg(LangMsgType.base_ui, "state_483")+(currentPropValues[0] - previousPropValues[0]),
					LangManager.GetMsg(LangMsgType.base_ui, "state_484")+(currentPropValues[1] - previousPropValues[1]),
					LangManager.GetMsg(LangMsgType.base_ui, "state_485")+(currentPropValues[2] - previousPropValues[2])
				}, new Point2D(500, 400));
            }
            else
            {
                heroInfoUI.root.GetUI("img_zhe").Visible = false;
            }
            update();
            if (shengXingContent != null)
            {
                shengXingContent.Close();
            }
        };
        (heroInfoUI.GetUI("cav_star") as UECanvas).AddAction(move);
        (heroInfoUI.GetUI("cav_star") as UECanvas).AddAction(scalex);
    }

    /// <summary>
    /// Hides the overlay that StarImgFly shows; each lookup is null-checked, so it can be called
    /// after the panel or its root is gone.
    /// </summary>
    public void FinishTipShow()
    {
        if (heroInfoUI != null && heroInfoUI.root != null && heroInfoUI.root.GetUI("img_zhe") != null)
        {
            heroInfoUI.root.GetUI("img_zhe").Visible = false;
        }
    }

    /// <summary>
    /// currIndex从0开始
    /// </summary>
    /// <param name="tips"></param>
    /// <param name="point"></param>
    /// <param name="currIndex"></param>
    public void ShowFlyTxt(List<string> tips, Point2D point, int currIndex = 0)
    {
        for (int i = 0; i < tips.Count; i++)
        {
            var func = XSanguoLuaEngine.Lua.getFunction("BubbleTips.SpecialShowText");
            func.Call(tips[i], 26, point, 0xFF00FF00u, this);
        }
    }

    /// <summary>
    /// Refreshes the upgrade red dots, the gauge and the btn_jinjiezi text from the current item
    /// counts, gold and configs. It is also assigned to OnGoldChange in Init, so gold changes
    /// redraw it.
    /// </summary>
    public void updateTx()
    {
        //升阶素材
        int quality = hero.heroView.qualityLevel;
        float percent = 0;
        numJunling = 0;

        PropsItemData itemjbh = GameDataManager.Instance.itemData.GetItemByTemplateId("med3");
        if (itemjbh != null && itemjbh.itemView != null)
        {
            numJunling = itemjbh.itemView.num;
        }
        if (levelUpList.Count >= quality + 1)
        {
            // Ratio of held items to the next level's Advanced count, clamped to 0–1; percent can
            // be exactly 1 only when enough are held. Example: 30 held and 20 needed give 1.5,
            // clamped to 1; 10 held give 0.5.
            percent = Mathf.Clamp01(numJunling / (float)GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(quality + 1)[0].Advanced);
        }
        if (img_jinjietx == null)
        {
            img_jinjietx = root.GetUI("img_jinjietx") as UEImageBox;
        }
        // The dot shows when the next jinjie level is affordable in items, gold and hero level,
        // or, failing that, when canBreak reports a possible break and canNotDoBreakTip finds
        // nothing missing.
        if (percent == 1 && quality < levelUpList.Count && GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(quality + 1)[0].Spend <= GameDataManager.Instance.roleData.roleView.jinbi
            && GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(quality + 1)[0].General_Lv <= hero.heroView.level
            && levelUpList.Count > quality)
        {
            img_jinjietx.Visible = true;
        }
        else if ((canBreak() == 1) && (canNotDoBreakTip() == null))
        {
            img_jinjietx.Visible = true;
        }
        else
        {
            img_jinjietx.Visible = false;
        }

        // State 1 or 2 shows the break text and state 0 the state_486 text; update later sets the
        // same break text again for states 1 and 2.
        byte breakRes = canBreak();
        if ((breakRes == 1) || (breakRes == 2))
        {
            if (btn_jinjiezi != null)
            {
                btn_jinjiezi.SetButtonText(LangManager.GetMsg(LangMsgType.button_text, "button_text_break"));//突破
            }
        }
        else
        {
            if (breakRes == 0)
            {
                if (btn_jinjiezi != null)
                {
                    btn_jinjiezi.SetButtonText(LangManager.GetMsg(LangMsgType.base_ui, "state_486"));//"进阶"
                }
            }
        }

        //升星素材
        if (gag_shengxing == null)
        {
            gag_shengxing = root.GetUI("gag_shengxing") as UEGauge;
        }
        // At 15 stars the gauge is full with the state_487 text; below that it shows held soul
        // items over the StarUp cost of the current star. Example: star 3, StarUp 50 and 20 held
        // give 0.4 and "20/50". The star-up list for the hero's QColor must have more than star
        // entries.
        if (hero.heroView.star >= 15)
        {
            gag_shengxing.Percent = 1;
            gag_shengxing.Text = LangManager.GetMsg(LangMsgType.base_ui, "state_487");//"MAX";
        }
        else
        {
            numJianghun = 0;
            var itemjh = GameDataManager.Instance.itemData.GetItemByTemplateId("s" + hero.heroConfig.ID);
            if (itemjh != null && itemjh.itemView != null)
            {
                numJianghun = itemjh.itemView.num;
            }
            gag_shengxing.Percent = Mathf.Clamp01((float)(numJianghun) / (float)GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[hero.heroView.star].StarUp);
            gag_shengxing.Text = (numJianghun).ToString() + "/" + (GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[hero.heroView.star].StarUp).ToString();
        }
        if (img_shengxingtx == null)
        {
            img_shengxingtx = root.GetUI("img_shengxingtx") as UEImageBox;
        }
        // The red dot is limited to heroes under 5 stars, so from 5 to 14 stars the gauge still
        // fills but the dot stays hidden.
        if ((hero.heroView.star < 5) && (GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[hero.heroView.star].StarUp <= numJianghun)
            && (GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[hero.heroView.star].Spend <= GameDataManager.Instance.roleData.roleView.jinbi))
        {
            img_shengxingtx.Visible = true;
        }
        else
        {
            img_shengxingtx.Visible = false;
        }
    }

    #region 父类方法实现
    /// <summary>
    /// 更新面板内容
    /// </summary>
    public void update()
    {
        if (IsDispose)
        {
            return;
        }
        heroInfoUI.CheckAttendantRedDot(hero);
        heroInfoUI.updateYuanfenRedDot();
        levelUpList = GameConfigManager.Instance.levelUpConfig.GetLevelUpsByHeroID(hero.heroView.templateId);
        if (cav_zhangliao == null)
        {
            cav_zhangliao = root.GetUI("cav_zhangliao") as UECanvas;
        }
        if (cav_zhangliao == null)
        {
            return;
        }
        cav_zhangliao.RemoveAllChildren(true);
        if (img_juexingtx == null)
        {
            img_juexingtx = root.GetUI("img_juexingtx") as UEImageBox;
            img_juexingtx.X = 15;
            img_juexingtx.Y = 83;
            img_juexingtx.ScaleX = 2;
            img_juexingtx.ScaleY = 2;
            img_juexingtx.Visible = false;
        }
        // A new card is built on every update; the RemoveAllChildren call before this removed the
        // previous one.
        card = new MFUIHeroCard(hero);
		// The fly target is worked out once, using zero as "not set": X = cav_zhangliao.X +
		// cav_nr.X + 135 and Y is the bottom of cav_zhangliao plus cav_nr.Y − 5.
		if (targetStarX == 0) {
			targetStarX = (cav_zhangliao.X + ((UECanvas)heroInfoUI.GetUI("cav_nr")).X) + 135;
			targetStarY = cav_zhangliao.Y+(cav_zhangliao.Height)+((UECanvas)heroInfoUI.GetUI("cav_nr")).Y-5;
		}
        card.SetAllExpectedSize(cav_zhangliao.Width, cav_zhangliao.Height);
        cav_zhangliao.AddChild(card);

        if ((mNavLastPage == null) || (mNavNextPage == null))
        {
            mNavLastPage = root.GetUI("img_shangyige") as UEImageBox;
            mNavNextPage = root.GetUI("img_xiayige") as UEImageBox;
        }
        // Arrows hide at the ends of the list. Example: with three heroes, index 0 hides the
        // previous arrow and shows the next one, index 2 does the reverse, and no list hides both.
        if (heroInfoUI.heroList != null)
        {
            if (heroInfoUI.heroIndex == (heroInfoUI.heroList.Count - 1))
            {
                mNavNextPage.Visible = false;
            }
            else
            {
                mNavNextPage.Visible = true;
            }

            if (heroInfoUI.heroIndex == 0)
            {
                mNavLastPage.Visible = false;
            }
            else
            {
                mNavLastPage.Visible = true;
            }
        }
        else
        {
            mNavNextPage.Visible = false;
            mNavLastPage.Visible = false;
        }

        heroInfoUI.RefreshBtnWakeUp();

        if (labelhpcz == null)
        {
            labelhpcz = root.GetUI("lbl_hpcz2") as UELabel;
        }

        if (labelname == null)
        {
            labelname = root.GetUI("lbl_wujiangshuxing_ming") as UELabel;
        }
        labelname.Text = hero.heroView.name;
        labelname.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBAInt(hero.heroView.qColor));
        if (gauge == null)
        {
            gauge = root.GetUI("gag_exp2") as UEGauge;
        }
        gauge.Text = "Lv." + hero.heroView.level;
        // Experience ratio capped at 1. Example: exp 450 of 600 gives 0.75; a stored exp above
        // levelupExp shows a full bar.
        float gau_per = (float)hero.heroView.exp / hero.heroView.levelupExp;
        if (gau_per > 1)
        {
            gau_per = 1;
        }
        gauge.Percent = gau_per;
        if (hpGrow == null)
        {
            hpGrow = root.GetUI("lbl_hpcz2") as UELabel;
        }
        hpGrow.Text = (hero.heroView.hpGrow).ToString();

        if (powerGrow == null)
        {
            powerGrow = root.GetUI("lbl_wlcz2") as UELabel;
        }
        powerGrow.Text = (hero.heroView.powerGrow).ToString();

        if (intelGrow == null)
        {
            intelGrow = root.GetUI("lbl_zlcz2") as UELabel;
        }
        intelGrow.Text = (hero.heroView.intelGrow).ToString();

        // Set up once: while the GUIDE_INDEX_HERO_SKILL guide is pending outside atlas mode the
        // relation scroll is locked, and its touch handlers are the tab handlers, so tapping the
        // relation area behaves like the details button.
        if (scrollbar == null)
        {
            scrollbar = root.GetUICustom<ScrollBar>("cav_bianxian");
            scl_yuanfen = root.GetUICustom<UEScrollPanEx>("scl_yuanfen");
			if(GuideUtil.need_guide("GUIDE_INDEX_HERO_SKILL") && !this.isAtlas){
				scl_yuanfen.Enable =false;
				scl_yuanfen.EnableScrollV = false;
			}
            scrollbar.Initialize(scl_yuanfen);

			scl_yuanfen.OnTouchBegin = OnTabButtonBegin;
			scl_yuanfen.OnTouchClick = OnTabButtonClick;
			scl_yuanfen.OnTouchMove = OnTabButtonMove;
        }
        if (scl_sxgddi == null)
        {
            scl_sxgddi = root.GetUICustom<UEScrollPanEx>("scl_sxgddi");
        }
        scl_sxgddi.EnableElasticity = true;
        // The grid and previous adapter are cleared before rebuilding; disposing the adapter also
        // removes the tooltip backgrounds it attached to the HeroInfoUI root.
        scl_sxgddi.ClearGrid();
        if (mValueList != null)
        {
            mValueList.RemoveAll();
            if(valueListAdapter != null){
                valueListAdapter.Dispose();
            }
        }

		if (mValueList == null)
		{
			mValueList = new MFUIVScrollGrid<RowData>();
		}
		mValueList.ColumnNum = 1;

        list_values.Clear();
        int num_values = hero.heroView.properties.Length;
        // Element 0 is read here, so properties must have at least one entry or this throws.
        string init_prop_type = hero.heroView.properties[0].code;
        int init_prop_value = hero.heroView.properties[0].value;
        RowData r1d;

        r1d = new RowData();
        int countForEle = 0;//用来判断是否是全名还是两个字的属性，全名两个字处理
        // Four blank rows go first. RowData is a struct, so Add stores a copy of r1d, and a new
        // IntIntPair per iteration keeps rows from sharing one pair object.
        for (int i = 0; i < 4; i++)
        {
            r1d.numLeft = new com.GardeVan.Protocol.IntIntPair();
            r1d.numLeft.first = -1;
            r1d.numLeft.second = -1;
            r1d.txtLeft = string.Empty;
            r1d.txtEn = string.Empty;
            list_values.Add(r1d);
        }
        for (int i = 0; i < hero.heroView.properties.Length; i++)
        {
            GrowableProperty p = hero.heroView.properties[i];

            // Null properties and those whose sort key is 200 get no row.
            if (p == null || (PropertyCompareUtil.Instance.GetSort(hero.heroView.properties[i].code) == 200))
            {
                continue;
            }
            // A row is added when the property has a positive value or growth, or is a main type.
            // first is set only for main types or positive values, otherwise it keeps the value a
            // new IntIntPair starts with. Example: value 0, grow 15, not main gives second 15.
            if (p.value > 0 || p.grow > 0 || PropertyCompareUtil.Instance.IsMainType(hero.heroView.properties[i].code))
            {
                r1d.numLeft = new com.GardeVan.Protocol.IntIntPair();
                if (PropertyCompareUtil.Instance.IsMainType(hero.heroView.properties[i].code) || p.value > 0)
                {
                    r1d.numLeft.first = p.value;
                }
                r1d.numLeft.second = (int) p.grow;
                r1d.txtLeft = PropertyCompareUtil.Instance.GetShowText(hero.heroView.properties[i].code) + "：";
                r1d.txtEn = hero.heroView.properties[i].code;
                if (PropertyCompareUtil.Instance.GetShowText(hero.heroView.properties[i].code).Length == 2)
                {
                    countForEle++;
                }
                list_values.Add(r1d);
            }
        }
        // After sorting, the blank rows lead, followed by the filled rows by ascending sort key.
        list_values.Sort(new PropertyComparer());
        if (list_values != null)
        {
			// A new adapter per update; heroInfoUI is passed as parent because ParseData casts
			// parent to HeroInfoUI.
			valueListAdapter = new ValueListAdapter(heroInfoUI, scl_sxgddi,list_values);
			mValueList.Init(list_values, (MFUICollectionAdapter<RowData>)valueListAdapter, (DisplayNode)scl_sxgddi);
		}

        if (combat == null)
        {
            combat = root.GetUI("lbl_zhandouli2") as UELabel;
        }
        combat.Text = hero.heroView.compositeCombat.ToString();



        updateTx();

        if (btn_xiangqing == null)
        {
            btn_xiangqing = root.GetUI("btn_xiangqing") as UETextButton;
			btn_xiangqing.OnTouchBegin = OnTabButtonBegin;
            btn_xiangqing.OnTouchClick = OnTabButtonClick;
        }

        if (btn_jinjiezi == null)
        {
            btn_jinjiezi = root.GetUI("btn_jinjiezi") as UETextButton;
            btn_jinjiezi.OnTouchClick = OnTabButtonClick;
        }
        // State 2 makes the button visible with the break text and state 1 only sets the text;
        // state 0 leaves the text updateTx chose.
        byte breakRes = canBreak();
        if (breakRes == 2)
        {
            btn_jinjiezi.Visible = true;
            btn_jinjiezi.SetButtonText(LangManager.GetMsg(LangMsgType.button_text, "button_text_break"));//突破
        }
        else if (breakRes == 1)
        {
            btn_jinjiezi.SetButtonText(LangManager.GetMsg(LangMsgType.button_text, "button_text_break"));//突破
        }

        if (btn_shengxingzi == null)
        {
            btn_shengxingzi = root.GetUI("btn_shengxingzi") as UETextButton;
            btn_shengxingzi.OnTouchClick = OnTabButtonClick;
        }

        if (cav_xiangying2 == null)
        {
            cav_xiangying2 = root.GetUI("cav_xiangying2") as UECanvas;
            cav_xiangying2.OnTouchClick = OnTabButtonClick;
        }

        if (btn_jiaxing == null)
        {
            btn_jiaxing = root.GetUI("btn_jiaxing") as UETextButton;
            btn_jiaxing.OnTouchClick = OnTabButtonClick;
        }

        if (btn_jiajineng == null)
        {
            btn_jiajineng = root.GetUI("btn_jiajineng") as UETextButton;
            btn_jiajineng.OnTouchClick = OnTabButtonClick;
        }

        // Set up once: a tap on the property bar opens the pill UI, and touch begin, out and end
        // copy the pressed state onto btn_jiajineng.
        if (cav_shuxinglan == null)
        {
            var cav_name = root.GetUI("cav_wujiangming");
            cav_name.TouchPassHere = true;
            cav_shuxinglan = root.GetUI("cav_shuxinglan") as UECanvas;
            cav_shuxinglan.OnTouchClick = AreaPlusImgClick;
            cav_shuxinglan.OnTouchBegin = AreaPlusImgClickShow;
            cav_shuxinglan.OnTouchOut = AreaPlusImgClickShowReset;
            cav_shuxinglan.OnTouchEnd = AreaPlusImgClickShowReset;
        }

        // The relation dictionaries are rebuilt before updateYuanfen, which reads them through
        // isActiveRelations and GetRelationLevel.
        yuanfenPara = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.activeRelations);
        yuanfenLevelUp = IceConvertHelper.ConvertIntIntPairsMulti(hero.heroView.levelupRelations);
        if (cav_yuanfen == null)
        {
            cav_yuanfen = root.GetUI("cav_yuanfen") as UECanvas;
        }

        if (lbl_tyjy == null)
        {
            lbl_tyjy = root.GetUI("lbl_tyjy") as UELabel;
        }

        if (lbl_qlzdj == null)
        {
            lbl_qlzdj = root.GetUI("lbl_qlzdj") as UELabel;
        }

        if (img_landian1 == null)
        {
            img_landian1 = root.GetUI("img_landian1") as UEImageBox;
        }
        if (img_huidian1 == null)
        {
            img_huidian1 = root.GetUI("img_huidian1") as UEImageBox;
        }
        if (img_landian2 == null)
        {
            img_landian2 = root.GetUI("img_landian2") as UEImageBox;
        }

        if (lbl_sgyf == null)
        {
            lbl_sgyf = root.GetUI("lbl_sgyf") as UELabel;
        }
        //"三国宿命(0/22)"

        yuanfenBuffConfig = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByYuanfenIDOriginOrder(hero.heroConfig.YuanfenAll);
        // Relation cells are built for the hero shown; paging to a hero with another number of
        // relations disposes them and builds his.
        if (yuanfenScrollNode == null || yuanfenScrollNode.Length != yuanfenBuffConfig.Count)
        {
            if (yuanfenScrollNode != null)
            {
                foreach (UERoot node in yuanfenScrollNode)
                {
                    node.Dispose();
                }
            }
            yuanfenScrollNode = new UERoot[yuanfenBuffConfig.Count];

            for (int i = 0; i < yuanfenBuffConfig.Count; i++)
            {
                yuanfenScrollNode[i] = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_neirong005.gui.xml") as UERoot;
                // All cells come from the same layout file, so the width and height left by the
                // last cell serve as the grid cell size.
                yuanfenW = yuanfenScrollNode[i].Bounds.width;
                yuanfenH = yuanfenScrollNode[i].Bounds.height;
                yuanfenScrollNode[i].Enable = false;
            }
        }
        updateYuanfen();
        scl_yuanfen.EnableElasticity = true;
        scl_yuanfen.ClearGrid();
        scl_yuanfen.OnChildEnterBounds = OnChildEnterBounds;
        // Two columns, so rows round up. Example: 7 relations give (7 + 1) / 2 = 4 rows, the last
        // with one cell.
        int r_row = (yuanfenBuffConfig.Count + 1) / 2;
        scl_yuanfen.StopScroll();
        scl_yuanfen.Initialize(yuanfenW, yuanfenH, r_row, 2);

        // The count is concatenated after the state_488 message, giving text such as "…3/7)" for 3
        // active of 7.
        lbl_sgyf.Text = LangManager.GetMsg(LangMsgType.base_ui, "state_488")+openCountYuanfen + "/" + yuanfenBuffConfig.Count + ")";

        if (btn_yijianqiang == null)
        {
            btn_yijianqiang = root.GetUI("btn_yijianqiang") as UETextButton;
            // Set up once. An empty heroView.equips gives a toast; otherwise the strengthening UI
            // opens only if some worn equip is below StrengMax for the role's level, else a
            // different toast.
            btn_yijianqiang.OnTouchClick = s =>
            {
                bool has_low_level_equip = false;
                if (hero.heroView.equips.Length == 0)
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.equip_ui, "equip_hero_empty"));//没有可强化的装备
                }
                else
                {
                    foreach (var i in hero.equips)
                    {
                        if (i != null && 
                            i.equipView.level < GameDataManager.Instance.roleData.GetRoleLevelUpConfig (GameDataManager.Instance.roleData.roleView.level).StrengMax)
                        {
                            has_low_level_equip = true;
                            break;
                        }
                    }
                    if (has_low_level_equip)
                    {
                        new HeroEquipStrenthUI(hero, this).Show();
                    }
                    else
                    {
                        Tip.Toast(LangManager.GetMsg(LangMsgType.equip_ui, "equip_hero_equip_level_max"));//装备均已强化满级
                    }
                }
            };
        }
        // Both dots show while the hero's level is below twice the role level. Example: role level
        // 30 shows them until the hero reaches 60.
        if (hero.heroView.level < (GameDataManager.Instance.roleData.roleView.level * 2))
        {
            img_shengjitx.Visible = true;
            img_jiajinengtx.Visible = true;
        }
        else
        {
            img_shengjitx.Visible = false;
            img_jiajinengtx.Visible = false;
        }

        // Equipment slots are filled only outside atlas mode; in atlas mode the block below
        // disables the action buttons and hides every red dot.
        if (isAtlas == false)
        {
            initEquipData(-1);
        }

        if (isAtlas == true)
        {
            // When NavToArgs holds exactly two values, btn_jiaxing is also disabled.
            object[] val = (object[])GameDataManager.Instance.roleData.extendData["NavToArgs"];
            if (val != null && (val.Length == 2))
            {
                btn_jiaxing.Disable = true;
                btn_jiaxing.Enable = false;
            }

            btn_shengxingzi.Disable = true;
            btn_shengxingzi.Enable = false;
            btn_jinjiezi.Disable = true;
            btn_jinjiezi.Enable = false;
            btn_yijianqiang.Disable = true;
            btn_yijianqiang.Enable = false;
            btn_jiajineng.Disable = true;
            btn_jiajineng.Enable = false;

            img_shengxingtx.StopAnimate();
            img_shengxingtx.Visible = false;
            img_jinjietx.StopAnimate();
            img_jinjietx.Visible = false;
            img_shengjitx.Visible = false;
            img_jiajinengtx.Visible = false;
        }


        heroInfoUI.RefreshBtnWakeUp();

    }
    #endregion
    #endregion

    
    /// <summary>
    /// Fills every relation cell: name, one of two icons by Type, and the active or inactive look.
    /// Active cells count toward openCountYuanfen and take the larger of Color and relation level
    /// as quality colour. Example: Color 2 and level 3 give quality 3; inactive cells are grey and
    /// disabled.
    /// </summary>
    private void updateYuanfen()
    {
        openCountYuanfen = 0;
        for (int i = 0; i < yuanfenBuffConfig.Count; i++)
        {
            UELabel lbl_yuanfen = yuanfenScrollNode[i].GetUI("lbl_yuanfen") as UELabel;
            lbl_yuanfen.Text = yuanfenBuffConfig[i].Name;
            // Type is compared with a localised message, so both sides come from the same language
            // data.
            if (yuanfenBuffConfig[i].Type.Equals(LangManager.GetMsg(LangMsgType.base_ui, "state_489")))//将
            {
                (yuanfenScrollNode[i].GetUI("img_yuanfen") as UEImageBox).Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_rwyf001"), UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8);
            }
            else
            {
                (yuanfenScrollNode[i].GetUI("img_yuanfen") as UEImageBox).Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_common_zbyf001"), UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8);
            }
            if (isActiveRelations(hero, yuanfenBuffConfig[i]))
            {
                (yuanfenScrollNode[i].GetUI("img_yuanfen") as UEImageBox).Disable = false;
                openCountYuanfen++;
                if (yuanfenBuffConfig[i].Color > 0 || GetRelationLevel(yuanfenBuffConfig[i].ID) > 0)
                {
                    int q_color = yuanfenBuffConfig[i].Color > GetRelationLevel(yuanfenBuffConfig[i].ID) ? yuanfenBuffConfig[i].Color : GetRelationLevel(yuanfenBuffConfig[i].ID);
                    lbl_yuanfen.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA((com.GardeVan.Protocol.QualityColor)q_color));
                }

            }
            else
            {
                lbl_yuanfen.SetTextColor(0x646464FFu);
                (yuanfenScrollNode[i].GetUI("img_yuanfen") as UEImageBox).Disable = true;
            }
        }
    }

    #region equip
    /// <summary>
    /// Checks slots 0 to 5 in order and sends the Lua guide a fixed pair of numbers for the first
    /// occupied slot; with every slot empty nothing is called.
    /// </summary>
    private void drawPrepareChangeEquipPos()
    {
        if (hero.equips[0] != null)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 0, 0, heroInfoUI.root, heroInfoUI.root);
        }
        else if (hero.equips[1] != null)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 2, 0, heroInfoUI.root, heroInfoUI.root);
        }
        else if (hero.equips[2] != null)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 1, 0, heroInfoUI.root, heroInfoUI.root);
        }
        else if (hero.equips[3] != null)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 1, 1, heroInfoUI.root, heroInfoUI.root);
        }
        else if (hero.equips[4] != null)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 0, 1, heroInfoUI.root, heroInfoUI.root);
        }
        else if (hero.equips[5] != null)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 2, 1, heroInfoUI.root, heroInfoUI.root);
        }
    }
    #endregion
    
    private DisplayNode OnChildEnterBounds(int gx, int gy)
    {
        // The relation grid has two columns, so cell (gx, gy) maps to list index gy * 2 + gx; for
        // example cell (1, 2) is entry 5. With an odd count the last row's second cell stays empty.
        int index = gy * 2 + gx;
        // Cells past the last relation return null, so the grid leaves them empty.
        return index < yuanfenScrollNode.Length ? yuanfenScrollNode[index] : null;
    }

    /// <summary>
    /// Plays the button sound and opens the pill UI, which JumpEatPillUI does only outside atlas
    /// mode.
    /// </summary>
    private void AreaPlusImgClick(DisplayNode s)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
        JumpEatPillUI();
    }

    /// <summary>
    /// Touching the property bar shows btn_jiajineng pressed; AreaPlusImgClickShowReset clears it
    /// on touch end or out.
    /// </summary>
    private void AreaPlusImgClickShow(DisplayNode s)
    {
        if (btn_jiajineng != null)
        {
            btn_jiajineng.GetBaseButton().IsTouching = true;
        }
    }

    private void AreaPlusImgClickShowReset(DisplayNode s)
    {
        if (btn_jiajineng != null)
        {
            btn_jiajineng.GetBaseButton().IsTouching = false;
        }
    }

    void JumpEatPillUI()
    {
        if (isAtlas == false)
        {
            LuaSupport.CallLuaClassMethodT("script.State.StateEatPills.SoldierEatUI", "Show", hero, this);
        }
    }

    /// <summary>
    /// Returns the message for the first unmet break requirement in a fixed order: missing config,
    /// med3 count, tdan count, gold, hero level. Null means everything is met. Example: enough
    /// items but too little gold returns the tip_break_nomoney text even if the level is also too
    /// low.
    /// </summary>
    public string canNotDoBreakTip()
    {
        int breakNums = hero.heroView.breakLevel;
        int tdanNum = 0;
        int num_med3 = 0;
        PropsItemData itemtdan = GameDataManager.Instance.itemData.GetItemByTemplateId("tdan");
        if (itemtdan != null && itemtdan.itemView != null)
        {
            tdanNum = itemtdan.itemView.num;
        }
        itemtdan = null;
        itemtdan = GameDataManager.Instance.itemData.GetItemByTemplateId("med3");
        if (itemtdan != null && itemtdan.itemView != null)
        {
            num_med3 = itemtdan.itemView.num;
        }

        YuanfenUnLock breakConf = GameConfigManager.Instance.heroConfig.GetBreakLvUpConfigByBreakLv(breakNums + 1);
        if (breakConf == null)
        {
            return LangManager.GetMsg(LangMsgType.button_text, "tip_break_noconfig");
        }
        if (num_med3 < breakConf.ReqMed3)
        {
            return LangManager.GetMsg(LangMsgType.button_text, "tip_break_nomed");
        }
        if (tdanNum < breakConf.ReqTdan)
        {
            return LangManager.GetMsg(LangMsgType.button_text, "tip_break_nopill");
        }
        if (GameDataManager.Instance.roleData.roleView.jinbi < breakConf.Spend)
        {
            return LangManager.GetMsg(LangMsgType.button_text, "tip_break_nomoney");
        }
        if (hero.heroView.level < breakConf.ReqLevel)
        {
            return string.Format(LangManager.GetMsg(LangMsgType.button_text, "tip_break_nolevel"), breakConf.ReqLevel.ToString());
        }
        return null;
    }

    /// <summary>
    /// 0 while levelUpList has more entries than qualityLevel, so a normal jinjie still exists.
    /// Otherwise 2 when there is no break config or breakLevel has reached its count, and 1 when a
    /// break is possible. Example: 5 entries, quality 5, 3 break entries, breakLevel 1 gives 1. A
    /// null levelUpList gives 0.
    /// </summary>
    public byte canBreak()
    {
        if (levelUpList != null && levelUpList.Count <= hero.heroView.qualityLevel)
        {
            int breakLevel = hero.heroView.breakLevel;
            if (breakLevelUpList == null || breakLevelUpList.Count == 0)
            {
                Debuger.LogError("canBreak()" + hero.heroView.templateId + "break config is null");
                return 2;
            }
            if (breakLevel >= breakLevelUpList.Count)
            {
                return 2;
            }
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Same test as the first red-dot branch in updateTx, returned instead of drawn; it also
    /// overwrites the static numJunling.
    /// </summary>
    public bool canJinjie()
    {
        int quality = hero.heroView.qualityLevel;
        float percent = 0;
        numJunling = 0;
        PropsItemData itemjbh = GameDataManager.Instance.itemData.GetItemByTemplateId("med3");
        if (itemjbh != null && itemjbh.itemView != null)
        {
            numJunling = itemjbh.itemView.num;
        }
        if (levelUpList.Count >= quality + 1)
        {
            percent = Mathf.Clamp01(numJunling / (float)GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(quality + 1)[0].Advanced);
        }
        return percent == 1 && quality < levelUpList.Count
            && GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(quality + 1)[0].Spend <= GameDataManager.Instance.roleData.roleView.jinbi
            && GameConfigManager.Instance.heroConfig.GetLevelUpConsumeConfigByQLevel(quality + 1)[0].General_Lv <= hero.heroView.level
            && levelUpList.Count > quality;
    }

    /// <summary>
    /// Same condition as the star-up red dot in updateTx; false when the hero's soul item is
    /// missing.
    /// </summary>
    public bool canShengxing()
    {
        PropsItemData itemjh = GameDataManager.Instance.itemData.GetItemByTemplateId("s" + hero.heroConfig.ID);
        if (itemjh == null || itemjh.itemView == null)
        {
            return false;
        }
        return hero.heroView.star < 5
            && GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[hero.heroView.star].StarUp <= itemjh.itemView.num
            && GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[hero.heroView.star].Spend <= GameDataManager.Instance.roleData.roleView.jinbi;
    }

    /// <summary>
    /// Break configs load first because update, at the end, calls canBreak. OnHeroChange is added
    /// with +=, but OnGoldChange and OnEquipChange are assigned with =, which replaces any handler
    /// already there. heroInfoUI must be set before this runs.
    /// </summary>
    public void Init(HeroData hero)
    {
        breakLevelUpList = GameConfigManager.Instance.levelUpConfig.GetBreakLevelUpsByHeroID(hero.heroView.templateId);
        GameDataManager.Instance.roleData.OnHeroChange += update;
        GameDataManager.Instance.roleData.OnGoldChange = updateTx;
        GameDataManager.Instance.equipData.OnEquipChange = OnEquipChange;
        root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_neirong003.gui.xml") as UERoot;
        starUpList = GameConfigManager.Instance.roleConfig.starupConfig;
        AddChild(root);
        cav_yfnrdi = root.GetUI("cav_yfnrdi") as UECanvas;
        cav_yfnrdi.TouchPassHere = true;
        cav_zhuangbeidi = root.GetUI("cav_zhuangbeidi") as UECanvas;

        // Slot order here fixes the slot index used everywhere else in the class.
        string[] equipNames = { "cav_tou", "cav_shi", "cav_yi", "cav_xie", "cav_wu", "cav_bao" };
        equips = new UECanvas[equipNames.Length];
        for (int i = 0; i < equipNames.Length; i++)
        {
            equips[i] = root.GetUI(equipNames[i]) as UECanvas;
        }

        // Seven names for six slots; the last two are the alternatives for slot 5.
        string[] imgNames = { "img_toubu", "img_shipin", "img_yifu", "img_xiezi", "img_wuqi", "img_baowu", "img_mapi" };
        equip_img = new UEImageBox[imgNames.Length];
        for (int i = 0; i < imgNames.Length; i++)
        {
            equip_img[i] = root.GetUI(imgNames[i]) as UEImageBox;
        }

        // The suffix order maps slot 1 to 003 and slot 2 to 002, so widget names and slot indexes
        // differ in those two places.
        string[] effectSuffixes = { "001", "003", "002", "004", "005", "006" };
        equip_effect_genghuan = new UEImageBox[effectSuffixes.Length];
        equip_effect_equip = new UEImageBox[effectSuffixes.Length];
        for (int i = 0; i < effectSuffixes.Length; i++)
        {
            equip_effect_genghuan[i] = root.GetUI("img_genghuantx" + effectSuffixes[i]) as UEImageBox;
        }
        for (int i = 0; i < effectSuffixes.Length; i++)
        {
            equip_effect_equip[i] = root.GetUI("img_taozhuangtx" + effectSuffixes[i]) as UEImageBox;
        }

        string[] addNames = { "cav_toubuc", "cavshipinc", "cav_yifuc", "cav_xiezic", "cav_wuqic", "cav_baoc" };
        equip_img_add = new UECanvas[addNames.Length];
        for (int i = 0; i < addNames.Length; i++)
        {
            equip_img_add[i] = root.GetUI(addNames[i]) as UECanvas;
        }
        foreach (UECanvas addCanvas in equip_img_add)
        {
            addCanvas.Enable = false;
        }

        string[] selectNames = { "img_xuanzhong_tou", "img_xuanzhong_shi", "img_xuanzhong_yifu", "img_xuanzhong_xie", "img_xuanzhong_wuqi", "img_xuanzhong_ma" };
        equip_select = new UEImageBox[selectNames.Length];
        for (int i = 0; i < selectNames.Length; i++)
        {
            equip_select[i] = root.GetUI(selectNames[i]) as UEImageBox;
        }

        string[] changeNames = { "img_toutx", "img_shitx", "img_yitx", "img_xietx", "img_wutx", "img_baotx" };
        equip_can_change = new UEImageBox[changeNames.Length];
        for (int i = 0; i < changeNames.Length; i++)
        {
            equip_can_change[i] = root.GetUI(changeNames[i]) as UEImageBox;
        }

        UEImageBox lastPage = root.GetUI("img_shangyige") as UEImageBox;
        UEImageBox nextPage = root.GetUI("img_xiayige") as UEImageBox;
        lastPage.Enable = true;
        nextPage.Enable = true;
        lastPage.OnTouchClick = OnLeftNav;
        nextPage.OnTouchClick = OnRightNav;

        // Each arrow gets a one-second MoveRoundAction toward a point 12 units from where it sits,
        // the previous arrow to the right and the next arrow to the left.
        MoveRoundAction lastPageRound = new MoveRoundAction();
        lastPageRound.Duration = 1;
        lastPageRound.TargetX = lastPage.X + 12;
        lastPageRound.TargetY = lastPage.Y;
        lastPageRound.TransitionsType = 0;
        lastPage.AddAction(lastPageRound);

        MoveRoundAction nextPageRound = new MoveRoundAction();
        nextPageRound.Duration = 1;
        nextPageRound.TargetX = nextPage.X - 12;
        nextPageRound.TargetY = nextPage.Y;
        nextPageRound.TransitionsType = 0;
        nextPage.AddAction(nextPageRound);

        // Unlike the other widgets, this one is looked up on heroInfoUI, and it is the node
        // showStatUpEffect animates.
        img_shengxingtxStar = heroInfoUI.GetUI("img_shengxingtx") as UEImageBox;
        img_shengjitx = root.GetUI("img_shengjitx") as UEImageBox;
        img_jiajinengtx = root.GetUI("img_jiajinengtx") as UEImageBox;
        btn_bangzhuwjsx = root.GetUI("btn_bangzhuwjsx") as UETextButton;
        // Opens the Lua help screen with a fixed layout path and the HeroProperty key.
        btn_bangzhuwjsx.OnTouchClick = showHeroProperty;
        update();
    }

    private void showHeroProperty(DisplayNode s)
    {
        LuaSupport.CallLuaClassMethod("script.common.HelpInfoUI", "Show", "/ui_edit/xml/xSanguo/wujiang/ui_wujiang_xinxi_tongyong.gui.xml,HeroProperty");
    }

    /// <summary>
    /// Any equipment change rebuilds the slots with no slot focused.
    /// </summary>
    private void OnEquipChange(EquipsItemData equip, string id, int num)
    {
        initEquipData(-1);
    }

    /// <summary>
    /// Rebuilds the six slots. A suite counts as complete when the number of worn equips whose ID
    /// appears in the suite's joined part IDs equals its number of non-empty parts. Example: a
    /// suite with four parts and all four worn is complete. pos is the slot to focus, and -1
    /// focuses none.
    /// </summary>
    private void initEquipData(int pos)
    {
        List<EquipsSuiteConfig> suites = GameConfigManager.Instance.equipConfig.suiteConfig;
        int suiteCount = suites.Count;
        bool[] suiteComplete = new bool[suiteCount];
        string[] suiteIds = new string[suiteCount];
        for (int i = 0; i < suiteCount; i++)
        {
            EquipsSuiteConfig suite = suites[i];
            string[] parts = { suite.EquipId_p1, suite.EquipId_p2, suite.EquipId_p3, suite.EquipId_p4, suite.EquipId_p5, suite.EquipId_p6 };
            int partCount = 0;
            foreach (string part in parts)
            {
                if (!string.IsNullOrEmpty(part))
                {
                    suiteIds[i] += part;
                    partCount++;
                }
            }
            int wornCount = 0;
            foreach (EquipsItemData worn in hero.equips)
            {
                if (worn != null && suiteIds[i].IndexOf(worn.equipsConfig.ID) != -1)
                {
                    wornCount++;
                }
            }
            if (wornCount == partCount)
            {
                suiteComplete[i] = true;
            }
        }

        for (int i = 0; i < 5; i++)
        {
            equip_img[i].Visible = true;
        }
        // Slot 5 shows one of two placeholders by IsSolo; an equipped slot 5 hides both further
        // down.
        if (hero.heroConfig.IsSolo == 1)
        {
            equip_img[5].Visible = false;
            equip_img[6].Visible = true;
        }
        else
        {
            equip_img[5].Visible = true;
            equip_img[6].Visible = false;
        }

        for (int n = 0; n < equips.Length; n++)
        {
            // For an empty slot the add marker shows when an unassigned bag item has this
            // position; slot 5 also needs the item's horse flag (EquipID 7) to equal IsSolo. A
            // match breaks the loop, and any non-match before it sets the marker false.
            if (hero.equips[n] == null)
            {
                List<EquipsItemData> items = GameDataManager.Instance.equipData.items;
                for (int p = 0; p < items.Count; p++)
                {
                    int horseFlag = items[p].equipsConfig.EquipID == 7 ? 1 : 0;
                    if (items[p].heroID == 0 && (int)items[p].position == n)
                    {
                        if (n != 5 || (hero.heroConfig.IsSolo == horseFlag && equip_img_add[n] != null))
                        {
                            equip_img_add[n].Visible = true;
                            break;
                        }
                    }
                    equip_img_add[n].Visible = false;
                }
                // Empty slots open the equipment list on tap and hide their icon and suite effect.
                equips[n].OnTouchClick = OnEquipBlankClick;
                equip_effect_equip[n].Visible = false;
                equipIcons[n].Visible = false;
            }
            else
            {
                equipIcons[n].Visible = true;
                equipIcons[n].SetItem(hero.equips[n]);
                equipIcons[n].hideYinying();
                // The icon is added to the slot each time it is filled; its handlers open the info
                // view on tap and offer removal on a 0.6 s press.
                equips[n].AddChild(equipIcons[n]);
                equipIcons[n].ClickableNode.OnTouchClick = OnEquipCavansClick;
                equipIcons[n].ClickableNode.LongTouchTime = 0.6f;
                equipIcons[n].ClickableNode.OnLongTouch = LongTouchEquipCanvas;
                if (pos == n)
                {
                    equipIcons[n].setFocus(true);
                }
                equip_img[n].Visible = false;
                if (n == equips.Length - 1)
                {
                    equip_img[n + 1].Visible = false;
                }
                // The suite effect shows and loops when any complete suite contains this equip's
                // ID; the sprite is loaded only the first time. Each complete suite that does not
                // contain it hides the effect again.
                for (int r = 0; r < suiteCount; r++)
                {
                    if (suiteComplete[r] && suiteIds[r].IndexOf(hero.equips[n].equipsConfig.ID) != -1)
                    {
                        equip_effect_equip[n].Visible = true;
                        if (equip_effect_equip[n].Layout.ImageRegion == null)
                        {
                            string effectName = "ui_zhuangbei_taozhuang03";
                            string path = "xSanguo/effect/" + effectName + "/output/" + effectName + ".xml";
                            AbstractLoader xmlloader = XSanguoUIEditor.Instance.AddAtlas(path);
                            path = XSanguoUIEditor.Instance.GetRoot() + "/" + path;
                            CPJResource resource = xmlloader.GetAtlasResource(path);
                            CSpriteMeta metaData = resource.GetSpriteMeta(effectName);
                            equip_effect_equip[n].Layout.InitFromSprite(UILayoutStyle.Style.SPRITE, metaData, 0);
                        }
                        equip_effect_equip[n].PlayAnimate(0, -1, null, 43, (UIImageBox img) => { });
                        break;
                    }
                    equip_effect_equip[n].Visible = false;
                }
                int roleLevel = GameDataManager.Instance.roleData.roleView.level;
                equipIcons[n].ShowStrenthLvl(hero.equips[n].equipView.level);
                // The strengthen marker is set while the equip level is below StrengMax for the
                // current role level.
                equipIcons[n].SetStrengthIdentify(hero.equips[n].equipView.level < GameDataManager.Instance.roleData.GetRoleLevelUpConfig(roleLevel).StrengMax);
            }
        }

        int slot = 0;
        // One flag per slot in slot order; each sets whether that slot shows its better-equipment
        // marker.
        foreach (bool hasBetter in GameDataManager.Instance.equipData.HasHighRelationEquip(hero))
        {
            equip_can_change[slot].Visible = hasBetter;
            slot++;
        }
    }

    /// <summary>
    /// Completes the paging guide when it is pending outside atlas mode, then moves one hero back;
    /// at the first hero it stops after the sound. The new hero is written back to heroInfoUI
    /// before update redraws.
    /// </summary>
    private void OnLeftNav(DisplayNode s)
    {
        if (GuideUtil.need_guide("GUIDE_INDEX_HERO_PAGE") && !isAtlas)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_PAGE"));
        }
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
        if (heroInfoUI.heroList != null)
        {
            if (heroInfoUI.heroIndex > 0)
            {
                heroInfoUI.heroIndex--;
            }
            else
            {
                return;
            }
            hero = heroInfoUI.heroList[heroInfoUI.heroIndex];
            if (hero != null)
            {
                heroInfoUI.hero = hero;
                update();
            }
        }
    }

    /// <summary>
    /// Moves one hero forward, stopping at the last; the guide check here has no atlas condition.
    /// </summary>
    private void OnRightNav(DisplayNode s)
    {
        if (GuideUtil.need_guide("GUIDE_INDEX_HERO_PAGE"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_PAGE"));
        }
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
        if (heroInfoUI.heroList != null)
        {
            if (heroInfoUI.heroIndex < heroInfoUI.heroList.Count - 1)
            {
                heroInfoUI.heroIndex++;
            }
            else
            {
                return;
            }
            hero = heroInfoUI.heroList[heroInfoUI.heroIndex];
            if (hero != null)
            {
                heroInfoUI.hero = hero;
                update();
            }
        }
    }

    /// <summary>
    /// An empty activeRelations list means no relation is active. For each active ID it checks a
    /// direct match, then, when the relation level is 2 to 4, walks Next level − 1 times and
    /// compares that ID. Example: level 3 follows Next twice from the config and matches if that
    /// entry's ID is active.
    /// </summary>
    private bool isActiveRelations(HeroData hero, YuanfenBuffConfig yuanfenBuffConfig)
    {
        if (hero.heroView.activeRelations.Length == 0)
        {
            return false;
        }
        foreach (KeyValuePair<int, string> pair in yuanfenPara)
        {
            if (pair.Key == yuanfenBuffConfig.ID)
            {
                return true;
            }
            int level = GetRelationLevel(yuanfenBuffConfig.ID);
            if (level >= 2 && level <= 4)
            {
                YuanfenBuffConfig upgraded = yuanfenBuffConfig;
                for (int step = 1; step < level; step++)
                {
                    upgraded = GameConfigManager.Instance.yuanfenConfig.GetYuanfenByUniID(upgraded.Next.ToString())[0];
                }
                if (pair.Key == upgraded.ID)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Parses the stored value and adds one, so a stored "2" gives 3; a relation with no entry
    /// gives 0, and a non-numeric value makes int.Parse throw.
    /// </summary>
    private int GetRelationLevel(int id)
    {
        foreach (KeyValuePair<int, string> pair in yuanfenLevelUp)
        {
            if (pair.Key == id)
            {
                return int.Parse(pair.Value) + 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Pressing the detail buttons or the relation scroll shows the selection frame and plays the
    /// sound; OnTabButtonMove hides the frame once the relation scroll moves.
    /// </summary>
    private void OnTabButtonBegin(DisplayNode s)
    {
        if (s == btn_xiangqing || s == btn_xiangying || s == scl_yuanfen)
        {
            UEImageBox frame = root.GetUI("img_xuanzhongkuang") as UEImageBox;
            frame.Visible = true;
            MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
        }
    }

    private void OnTabButtonMove(DisplayNode s)
    {
        if (s == scl_yuanfen)
        {
            UEImageBox frame = root.GetUI("img_xuanzhongkuang") as UEImageBox;
            frame.Visible = false;
        }
    }

    /// <summary>
    /// Handles every tab-style tap; all taps are ignored while current_stat marks an open jinjie or
    /// star-up content.
    /// </summary>
    public void OnTabButtonClick(DisplayNode s)
    {
        if (current_stat == tab_shengxing || current_stat == tab_jingjie)
        {
            return;
        }
        // A tap on the relation area opens tab 3 only when the scrollbar reports no scroll, so
        // dragging does not count as a tap.
        if (s == btn_xiangqing || s == btn_xiangying || (s == scl_yuanfen && !scrollbar.hasScroll))
        {
            heroInfoUI.ShowTab(3);
        }
        else if (s == btn_jinjiezi)
        {
            // State 1 opens the Lua break window, 2 gives a max toast, and 0 opens JinJieContent.
            // The break tip text is passed along even when null, meaning every requirement is met.
            byte breakState = canBreak();
            if (breakState == 1)
            {
                string tipText = canNotDoBreakTip();
                int breakLevel = hero.heroView.breakLevel;
                BreakLevelUpConfig breakConfig = GameConfigManager.Instance.levelUpConfig.GetBreakLevelUpsByQLevelHeroID(hero.heroConfig.ID, breakLevel + 1);
                if (breakConfig == null)
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.button_text, "tip_break_noconfig"));
                    return;
                }
                YuanfenUnLock unlock = GameConfigManager.Instance.heroConfig.GetBreakLvUpConfigByBreakLv(breakLevel + 1);
                if (unlock == null)
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.button_text, "tip_break_noconfig"));
                    return;
                }
                // A non-negative UnlockRelation picks one entry of the hero's comma-separated
                // ExdRelation. Example: "a,b,c" with index 1 gives "b"; a negative index leaves
                // FateDes unchanged.
                int relationIndex = unlock.UnlockRelation;
                if (relationIndex >= 0)
                {
                    breakConfig.FateDes = GameConfigManager.Instance.heroConfig.QueryHeroById(hero.heroConfig.ID).ExdRelation.Split(',')[relationIndex];
                }
                // The unlock requirements are written onto the break config object the manager
                // returned before it goes to the Lua window.
                breakConfig.name_pre = unlock.RankName;
                breakConfig.need_med = unlock.ReqMed3;
                breakConfig.need_ted = unlock.ReqTdan;
                breakConfig.need_money = unlock.Spend;
                breakConfig.need_level = unlock.ReqLevel;
                soldierBreak = (MFUIFormBase)LuaSupport.CallLuaClassMethodT("script.State.StateEatPills.SoldierBreak", "Show", breakConfig, hero, this, tipText);
            }
            else if (breakState == 2)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.button_text, "tip_break_max"));
            }
            else if (breakState == 0)
            {
                jinjieContent = new JinJieContent(hero, heroInfoUI);
                jinjieContent.delegateshoweffect = showJinjieEffect;
                jinjieContent.Show();
                current_stat = tab_jingjie;
            }
        }
        else if (s == btn_shengxingzi)
        {
            if (15 <= hero.heroView.star)
            {
                Tip.Toast(LangManager.GetMsg(LangMsgType.base_ui, "state_482"));
            }
            else
            {
                shengXingContent = new ShengXingContent(this, hero, numJianghun);
                shengXingContent.Show(false);
                current_stat = tab_shengxing;
            }
        }
        else if (s == cav_xiangying1 || s == btn_jialing)
        {
            string itemName = HeroSoulAcquire.junlinItemName;
            List<PvEStageConfig> stages = GameConfigManager.Instance.pveConfig.GetBigStageByItemID(itemName);
            int color = (int)hero.Color;
            // The level index is color + 1 capped at the last entry. Example: 5 entries and color
            // 2 give 3; color 4 gives 4.
            int levelIndex = levelUpList.Count - 1 < color + 1 ? levelUpList.Count - 1 : color + 1;
            HeroSoulAcquire acquire = new HeroSoulAcquire(heroInfoUI, root, 0, hero, numJunling, levelUpList[levelIndex].Advanced, stages, itemName);
            acquire.Show(false);
            heroInfoUI.logUI(acquire);
        }
        else if (s == btn_jiaxing)
        {
            string itemName = "s" + hero.heroConfig.ID;
            List<PvEStageConfig> stages = GameConfigManager.Instance.pveConfig.GetBigStageByItemID(itemName);
            // The static HeroSoulAcquire flags are set so the acquire window knows it was opened
            // from here.
            HeroSoulAcquire.uiFromRelationEquip = false;
            HeroSoulAcquire.uiFromGenghuanRelationEquip = false;
            HeroSoulAcquire.uiFromHeroSoulAcquire = true;
            PropsItemData itemjh = GameDataManager.Instance.itemData.GetItemByTemplateId("s" + hero.heroConfig.ID);
            if (itemjh != null && itemjh.itemView != null)
            {
                numJianghun = itemjh.itemView.num;
            }
            int needed = 0;
            // The required count is the StarUp cost at the current star, or 0 when the star is
            // past the end of the config list.
            if (GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor).Count > hero.heroView.star)
            {
                needed = GameConfigManager.Instance.heroConfig.QueryStarUpsByQColor(hero.heroConfig.QColor)[hero.heroView.star].StarUp;
            }
            HeroSoulAcquire acquire = new HeroSoulAcquire(heroInfoUI, root, 1, hero, numJianghun, needed, stages, itemName);
            acquire.Show(false);
        }
        else if (s == cav_cmqy)
        {
            UECanvas propertyBar = root.GetUI("cav_shuxinglan") as UECanvas;
            // The tip is as wide as the property bar and placed just below cav_cmqy within it.
            tip = new ExpTip(hero, propertyBar.Width, cav_cmqy.Height, 9f, 5f);
            tip.X = propertyBar.X;
            tip.Y = cav_cmqy.Y + cav_cmqy.Height + propertyBar.Y;
            AddChild(tip);
        }
        else if (s == btn_jiajineng)
        {
            JumpEatPillUI();
        }
    }

    /// <summary>
    /// Levels 2 to 4 each return a localised message; any other level gives an empty string.
    /// </summary>
    public static string GetExtraStr(int jinjieLevel)
    {
        switch (jinjieLevel)
        {
            case 2:
                return LangManager.GetMsg(LangMsgType.base_ui, "state_491");
            case 3:
                return LangManager.GetMsg(LangMsgType.base_ui, "state_492");
            case 4:
                return LangManager.GetMsg(LangMsgType.base_ui, "state_493");
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Makes a black colour canvas with the given alpha, starting 100 left and above the origin.
    /// Width is screen width + 120 and height screen height + 100, so it runs 20 past the right
    /// edge and ends at the bottom edge.
    /// </summary>
    public static UECanvas CreOpacityCanvas(int alpha = 51)
    {
        UECanvas canvas = new UECanvas();
        canvas.X = -100;
        canvas.Y = -100;
        canvas.setSize(UIStage.SCREEN_WIDTH + 120, UIStage.SCREEN_HEIGHT + 100);
        canvas.Layout.Style = UILayoutStyle.Style.COLOR;
        uint color = CommonUI.Display.Color.toRGBA(0, 0, 0, alpha);
        canvas.Layout.Color = color;
        return canvas;
    }

    /// <summary>
    /// Levels 1 to 4 each get a fixed colour and anything else white; GetColorStrByLevel returns
    /// the same hex digits behind a leading FF, so the two must change together.
    /// </summary>
    public static uint GetColorByLevel(int jinjieLevel)
    {
        switch (jinjieLevel)
        {
            case 1:
                return UIUtils.ParseColorRGBAFromHtml("#3cff00");
            case 2:
                return UIUtils.ParseColorRGBAFromHtml("#01DEFF");
            case 3:
                return UIUtils.ParseColorRGBAFromHtml("#F601FF");
            case 4:
                return UIUtils.ParseColorRGBAFromHtml("#FFBB04");
            default:
                return UIUtils.ParseColorRGBAFromHtml("#FFFFFF");
        }
    }

    public static string GetTipByLevel(int jinjieLevel)
    {
        switch (jinjieLevel)
        {
            case 1:
                return LangManager.GetMsg(LangMsgType.base_ui, "state_495");
            case 2:
                return LangManager.GetMsg(LangMsgType.base_ui, "state_496");
            case 3:
                return LangManager.GetMsg(LangMsgType.base_ui, "state_497");
            case 4:
                return LangManager.GetMsg(LangMsgType.base_ui, "state_498");
            default:
                return LangManager.GetMsg(LangMsgType.base_ui, "state_494");
        }
    }

    /// <summary>
    /// Casts the quality enum to its integer and uses GetColorByLevel's table.
    /// </summary>
    public static uint GetColorByValue(com.GardeVan.Protocol.QualityColor color)
    {
        return GetColorByLevel((int)color);
    }

    public static string GetColorStrByLevel(int jinjieLevel)
    {
        switch (jinjieLevel)
        {
            case 1:
                return "FF3cff00";
            case 2:
                return "FF01DEFF";
            case 3:
                return "FFF601FF";
            case 4:
                return "FFFFBB04";
            default:
                return "FFFFFFFF";
        }
    }

    /// <summary>
    /// Returns value + grow for hp, power and magic in indexes 0, 1 and 2. A code that is missing
    /// stays 0; if a code appears twice, the later entry wins.
    /// </summary>
    public int[] getCurrentProp()
    {
        int[] values = new int[3];
        foreach (GrowableProperty property in hero.heroView.properties)
        {
            if (property == null)
            {
                continue;
            }
            int total = property.value + (int)property.grow;
            switch (property.code)
            {
                case "hp":
                    values[0] = total;
                    break;
                case "power":
                    values[1] = total;
                    break;
                case "magic":
                    values[2] = total;
                    break;
            }
        }
        return values;
    }

    /// <summary>
    /// Closes any open info view and its overlay and any open swap list, adds a new overlay and
    /// opens the Lua info view for the tapped slot. The slot is found from s.Parent.Parent, so s
    /// must sit two levels under one of equipIcons, or the index stays -1 and the equip lookup
    /// throws.
    /// </summary>
    public void ShowEquipInfo(DisplayNode s)
    {
        SLua.LuaTable previousUI = xinxiUI;
        if (xinxiUI != null)
        {
            if (alphaBg != null && !alphaBg.IsDispose)
            {
                alphaBg.RemoveFromParent(true);
                alphaBg = null;
            }
            closeXinxiUI();
        }
        if (genghuanList != null && !genghuanList.IsDispose)
        {
            genghuanList.Close(false);
        }
        AddOpacity(200);
        removeAllFocus();
        int index = -1;
        for (int i = 0; i < equipIcons.Length; i++)
        {
            if (s.Parent.Parent.Equals(equipIcons[i]))
            {
                index = i;
                GameDataManager.Instance.equipData.equipClickIndex = i;
                break;
            }
        }
        xinxiUI = XSanguoLuaEngine.Lua.doString("return require('script.State.StateEquip.EquipInfoUI')") as SLua.LuaTable;
        // new returns the instance object; Show on that instance returns the root node added to
        // this panel, and smooth is told whether no info view was open before.
        newFuncObj = (xinxiUI["new"] as SLua.LuaFunction).call(heroInfoUI.root, hero, hero.equips[index], index, this);
        SLua.LuaFunction showFunc = xinxiUI["Show"] as SLua.LuaFunction;
        UERoot infoRoot = showFunc.call(newFuncObj) as UERoot;
        addEquipButtom();
        AddChild(infoRoot);
        (xinxiUI["smooth"] as SLua.LuaFunction).call(newFuncObj, previousUI == null);
        ((MFUIIcon88)s.Parent.Parent).setFocus(true);
    }

    /// <summary>
    /// Tells the Lua instance to close and clears the table, so later calls see no open view.
    /// </summary>
    private void closeXinxiUI()
    {
        if (xinxiUI != null)
        {
            SLua.LuaFunction closeFunc = xinxiUI["close"] as SLua.LuaFunction;
            closeFunc.call(newFuncObj);
            xinxiUI = null;
        }
    }

    /// <summary>
    /// Removes the overlay and focus, moves the equipment guide on from the slot's type and clears
    /// xinxiUI without calling the Lua close.
    /// </summary>
    public void equip_closeHandler(int pos)
    {
        if (alphaBg != null && !alphaBg.IsDispose)
        {
            alphaBg.RemoveFromParent(true);
            alphaBg = null;
        }
        removeAllFocus();
        showNextEquipMore(getETByPos(pos));
        xinxiUI = null;
    }

    public void equip_heroEquipRefreshHandler(int pos)
    {
        initEquipData(pos);
    }

    public void equip_heroEquipGenghuanHandler(int pos)
    {
        showGenghuanEffect(pos);
        equipIcons[pos].setFocus(true);
    }

    /// <summary>
    /// Adds cav_zhuangbeidi to this node; ShowEquipInfo and showEquipList call it after adding the
    /// overlay.
    /// </summary>
    private void addEquipButtom()
    {
        AddChild(cav_zhuangbeidi);
    }

    /// <summary>
    /// Clears two static HeroSoulAcquire flags before opening the info view.
    /// </summary>
    public void OnEquipCavansClick(DisplayNode s)
    {
        HeroSoulAcquire.uiFromGenghuanRelationEquip = false;
        HeroSoulAcquire.uiFromGenghuanOrangeCompound = false;
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
        ShowEquipInfo(s);
    }

    /// <summary>
    /// Focuses the icon when no info view is open and asks for confirmation. On yes it asks
    /// HeroSession to remove the equip, and the callback empties the slot, clears the equip's
    /// heroID, closes the info view and rebuilds. The focus is cleared right after the answer,
    /// before that callback.
    /// </summary>
    private void LongTouchEquipCanvas(DisplayNode s)
    {
        if (xinxiUI == null)
        {
            ((MFUIIcon88)s.Parent.Parent).setFocus(true);
        }
        ComfirmPop.Popup(LangManager.GetMsg(LangMsgType.equip_ui, "equip_takeoff"), (bool ok) =>
        {
            if (ok)
            {
                int pos = -1;
                for (int i = 0; i < equipIcons.Length; i++)
                {
                    if (s.Parent.Parent.Equals(equipIcons[i]))
                    {
                        pos = i;
                        break;
                    }
                }
                EquipsItemData heroEquip = hero.equips[pos];
                HeroSession.removeHeroEquip(hero.heroView.id, heroEquip.equipView.id, new Callback_Hero_removeHeroEquip(() =>
                {
                    hero.equips[pos] = null;
                    heroEquip.heroID = 0;
                    closeXinxiUI();
                    initEquipData(pos);
                }));
            }
            if (xinxiUI == null)
            {
                ((MFUIIcon88)s.Parent.Parent).setFocus(false);
            }
        }, false);
    }

    /// <summary>
    /// Closes any info view, swap list and overlay, then opens the swap list for the tapped slot.
    /// The close callback hides the selection, rebuilds with that slot, removes the overlay and
    /// unfocuses; the change callback plays the swap effect and moves any pending equipment guide
    /// on.
    /// </summary>
    public void showEquipList(DisplayNode s)
    {
        if (xinxiUI != null)
        {
            if (alphaBg != null && !alphaBg.IsDispose)
            {
                alphaBg.RemoveFromParent(true);
                alphaBg = null;
            }
            closeXinxiUI();
        }
        if (genghuanList != null && !genghuanList.IsDispose)
        {
            genghuanList.Close(false);
            genghuanList = null;
        }
        if (alphaBg != null)
        {
            alphaBg.RemoveFromParent(true);
            alphaBg = null;
        }
        AddOpacity(200);
        removeAllFocus();
        EquipType curType = EquipType.EquipTypeHead;
        for (int i = 0; i < equips.Length; i++)
        {
            if (s != equips[i])
            {
                continue;
            }
            int pos = i;
            curType = getETByPos(pos);
            equip_select[pos].Visible = true;
            genghuanList = new EquipGengHuanList(true, (DisplayNode dn) =>
            {
                equip_select[pos].Visible = false;
                initEquipData(pos);
                if (alphaBg != null)
                {
                    alphaBg.RemoveFromParent(true);
                    alphaBg = null;
                }
                if (equipIcons[pos] != null)
                {
                    equipIcons[pos].setFocus(false);
                }
            }, (DisplayNode node) =>
            {
                showGenghuanEffect(pos);
                if (!isAtlas)
                {
                    if (!GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO") && GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
                    {
                        drawPrepareChangeEquipPos();
                    }
                    else if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL"))
                    {
                        showNextEquipMore(curType);
                    }
                    else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE"))
                    {
                        showNextEquipMore(curType);
                    }
                }
            }, curType, hero, true);
            break;
        }
        genghuanList.X += 50;
        AddChild(genghuanList);
        if (GuideUtil.need_guide("GUIDE_INDEX_YUANFEN_EQUIP") && hero != null && UETutoialSystem.GetInstance().GuidingIndex == UETutoialSystem.GuidingIndexType.YuanfenEquip && !isAtlas)
        {
            List<string> relationEquips = hero.GetRelationEquip();
            foreach (string templateId in relationEquips)
            {
                var owned = GameDataManager.Instance.equipData.GetItemByTemplateId(templateId);
                // The guide step fires for the first relation equip owned at qColorId 2 or higher
                // whose EquipID equals the slot's type value plus one.
                if (owned.Count > 0 && owned[0].equipsConfig.qColorId >= 2 && owned[0].equipsConfig.EquipID == (int)curType + 1)
                {
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "equip_heroinfo_choose_equip", heroInfoUI.root, heroInfoUI.root);
                    break;
                }
            }
        }
        addEquipButtom();
        if (!isAtlas)
        {
            if (GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO") || GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL"))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_equip_equip_force", heroInfoUI.root, heroInfoUI.root);
            }
            else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE") && GuideUtil.HasEquip(hero, curType))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_equip_equip", heroInfoUI.root, heroInfoUI.root);
            }
        }
    }

    /// <summary>
    /// Shows the swap effect on a slot once, loading its sprite only the first time, and hides it
    /// when the animation's callback runs.
    /// </summary>
    private void showGenghuanEffect(int pos)
    {
        equip_effect_genghuan[pos].Visible = true;
        if (equip_effect_genghuan[pos].Layout.ImageRegion == null)
        {
            string effectName = "ui_wujiang_genghuanzhuangbei01";
            string path = "xSanguo/effect/" + effectName + "/output/" + effectName + ".xml";
            AbstractLoader xmlloader = XSanguoUIEditor.Instance.AddAtlas(path);
            path = XSanguoUIEditor.Instance.GetRoot() + "/" + path;
            CPJResource resource = xmlloader.GetAtlasResource(path);
            CSpriteMeta metaData = resource.GetSpriteMeta(effectName);
            equip_effect_genghuan[pos].Layout.InitFromSprite(UILayoutStyle.Style.SPRITE, metaData, 0);
        }
        equip_effect_genghuan[pos].PlayAnimate(0, 1, null, 43, (UIImageBox img) =>
        {
            equip_effect_genghuan[pos].Visible = false;
        });
    }

    /// <summary>
    /// Maps a slot index to its type; slot 5 is horse or treasure by IsSolo, and 0 or any other
    /// value gives head.
    /// </summary>
    private EquipType getETByPos(int pos)
    {
        switch (pos)
        {
            case 1:
                return EquipType.EquipTypeDecoration;
            case 2:
                return EquipType.EquipTypeClothes;
            case 3:
                return EquipType.EquipTypeShoe;
            case 4:
                return EquipType.EquipTypeWeapon;
            case 5:
                if (hero.heroConfig.IsSolo == 1)
                {
                    return EquipType.EquipTypeHorse;
                }
                return EquipType.EquipTypeTreasure;
            default:
                return EquipType.EquipTypeHead;
        }
    }

    /// <summary>
    /// Records the tapped slot in equipClickIndex, clears two static HeroSoulAcquire flags and
    /// opens the list.
    /// </summary>
    private void OnEquipBlankClick(DisplayNode s)
    {
        MusicMgr.Instance.PlayUIEffectMusic("ui_anniu");
        for (int i = 0; i < equips.Length; i++)
        {
            if (s == equips[i])
            {
                GameDataManager.Instance.equipData.equipClickIndex = i;
                break;
            }
        }
        HeroSoulAcquire.uiFromRelationEquip = false;
        HeroSoulAcquire.uiFromGenghuanRelationEquip = false;
        showEquipList(s);
    }

    /// <summary>
    /// Walks the guide through the slots in a fixed order: the enum's zero value, clothes,
    /// decoration, weapon, shoe, then treasure or horse by IsSolo. When the hero has an equip of
    /// the next type the Lua guide gets that slot's pair; otherwise it recurses, and past the end
    /// it calls EquipedFull. Example: from the zero type without clothes but with decoration, it
    /// sends the pair 2, 0.
    /// </summary>
    private void showNextEquipMore(EquipType type)
    {
        if (isAtlas)
        {
            return;
        }
        if (!GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL") && !GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE"))
        {
            return;
        }
        if (type == 0)
        {
            if (GuideUtil.HasEquip(hero, EquipType.EquipTypeClothes))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 1, 0, heroInfoUI.root, heroInfoUI.root);
            }
            else
            {
                showNextEquipMore(EquipType.EquipTypeClothes);
            }
        }
        else if (type == EquipType.EquipTypeClothes)
        {
            if (GuideUtil.HasEquip(hero, EquipType.EquipTypeDecoration))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 2, 0, heroInfoUI.root, heroInfoUI.root);
            }
            else
            {
                showNextEquipMore(EquipType.EquipTypeDecoration);
            }
        }
        else if (type == EquipType.EquipTypeDecoration)
        {
            if (GuideUtil.HasEquip(hero, EquipType.EquipTypeWeapon))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 0, 1, heroInfoUI.root, heroInfoUI.root);
            }
            else
            {
                showNextEquipMore(EquipType.EquipTypeWeapon);
            }
        }
        else if (type == EquipType.EquipTypeWeapon)
        {
            if (GuideUtil.HasEquip(hero, EquipType.EquipTypeShoe))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 1, 1, heroInfoUI.root, heroInfoUI.root);
            }
            else
            {
                showNextEquipMore(EquipType.EquipTypeShoe);
            }
        }
        else if (type == EquipType.EquipTypeShoe)
        {
            if (hero.heroConfig.IsSolo == 0)
            {
                if (GuideUtil.HasEquip(hero, EquipType.EquipTypeTreasure))
                {
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 2, 1, heroInfoUI.root, heroInfoUI.root);
                }
                else
                {
                    EquipedFull();
                }
            }
            else if (hero.heroConfig.IsSolo == 1)
            {
                if (GuideUtil.HasEquip(hero, EquipType.EquipTypeHorse))
                {
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_change_equip_pos", 2, 1, heroInfoUI.root, heroInfoUI.root);
                }
                else
                {
                    EquipedFull();
                }
            }
        }
        else
        {
            EquipedFull();
        }
    }

    /// <summary>
    /// Completes whichever equipment guide is pending; finishing GUIDE_INDEX_HERO_EQUIP_MORE also
    /// points the paging guide at a neighbour.
    /// </summary>
    private void EquipedFull()
    {
        if (isAtlas)
        {
            return;
        }
        if (GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL"))
        {
            GuideUtil.drawBtnCloseGuide(heroInfoUI.root, false);
            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_EQUIP_FULL"));
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_EQUIP_MORE") && !GuideUtil.need_guide("GUIDE_INDEX_EQUIP_FULL"))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_EQUIP_MORE"));
            drawPageIndex();
        }
    }

    /// <summary>
    /// At the last hero it points back if the previous hero has equipment; otherwise it points
    /// forward if the next hero has. heroList must be non-null here.
    /// </summary>
    private void drawPageIndex()
    {
        if (heroInfoUI.heroIndex == heroInfoUI.heroList.Count - 1)
        {
            if (heroInfoUI.heroList.Count > 1 && GuideUtil.HasEquip(heroInfoUI.heroList[heroInfoUI.heroList.Count - 2]))
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "hero_page_up", heroInfoUI.root, heroInfoUI.root, "GUIDE_INDEX_HERO_PAGE");
            }
        }
        else if (GuideUtil.HasEquip(heroInfoUI.heroList[heroInfoUI.heroIndex + 1]))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "hero_page_next", heroInfoUI.root, heroInfoUI.root, "GUIDE_INDEX_HERO_PAGE");
        }
    }

    /// <summary>
    /// Replaces any earlier overlay with one colour canvas sized to the screen plus the stage
    /// offsets on both sides; the alpha argument is used directly as the colour value.
    /// </summary>
    protected void AddOpacity(uint alpha = 200)
    {
        if (alphaBg != null && !alphaBg.IsDispose)
        {
            alphaBg.RemoveFromParent(true);
            alphaBg = null;
        }
        alphaBg = new UECanvas();
        alphaBg.Layout = new UILayout(UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER);
        alphaBg.X = -UIStage.Instance.StageOffsetX - 136;
        alphaBg.Y = -UIStage.Instance.StageOffsetY - 1 - 20 - 72;
        alphaBg.setSize(UIStage.SCREEN_WIDTH + UIStage.Instance.StageOffsetX * 2 + 20, UIStage.SCREEN_HEIGHT + UIStage.Instance.StageOffsetY * 2 + 20);
        alphaBg.Layout.Style = UILayoutStyle.Style.COLOR;
        alphaBg.Layout.Color = alpha;
        AddChild(alphaBg);
    }

    /// <summary>
    /// Unfocuses every icon and hides every selection frame; both arrays share slot indexes.
    /// </summary>
    private void removeAllFocus()
    {
        if (equipIcons != null)
        {
            for (int i = 0; i < equipIcons.Length; i++)
            {
                if (equipIcons[i] != null)
                {
                    equipIcons[i].setFocus(false);
                    equip_select[i].Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Detaches the three delegates hooked in Init, empties the list, releases the adapter and
    /// relation cells, then disposes the base node before the icons and clears the icon array.
    /// </summary>
    public override void Dispose()
    {
        GameDataManager.Instance.roleData.OnHeroChange -= update;
        GameDataManager.Instance.roleData.OnGoldChange -= updateTx;
        GameDataManager.Instance.equipData.OnEquipChange -= OnEquipChange;
        if (mValueList != null)
        {
            mValueList.RemoveAll();
        }
        if (valueListAdapter != null)
        {
            valueListAdapter.Dispose();
        }
        foreach (UERoot node in yuanfenScrollNode)
        {
            node.Dispose();
        }
        base.Dispose();
        if (equipIcons != null)
        {
            foreach (MFUIIcon88 icon in equipIcons)
            {
                icon.Dispose();
            }
            equipIcons = null;
        }
    }
}
