/*
 * Builds two tabs of the formation screen and the popup, cell and adapter classes they use.
 * TabUIMainHeroSkill shows the player's total PvE stars and a sortable grid of master skills,
 * marking each skill Open once the stars reach its required count. Clicking a skill opens
 * MFUIMainHeroSkillDetail. TabUIFormationBuff lists levelable formation buffs and shows the
 * selected one's details. It either opens the level-up panel or switches the parent to tab 5, and
 * it asks the server to attach the buff to the parent's selected formation. Both tabs build empty
 * layouts in their constructors and are filled only when UpdateUI runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CommonUI;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;
using com.GardeVan.Protocol;
using UnityEngine;

using CommonUI.Action;
using CommonUI.Layout;

    class TabUIMainHeroSkill : DisplayNode
    {

        UERoot mRoot;
        private MFUIVCoolScrollGrid<MasterSkillConfig> mUISkillList;
        private UELabel lblStarNum;
        /// <summary>
        /// Total PvE stars. InitSkillList compares each skill against this value to set its Open
        /// flag, so it is assigned before the list is built on both load paths.
        /// </summary>
        private int totalStar = 0;


        /// <summary>
        /// The constructor builds only the static layout, help text and star label; the skill grid
        /// waits for UpdateUI.
        /// </summary>
        public TabUIMainHeroSkill() : base(string.Empty)
        {
            Init();
        }

        public void Init()
        {
            // Set Base UI.
            mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_zhugongji001.gui.xml") as UERoot;
            AddChild(mRoot);

            UECanvas container = mRoot.GetUI("cav_neirong") as UECanvas;

            UETextBoxHtml textHelp = new UETextBoxHtml();

            // The box is placed 10 units in from the left and made 10 units narrower than the
            // container, so its right edge lines up with the container's.
            textHelp.X = 10;
            textHelp.Y = 10;
            textHelp.RichTextLayer.SetWidth(container.Width - 10);
            textHelp.RichTextLayer.SetString(HelperConfig.GetHelperAttributedString(3));
            container.AddChild(textHelp);

            lblStarNum = mRoot.GetUI("lbl_shuliang") as UELabel;
            lblStarNum.Text = "0";
        }

        /// <summary>
        /// Becomes true only at the end of InitSkillList, after which UpdateUI returns at once, so
        /// the grid and its Open flags are built a single time per tab instance.
        /// </summary>
        bool inited = false;

        public void UpdateUI()
        {
            if (inited)
            {
                return;
            }
            // StartCoroutine is a MonoBehaviour method, so the coroutine runs on
            // UnitySingleton.Instance and lives as long as that object.
            UnitySingleton.Instance.StartCoroutine(UpdateUISync());
        }

        public IEnumerator UpdateUISync()
        {
            // Cached PvE data is used when present. Otherwise the chapters are fetched and the
            // callback stores the result in GameDataManager for later readers.
            PvEData pveData = GameDataManager.Instance.pveData;
            if(pveData != null)
            {
                // Waits one frame before reading stars and building the grid.
                yield return 0;
                totalStar = pveData.GetTotalStar();
                lblStarNum.Text = string.Empty + totalStar;
                InitSkillList();
            } 
            else
            {
                // The callback sets the stars and builds the grid whenever the reply arrives; the
                // coroutine's last yield does not wait for it.
                PvESession.GetChapters(pveInfo =>
                {
                GameDataManager.Instance.pveData = pveInfo;
                totalStar = pveInfo.GetTotalStar();
                lblStarNum.Text = string.Empty + totalStar;
                // totalStar is assigned on this path too, so InitSkillList compares against the
                // fetched star total.
                InitSkillList();
                });
            }
            yield return 0;
        }

        private void InitSkillList()
        {
            UEScrollPan container = mRoot.GetUI("scl_youhuadong") as UEScrollPan;
            mUISkillList = new MFUIVCoolScrollGrid<MasterSkillConfig>();
  
            // Four columns with 16 visible items gives four visible rows.
            mUISkillList.ColumnNum = 4;
            mUISkillList.VisibleItemNum = 16;
            mUISkillList.IsSortable = true;

            List<MasterSkillConfig> skills = GameConfigManager.Instance.formationConfig.GetAllMasterSkills();
            
            // If no skills come back, the grid is never initialised, yet inited is still set
            // below, so UpdateUI will not try again.
            if (skills != null)
            {
                for(int i = 0; i < skills.Count; i++)
                {
                    MasterSkillConfig config = skills[i];
                    // For example, with totalStar 12, a skill needing 10 stars opens and one
                    // needing 15 stays locked.
                    config.Open = totalStar >= config.Star;
                }
                mUISkillList.ItemPaddingX = 12;
                // Each click creates and shows a new detail popup for the clicked skill.
                mUISkillList.OnItemClick = (sender, itemData, dataIndex) =>
                {
                    MFUIMainHeroSkillDetail MFUI = new MFUIMainHeroSkillDetail(itemData);
                    MFUI.Show();
                };
                // IsSortable is set, and the adapter's Compare orders the skills by ascending
                // Star.
                mUISkillList.Init(skills, new MainHeroSKillAdapter(), container);
            }

            inited = true;
        }
        
    }

    /// <summary>
    /// One grid cell for a master skill, filled through the write-only Skill property.
    /// </summary>
    class MFUIMainHeroSkillItem : DisplayNode
    {
        UERoot mRoot;
        UELabel mLblName;
        UELabel mLblStarNum;
        UEImageBox mImgSkill;
        UECanvas mCavSkill;

        public MFUIMainHeroSkillItem()
            : base(string.Empty)
        {
            Init();
        }

        public void Init()
        {
            mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_zhugongji002.gui.xml") as UERoot;
            AddChild(mRoot);
            // Bounds are taken from the loaded layout's size so the grid can size and place the
            // cell.
            Bounds = new Rectangle2D(mRoot.Width, mRoot.Height);

            mLblName = mRoot.GetUI("lbl_jinengming") as UELabel;
            mLblStarNum = mRoot.GetUI("lbl_xingshu") as UELabel;
            mImgSkill = mRoot.GetUI("img_jineng") as UEImageBox;
            mCavSkill = mRoot.GetUI("cav_jineng") as UECanvas;
            mCavSkill.TouchPassHere = true;

            UECanvas scaleParent = mRoot.GetUI("cav_zhugongji") as UECanvas;
            UECanvas mCavCenter = mRoot.GetUI("cav_zhugongji01") as UECanvas;

            // Press feedback: the cell shrinks to 95% when a touch begins and returns to full size
            // when the touch ends or leaves the area. This is the same canvas the adapter returns
            // as the click target.
            mCavCenter.OnTouchBegin += (sender) =>
            {
                scaleParent.ScaleX = 0.95f;
                scaleParent.ScaleY = 0.95f;
            };

            mCavCenter.OnTouchEnd += (sender) =>
            {
                scaleParent.ScaleX = 1;
                scaleParent.ScaleY = 1;
            };

            mCavCenter.OnTouchOut += (sender) =>
            {
                scaleParent.ScaleX = 1;
                scaleParent.ScaleY = 1;
            };
        }

        /// <summary>
        /// Setting a skill refreshes the name, star count, icon and enabled state in place; nothing
        /// is stored.
        /// </summary>
        public MasterSkillConfig Skill
        {
            set
            {
                mLblName.Text = value.Name;
                mLblStarNum.Text = value.Star + string.Empty;

                Image img = LoaderUtils.LoadImage("/icons/skill/zhugong/", value.Icon);
                // If the icon fails to load, the image box keeps whatever image it already had.
                if(img != null)
                {
                    mImgSkill.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8); 
                }

                // Locked skills (Open false) show their icon canvas disabled.
                if(value.Open)
                {
                    mCavSkill.Disable = false;
                } 
                else
                {
                    mCavSkill.Disable = true;
                }
            }
        }

        public DisplayNode GetUI(string name)
        {
            return mRoot.GetUI(name);
        }

    }

    /// <summary>
    /// Popup showing one skill's full description and whether it is unlocked; the OK button closes
    /// it.
    /// </summary>
    class MFUIMainHeroSkillDetail : MFUIFormBase
    {
        MasterSkillConfig mSkill;

        public MFUIMainHeroSkillDetail(MasterSkillConfig item)
        {
            this.mSkill = item;
        }

        /// <summary>
        /// Init looks controls up through root, so the layout file is loaded first, and base.Show
        /// runs only after the controls are filled.
        /// </summary>
        public override void Show()
        {
            LoadFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_zhugongji004.gui.xml", true);
            Init();
            base.Show();
        }

        public override void Init()
        {
            IsFullScreen = false;
            IsClickClose = true;
            AddOpacity();

            UELabel lblName = root.GetUI("lbl_jiming") as UELabel;
            UETextBoxHtml textDesc = root.GetUI("tbh_shuoming") as UETextBoxHtml;
            UELabel lblStarNum = root.GetUI("lbl_xingshu") as UELabel;
            UELabel lblOpenInfo = root.GetUI("lbl_tixing") as UELabel;
            UEImageBox imgSkill = root.GetUI("img_jineng") as UEImageBox;
            UECanvas cavSkill = root.GetUI("cav_jineng") as UECanvas;
            UETextButton btnOk = root.GetUI("btn_queding") as UETextButton;
            btnOk.OnTouchClick = bt => {
                Close();
            };

            Image img = LoaderUtils.LoadImage("/icons/skill/zhugong/", mSkill.Icon);
            if(img != null)
            {
                imgSkill.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8);
            }

            lblName.Text = mSkill.Name;
            // The two description parts are joined with a newline and inserted into the
            // hero_format_0 template.
            textDesc.RichTextLayer.SetString(UIUtils.FormatHtmlText(LangManager.GetMsg(LangMsgType.hero, "hero_format_0"),
                mSkill.Desc1 + "\n", mSkill.Desc2));
            lblStarNum.Text = string.Empty + mSkill.Star;

            // Unlocked skills get the f_master_skill_1 message and an enabled icon; locked ones
            // get an empty line and a disabled icon.
            if (mSkill.Open)
            {
                lblOpenInfo.Text = LangManager.GetMsg(LangMsgType.F, "f_master_skill_1");
                cavSkill.Disable = false;
            } 
            else
            {
                lblOpenInfo.Text = string.Empty;
                cavSkill.Disable = true;
            }
        }
    }

    class MainHeroSKillAdapter : MFUICollectionAdapter<MasterSkillConfig>
    {
        public override DisplayNode CreateItem()
        {
            return new MFUIMainHeroSkillItem();
        }

        public override void ParseData(DisplayNode item, MasterSkillConfig data, int dataIndex)
        {
            MFUIMainHeroSkillItem skillItem = (item as MFUIMainHeroSkillItem);
            skillItem.Skill = data;
        }

        /// <summary>
        /// Ascending order by required stars. For example, stars 3 and 7 give -4, so the 3-star
        /// skill comes first.
        /// </summary>
        public override int Compare(MasterSkillConfig item1, MasterSkillConfig item2)
        {
            return item1.Star - item2.Star;
        }

        public override DisplayNode GetClickableNode(DisplayNode item)
        {
            MFUIMainHeroSkillItem skillItem = (item as MFUIMainHeroSkillItem);
            // The touch target is the canvas that also drives the cell's press-scale feedback.
            return skillItem.GetUI("cav_zhugongji01");
        }
    }
    class TabUIFormationBuff : DisplayNode
    {
        public UERoot root;

        /// <summary>
        /// 父界面.
        /// </summary>
        private ZhenfaUI mParentUI;

        /// <summary>
        /// 阵法的表格.
        /// </summary>
        private MFUIVCoolScrollGrid<FormationBuffItem> mZhenfaList;

        UELabel lblZhenfaName;
        UELabel lblZhenfaQuality;
        UELabel lblZhenfaLevel;

        UETextBox txtZhenfaDesc;
        UETextBoxHtml[] txtHtmlDescs;

        /// <summary>
        /// 使用阵法.
        /// </summary>
        UETextButton btnUse;

        /// <summary>
        /// 当前选择的阵法.
        /// </summary>
        private FormationBuffItem mCurrSelected = null;

        /// <summary>
        /// Created in Init with no item. OnLevelUpClick updates it with the current selection, or
        /// recreates it if RemoveSelfDispose has set it to null.
        /// </summary>
        ZhenfaLevelUpUI mLevelupUI;

        UETextButton btn_shengji;

        /// <summary>
        /// 是否是第一次进入.
        /// </summary>
        bool firstEnter = true;

        public TabUIFormationBuff(ZhenfaUI parent)
            : base(string.Empty)
        {
            mParentUI = parent;
            Init();
        }
        public void Init()
        {
            root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_zhenfaxiangqing.gui.xml") as UERoot;
            AddChild(root);
            
            btn_shengji = root.GetUI("btn_shengji") as UETextButton;
            btn_shengji.OnTouchClick = OnLevelUpClick;
            btnUse = root.GetUI("btn_shiyong") as UETextButton;
            btnUse.OnTouchClick = OnUseZhenfaItem;

            /* 阵法详情界面控件 */
            lblZhenfaName = root.GetUI("lbl_zhenfaming") as UELabel;
            lblZhenfaQuality = root.GetUI("lbl_pinzhi02") as UELabel;
            lblZhenfaLevel = root.GetUI("lbl_dengji02") as UELabel;

            txtZhenfaDesc = root.GetUI("tbx_zhenjianjie") as UETextBox;

            // Four effect rows. UpdateFormationBuff fills exactly these four indexes.
            txtHtmlDescs = new UETextBoxHtml[4];
            txtHtmlDescs[0] = root.GetUI("tbh_zhenfaxiaoguo01") as UETextBoxHtml;
            txtHtmlDescs[1] = root.GetUI("tbh_zhenfaxiaoguo02") as UETextBoxHtml;
            txtHtmlDescs[2] = root.GetUI("tbh_zhenfaxiaoguo03") as UETextBoxHtml;
            txtHtmlDescs[3] = root.GetUI("tbh_zhenfaxiaoguo04") as UETextBoxHtml;

            // The grid starts with no data; UpdateUISync supplies it later through ResetData.
            InitZhenfaList();

            mLevelupUI = new ZhenfaLevelUpUI(null, mParentUI);
        }

        /// <summary>
        /// Detaches this tab and the level-up panel without disposing them, so both can be re-added
        /// later.
        /// </summary>
        public void RemoveSelf()
        {
            if (mLevelupUI != null)
            {
                mLevelupUI.RemoveFromParent(false);
            }
            RemoveFromParent(false);
        }

        /// <summary>
        /// Disposes the level-up panel, the buff grid and this node. The panel field is set to
        /// null, so a later level-up click would build a fresh panel.
        /// </summary>
        public void RemoveSelfDispose()
        {
            if (mLevelupUI != null)
            {
                mLevelupUI.RemoveFromParent(true);
                mLevelupUI.Dispose();

                mLevelupUI = null;
            }

            if (mZhenfaList != null)
            {
                mZhenfaList.Dispose(true);
            }

            RemoveFromParent(true);
            Dispose();
        }

        /// <summary>
        /// Returns true only when the Lianzhenkaiqi threshold is missing, empty or above the role
        /// level, and the selected buff is at least level 6 and Violet quality. For example, with
        /// threshold 40, a role at level 35 and a level-6 Violet buff gives true; at role level 45
        /// it gives false. Callers check mCurrSelected for null first.
        /// </summary>
        private bool IsShowLianZhen()
        {
            string value;
            GameConfigManager.Instance.GlobalConfigs.TryGetValue("Lianzhenkaiqi", out value);

            if (!String.IsNullOrEmpty(value) && int.Parse(value) <= GameDataManager.Instance.roleData.roleView.level)
            {
                return false;
            }

            if (mCurrSelected.info.level >= 6 && mCurrSelected.config.QualityType == QualityColor.Violet)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 进行升级操作.
        /// </summary>
        private void OnLevelUpClick(DisplayNode sender)
        {
            if (mCurrSelected == null)
            {
                return;
            }

            if (IsShowLianZhen())
            {
                // When the buff qualifies, the parent switches to tab 5 instead of opening the
                // level-up panel.
                mParentUI.ShowTab(5);
            }
            else
            {
                if (mLevelupUI == null)
                {
                    mLevelupUI = new ZhenfaLevelUpUI(mCurrSelected, mParentUI);
                }
                else
                {
                    mLevelupUI.UpdateUI(mCurrSelected);
                }
                // The panel is added to this tab's parent, and the tab removes itself below, so
                // the panel takes the tab's place in the same container.
                Parent.AddChild(mLevelupUI);

                /** 加入导航栈. */
                NavOperationFactory.Manager(NavOperationType.Zhenfa).LogNav((NavOperation.NavShowUIHandler)(() =>
                {
                    Parent.AddChild(mLevelupUI);
                }), (NavOperation.NavDisposeUIHandler)(() =>
                {
                    mLevelupUI.RemoveFromParent(false);
                }));

                // The grid selection is cleared before the tab leaves its parent.
                mZhenfaList.UnSelect(mCurrSelected);
                RemoveFromParent(false);

                // 阵法升级引导
                if (GuideUtil.need_guide("GUIDE_INDEX_FORMATION_UP") && GameDataManager.Instance.formationData.FormationBuffList.Count >= 2)
                {
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "guide_formation_levelup_choose_1", new object[] { mParentUI.root, mParentUI.root, "GUIDE_INDEX_FORMATION_UP" });
                }
            }
        }
        
        private void InitZhenfaList()
        {
            UEScrollPan container = root.GetUI("scl_zhenfaliebiao") as UEScrollPan;
            mZhenfaList = new MFUIVCoolScrollGrid<FormationBuffItem>();

            List<FormationBuffItem> list = null;
            
            // Five visible rows; the list is sortable with ZhenfaListAdapter, and clicks go to
            // OnZhenfaListItemClick.
            mZhenfaList.VisibleItemNum = 5;
            mZhenfaList.IsSortable = true;
            mZhenfaList.OnItemClick = OnZhenfaListItemClick;
            mZhenfaList.Init(list, new ZhenfaListAdapter(), container);
        }

        public void UpdateUI()
        {
            UnitySingleton.Instance.StartCoroutine(UpdateUISync());
        }

        public IEnumerator UpdateUISync()
        {
            List<FormationBuffItem> data = GameDataManager.Instance.formationData.FormationLevelableList;

            yield return 0;
            // ResetData runs one frame after the coroutine starts.
            mZhenfaList.ResetData(data);
            if (data.Count > 0)
            {
                // 这里的mCurrSelected必须是List<FormationBuffItem>中的同一对象.
                if (mParentUI.CurrSelectedFormationBuff != null)
                {
                    // A buff handed over by the parent takes priority and is consumed, so it
                    // applies only once.
                    mCurrSelected = mParentUI.CurrSelectedFormationBuff;
                    mParentUI.CurrSelectedFormationBuff = null;
                }
                else if (mCurrSelected == null || firstEnter)
                {
                    // If there is no handoff, the first item is chosen on first entry or when
                    // nothing is selected; otherwise the earlier selection is kept.
                    mCurrSelected = mZhenfaList.Get(0);
                }
                mZhenfaList.ShowAt(mCurrSelected);
                mZhenfaList.Select(mCurrSelected);
                UpdateFormationBuff();
            }
            else
            {
                // With no levelable buffs, the selection is dropped and the name, quality, level
                // and four effect rows are blanked.
                mCurrSelected = null;
                lblZhenfaName.Text = string.Empty;
                lblZhenfaQuality.Text = string.Empty;
                lblZhenfaLevel.Text = string.Empty;
                foreach(UETextBoxHtml txt in txtHtmlDescs)
                {
                    txt.RichTextLayer.SetString(new AttributedString());
                }
            }

            firstEnter = false;
        }

        IEnumerator ShowAtLast()
        {
            yield return 0;
            mZhenfaList.ShowAt(mCurrSelected);
            mZhenfaList.Select(mCurrSelected);
        }

        /// <summary>
        /// 更新左侧的阵法详情信息.
        /// </summary>
        private void UpdateFormationBuff()
        {
            if (mCurrSelected == null)
            {
                return;
            }

            // 1.满足精英化条件时显示为精英化；否则显示为升级
            if (IsShowLianZhen())
            {
                btn_shengji.SetButtonText(LangManager.GetMsg(LangMsgType.F, "quality_up"));
            }
            else
            {
                btn_shengji.SetButtonText(LangManager.GetMsg(LangMsgType.F, "level_up"));
            }

            // 2.显示阵法的信息.
            uint qualityColor = GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mCurrSelected.config.QualityType);
            lblZhenfaName.Text = string.Format(LangManager.GetMsg(LangMsgType.state, "state_549"), mCurrSelected.config.Name);
            lblZhenfaName.SetTextColor(qualityColor);

            lblZhenfaQuality.Text = GameConfigManager.Instance.qualityMapConfig.GetQualityShowText(mCurrSelected.config.QualityType);
            lblZhenfaQuality.SetTextColor(qualityColor);

            lblZhenfaLevel.Text = string.Empty + mCurrSelected.info.level;

            txtZhenfaDesc.Text = mCurrSelected.config.Desc;


            string[] poss = GameConfigManager.Instance.formationConfig.GetFormationBuffPos();
            string[] types = GameConfigManager.Instance.formationConfig.GetFormationBuffType(mCurrSelected.config);
            int[] nums = GameConfigManager.Instance.formationConfig.GetFormationBuffEffect(mCurrSelected.config, mCurrSelected.info.level);
            string template = LangManager.GetMsg(LangMsgType.F, "f_effect_format");

            // Row i combines position i, type i and the level-based number i through the
            // f_effect_format template, so each array needs at least four entries.
            for (int i = 0; i < 4; i++)
            {
                txtHtmlDescs[i].RichTextLayer.SetString(UIUtils.FormatHtmlText(template,
                    poss[i], types[i], nums[i]));
                txtHtmlDescs[i].RichTextLayer.SetAnchor(RichTextAnchor.taLEFT);
            }
        }

        private void OnZhenfaListItemClick(DisplayNode node, FormationBuffItem data, int dataIndex)
        {
            mCurrSelected = data;
            UpdateFormationBuff();
            // Selecting a buff only refreshes the detail panel and plays the button sound.
            MusicMgr.Instance.PlayUIEffectMusic("ui_anniu", ObjectPoolType.CONSTANT);
        }
        /// <summary>
        /// 使用阵法.
        /// </summary>
        private void OnUseZhenfaItem(DisplayNode sender)
        {
            if (mCurrSelected == null)
            {
                return;
            }

            //检查引导，进入新手引导第二阶段，挂阵法成功
            if (GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && GameDataManager.Instance.formationData.FormationBuffList.Count > 0)
            {
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_FORMATION") });
                if (GuideUtil.need_guide("GUIDE_INDEX_PVE_5"))
                {
                    GuideUtil.drawBtnBackGuide(mParentUI.root);
                }
            }

            // The buff is applied only when the parent has a formation selected.
            if (mParentUI.CurrSelectedFormation != null)
            {
                OnSelectUsedArmy(mParentUI.CurrSelectedFormation.index);
            }
        }

        private void OnSelectUsedArmy(int currFormationIndex)
        {
            Formation select = GameDataManager.Instance.formationData.GetFormationByIndex(currFormationIndex);

            if (select == null)
            {
                // The formation index is shown 1-based in the toast.
                Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.F, "f_tip_0"), 30, currFormationIndex + 1));
                return;
            }

            // The request is skipped if the target formation already carries this buff id.
            if (select.currFormationBuff != null && select.currFormationBuff.info != null &&
                select.currFormationBuff.info.id.Equals(mCurrSelected.info.id))
            {
                return;
            }

            FormationSession.UpdateFormationBuff(select.id, mCurrSelected.info.id, () =>
            {
                /** 更新原先所在阵位. */
                Formation old = GameDataManager.Instance.formationData.GetFormationByBuff(mCurrSelected.info.id);
                if (old != null)
                {
                    old.currFormationBuff = null;
                }

                select.currFormationBuff = mCurrSelected;
                // The grid is refreshed and the buff reselected so the list shows the new
                // assignment.
                mZhenfaList.Update();
                mZhenfaList.Select(mCurrSelected);
            });
        }
    }
