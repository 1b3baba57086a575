/*
 * Drives the formation-arranging tab: a horizontal strip of hero heads that can be long-pressed
 * and dragged onto the 3D formation, plus labels for combat power, hero counts and the current
 * formation buff. Init builds the hero nodes and the layout, Show attaches it and hooks the data
 * and 3D callbacks, and Close unhooks and optionally disposes them. Any change to the formation
 * (arranged, removed, cleared) rebuilds the hero list through ParseData, then updateNavButtons and
 * RefreshScrollPan, in that order, because both read the rebuilt list. Dragging is tracked by
 * mDragging and mCurrDragIndex between OnDropHeroHead and ChildDrop.
 */
using CommonUI.Cell;
using CommonUI.Cell.Game;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Layout;
using CommonUI.Loader;
using System;
using System.Collections.Generic;

public class TabUIBuzhen2 : MFUIIDrop
{
    /// <summary>
    /// The arrow buttons move the strip by one column, and seven columns are treated as one full
    /// view when the last reachable start index is worked out.
    /// </summary>
    private const int PAGE_STEP = 1;
    private const int PAGE_SIZE = 7;
    /// <summary>
    /// Index of the leftmost hero column currently visible in the strip; -1 until the scroll pan
    /// first reports a child entering.
    /// </summary>
    private int mCurrIndex = -1;

    private UERoot mRoot;
    private ZhenfaUI mUIParent;

    private UECanvas cav_zhenfa;

    private Formation mCurrFormation;

    private MFUIShadowIcon108 mUICurrFormation;

    private UETextBoxHtml[] mTxtHtmlEffects;
    private UEScrollPan mScrollHeros;

    private List<HeroData> mHeroList;
    /// <summary>
    /// Built in the same order as mHeroList, so a column index selects both the data and its
    /// prebuilt node.
    /// </summary>
    private List<HeroDragItemUI> mHeroNodes;

    private UETextButton mBtnNextPage;
    private UETextButton mBtnLastPage;

    private UELabel mLblFight;
    private UELabel mLblHelpHeroNum;
    private UELabel mLblHeroNum;

    private FormationHeroBriefUI mHeroBriefUI;

    private UEImageBox img_tuozhuai;
    private UEImageBox img_changan;
    private UEImageBox img_quan;
    private UEImageBox img_quan_dest;

    private UECanvas cav_hua;

    public TabUIBuzhen2(ZhenfaUI parent)
    {
        mUIParent = parent;
        mCurrFormation = GameDataManager.Instance.formationData.GetDefaultFormation();
        Init();
    }

    /// <summary>
    /// Disposes any previous nodes before building new ones, so repeated refreshes do not leak
    /// display nodes. A null list leaves mHeroNodes null, which RefreshScrollPan treats as an empty
    /// strip.
    /// </summary>
    private void ParseData(List<HeroData> data)
    {
        mHeroList = data;
        if (mHeroNodes != null)
        {
            foreach (var c in mHeroNodes)
            {
                c.RemoveFromParent(true);
                c.Dispose();
            }

            mHeroNodes.Clear();
            mHeroNodes = null;
        }

        if (this.mHeroList == null)
        {
            return;
        }

        // Sorted before the nodes are built so that node i and mHeroList[i] stay paired.
        mHeroList.Sort(sortHero);
        mHeroNodes = new List<HeroDragItemUI>();
        for (var i = 0; i < mHeroList.Count; i++)
        {
            var hero = mHeroList[i];

            HeroDragItemUI heroItemRoot = new HeroDragItemUI();
            // Pressing one head clears the pressed state of every other head, so only one looks
            // touched.
            heroItemRoot.ClickableNode.OnTouchBegin = (CommonUI.Node.DisplayNode node) =>
            {
                ResetHeroButtonStates(heroItemRoot);
            };

            heroItemRoot.ClickableNode.OnTouchClick = (CommonUI.Node.DisplayNode node) =>
            {
                ShowHeroBriefUI(hero);
            };
            heroItemRoot.ClickableNode.LongTouchTime = 0.1f;
            // Copied per iteration because the for variable is shared by all the lambdas; without
            // the copy every long touch would see the final value of i.
            var index = i;
            // A press held for 0.1 s starts the drag. While the hero-up guide is active it also
            // removes the swipe, circle and long-press hints and reveals the destination circle,
            // which ChildDrop later removes.
            heroItemRoot.ClickableNode.OnLongTouch = (CommonUI.Node.DisplayNode node) =>
            {
                OnDropHeroHead(heroItemRoot, index);
                if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP"))
                {
                    cav_hua.RemoveFromParent(true);
                    img_quan.RemoveFromParent(true);
                    img_changan.RemoveFromParent(true);
                    img_quan_dest.Visible = true;
                }
            };


            mHeroNodes.Add(heroItemRoot);
        }
    }

    private void ResetHeroButtonStates(HeroDragItemUI curr)
    {
        // Throws if mHeroNodes is null, but handlers only exist on nodes from a non-null list.
        foreach (var item in mHeroNodes)
        {
            if (curr != item)
            {
                ((UITextButton)item.ClickableNode).GetBaseButton().IsTouching = false;
            }
        }
    }

    /// <summary>
    /// Attendant heroes go after all others; otherwise heroes order by descending composite combat.
    /// Example: combats 500 and 800 give 800 - 500 = 300, a positive result, so the 500 hero is
    /// placed after the 800 one.
    /// </summary>
    private int sortHero(HeroData hero1, HeroData hero2)
    {
        int state1 = getHeroTempState(hero1);
        int state2 = getHeroTempState(hero2);

        if (hero1.heroView.state == com.GardeVan.Protocol.HeroState.Attendant &&
            hero2.heroView.state != com.GardeVan.Protocol.HeroState.Attendant)
        {
            return 1;
        }

        if (hero1.heroView.state != com.GardeVan.Protocol.HeroState.Attendant &&
            hero2.heroView.state == com.GardeVan.Protocol.HeroState.Attendant)
        {
            return -1;
        }

        return hero2.heroView.compositeCombat - hero1.heroView.compositeCombat;
    }

    /// <summary>
    /// Maps Default, InTheFormation, InTheSupport and Attendant to 1 through 4; any other state
    /// maps to 0.
    /// </summary>
    private int getHeroTempState(HeroData hero)
    {
        switch (hero.heroView.state)
        {
            case com.GardeVan.Protocol.HeroState.Default:
                return 1;
            case com.GardeVan.Protocol.HeroState.InTheFormation:
                return 2;
            case com.GardeVan.Protocol.HeroState.InTheSupport:
                return 3;
            case com.GardeVan.Protocol.HeroState.Attendant:
                return 4;
        }
        return 0;
    }

    //init UI
    public void Init()
    {
        //刷新人物数据
        ParseData(GameDataManager.Instance.roleData.GetFormatableHeros());

        // The hero nodes must exist before this layout is loaded, because RefreshScrollPan below
        // sizes the cells from the first node.
        mRoot = XSanguoUIEditor.Instance.CreateFromFile(
            "/ui_edit/xml/xSanguo/buzhen/ui_buzhen_buzhenxiangqing.gui.xml") as UERoot;

        cav_zhenfa = mRoot.GetUI("cav_genhuan") as UECanvas;
        cav_zhenfa.Enable = false;

        UETextButton btnShowZhenfa = mRoot.GetUI("btn_zhenfa") as UETextButton;
        btnShowZhenfa.OnTouchClick = showZhenfaUI;

        //加载角标介绍根节点
        mTxtHtmlEffects = new UETextBoxHtml[4];

        mTxtHtmlEffects[0] = mRoot.GetUI("tbh_qianjun") as UETextBoxHtml;
        mTxtHtmlEffects[1] = mRoot.GetUI("tbh_zhongjun") as UETextBoxHtml;
        mTxtHtmlEffects[2] = mRoot.GetUI("tbh_houjun") as UETextBoxHtml;
        mTxtHtmlEffects[3] = mRoot.GetUI("tbh_yuanjun") as UETextBoxHtml; 

        mScrollHeros = mRoot.GetUI("scl_shangpin") as UEScrollPan;
        mScrollHeros.EnableElasticity = true;
        mScrollHeros.EnableScrollV = false;
        mScrollHeros.EnableScrollH = true;

        // Keeps mCurrIndex at the smallest column that has entered. Example: columns 3 to 9 are
        // visible and column 2 scrolls in, so mCurrIndex becomes 2.
        mScrollHeros.OnChildEnterBounds = (column, row) =>
        {
            if (mCurrIndex < 0 || mCurrIndex > column)
            {
                mCurrIndex = column;
            }
            return showHeroItem(column);
        };
        // A column leaving at or left of the tracked one moves the tracked index right. Example:
        // with mCurrIndex 3, column 3 exits and mCurrIndex becomes 4. The node is detached without
        // disposing, because it is reused from mHeroNodes.
        mScrollHeros.OnChildExitBounds = (column, row, node) =>
        {
            if (mCurrIndex >= column)
            {
                mCurrIndex = mCurrIndex + 1;
            }
            node.RemoveFromParent(false);
        };
        // Button visibility is recomputed only when scrolling stops, not on every step.
        mScrollHeros.OnStop = (n) =>
        {
            updateNavButtons();
        };

        RefreshScrollPan();

        mBtnLastPage = mRoot.GetUI("btn_shangyiye") as UETextButton;
        mBtnNextPage = mRoot.GetUI("btn_xiayiye") as UETextButton;
        mBtnLastPage.TouchScale = 0.9f;
        mBtnNextPage.TouchScale = 0.9f;

        mBtnLastPage.OnTouchClick = (n) =>
        {
            navLeft();
        };
        mBtnNextPage.OnTouchClick = (n) =>
        {
            navRight();
        };

        mRoot.GetUI("cav_buzhen").TouchPassHere = true;
        mRoot.GetUI("cav_beijing").TouchPassHere = true;
        mRoot.TouchPassHere = true;

        mLblFight = mRoot.GetUI("lbl_zhandouli02") as UELabel;
        mLblFight.Text = "" + mCurrFormation.CompositeCombat;

        UETextButton btnClear = mRoot.GetUI("btn_qingkong") as UETextButton;
        btnClear.OnTouchClick = (node) =>
        {
            ClearFormation();
        };

        mLblHeroNum = mRoot.GetUI("lbl_zhujunts") as UELabel;
        mLblHelpHeroNum = mRoot.GetUI("lbl_yuanjunts") as UELabel;

        UpdateHeroNum();
        // Runs last, since the guide hints are added to the parent root after this tab's layout
        // exists.
        InitGuide();
    }
    /// <summary>
    /// Reads the default formation again rather than mCurrFormation, and passes 5 and 3 as the
    /// second arguments of the two localized formats.
    /// </summary>
    public void UpdateHeroNum()
    {
        Formation currentFormation = GameDataManager.Instance.formationData.GetDefaultFormation();
        int heroNum = currentFormation.GetHeroPosNum();
        int helperHeroNum = currentFormation.GetHelpHeros().Count;
        string heroMaxNum = LangManager.GetMsg(LangMsgType.LMT_MSG, "f_hero_num");
        string helperMaxNum = LangManager.GetMsg(LangMsgType.LMT_MSG, "f_hero_helper_num2");
        this.mLblHeroNum.Text = string.Format(heroMaxNum, heroNum, 5);
        this.mLblHelpHeroNum.Text = string.Format(helperMaxNum, helperHeroNum, 3);
    }

    private void RefreshScrollPan()
    {
        if (mHeroNodes != null && mHeroNodes.Count > 0)
        {
            // All cells use the first node's size, reduced by 3 in width, in a single row with one
            // column per hero.
            float itemWidth = mHeroNodes[0].Width - 3;
            float itemHeight = mHeroNodes[0].Height;
            mScrollHeros.Initialize(itemWidth, itemHeight, 1, mHeroList.Count);
        }
        else
        {
            mScrollHeros.Initialize();
        }
    }

    /// <summary>
    /// 3D clicks stay off while the confirm popup is open and are turned back on after either
    /// answer. NeedRefresh is raised before the clear request and lowered again only if the request
    /// fails.
    /// </summary>
    private void ClearFormation()
    {
        Formation3DManager.Instance.Clickable = false;

        var title = LangManager.GetMsg(LangMsgType.LMT_MSG, "f_tip_5");
        var content = LangManager.GetMsg(LangMsgType.LMT_MSG, "f_tip_6");

        ComfirmPop.Popup(title, content, (ok) =>
        {
            if (ok)
            {
                Formation3DManager.Instance.NeedRefresh = true;
                FormationSession.ClearFormation(mCurrFormation.id, () =>
                {
                    Tip.Toast(LangManager.GetMsg(LangMsgType.LMT_MSG, "f_tip_7"));
            }, e =>
                {
                    Formation3DManager.Instance.NeedRefresh = false;
                });
            }
            Formation3DManager.Instance.Clickable = true;
        });
    }

    /// <summary>
    /// Returns null when the role has no heroes, which ParseData handles by building no nodes.
    /// Otherwise it keeps only heroes whose config ID is not already placed in the 3D formation.
    /// </summary>
    private List<HeroData> GetFormatableHeros()
    {
        List<HeroData> datas = GameDataManager.Instance.roleData.heroList;
        if (datas == null || datas.Count == 0)
        {
            return null;
        }

        List<HeroData> result = new List<HeroData>();
        foreach (var item in datas)
        {
            if (!Formation3DManager.Instance.IsHeroExists(item.heroConfig.ID))
            {
                result.Add(item);
            }
        }

        return result;
    }

    /// <summary>
    /// Ignores formations other than the current one. The hero strip is rebuilt only when heroes
    /// changed and RefreshFormation reports a refresh is needed, while the combat label and hero
    /// counts update on every matching change.
    /// </summary>
    private void OnFormationChanged(Formation f, bool heroChange = false)
    {
        Debuger.LogError("The formation change " + Formation3DManager.Instance.NeedRefresh);
        if (f.id == mCurrFormation.id)
        {
            Debuger.LogError("The formation changed ::" + Formation3DManager.Instance.NeedRefresh);
            mCurrFormation = f;
            mLblFight.Text = "" + f.CompositeCombat;
            if (heroChange)
            {
                Debuger.LogError("The formation change hero change:" + Formation3DManager.Instance.NeedRefresh);
                bool needRefresh = Formation3DManager.Instance.RefreshFormation();
                if (needRefresh)
                {
                    Debuger.LogError("Fresh Hero List...");
                    ParseData(GetFormatableHeros());
                    updateNavButtons();
                    RefreshScrollPan();
                }
            }

            UpdateHeroNum();
        }
    }

    /// <summary>
    /// Example with 10 heroes: maxIndex is 3. Index 0 shows only next, index 3 or more shows only
    /// previous, and indices 1 to 2 show both. With 7 or fewer heroes both buttons are hidden.
    /// </summary>
    private void updateNavButtons() 
    {
        int maxIndex = this.mHeroList.Count - PAGE_SIZE;

        if (maxIndex <= 0)
        {
            this.mBtnLastPage.Visible = false;
            this.mBtnNextPage.Visible = false;
            return;
        }

        if (mCurrIndex <= 0)
        {
            this.mBtnLastPage.Visible = false;
            this.mBtnNextPage.Visible = true;
        }
        else if (mCurrIndex >= maxIndex)
        {
            this.mBtnLastPage.Visible = true;
            this.mBtnNextPage.Visible = false;
        }
        else
        {
            this.mBtnLastPage.Visible = true;
            this.mBtnNextPage.Visible = true;
        }
    }

    /// <summary>
    /// Clamped at 0 so the strip never scrolls before the first hero.
    /// </summary>
    private void navLeft()
    {
        int newIndex = mCurrIndex - PAGE_STEP;
        if (newIndex < 0)
        {
            newIndex = 0;
        }
        this.mScrollHeros.ShowAt(newIndex);
    }

    /// <summary>
    /// Clamped to Count - 7. Example with 10 heroes: from index 3 the new index would be 4, but it
    /// is held at 3.
    /// </summary>
    private void navRight()
    {
        int newIndex = mCurrIndex + PAGE_STEP;
        if (newIndex > this.mHeroList.Count - PAGE_SIZE)
        {
            newIndex = this.mHeroList.Count - PAGE_SIZE;
        }
        this.mScrollHeros.ShowAt(newIndex);
    }


    /// <summary>
    /// Hands the scroll pan the prebuilt node for the column, rebinding it to its hero. A null
    /// return leaves that cell empty.
    /// </summary>
    private DisplayNode showHeroItem(int dataIndex)
    {
        HeroData hero = this.mHeroList[dataIndex];

        HeroDragItemUI heroItem = mHeroNodes[dataIndex];
        if (hero == null || heroItem == null)
        {
            return null;
        }


        heroItem.Hero = hero;

        return heroItem;
    }

    /// <summary>
    /// Clears the old icon and all four effect texts first, so a formation without a buff ends with
    /// the placeholder image and blank effects. Exceptions are logged and swallowed, leaving
    /// whatever was set before the failure.
    /// </summary>
    private void UpdateZhenfa()
    {
        try
        {
            var imgHolder = mRoot.GetUI("img_tianjia") as UEImageBox;
            if (mUICurrFormation != null)
            {
                mUICurrFormation.RemoveFromParent(true);
                imgHolder.Visible = true;
            }

            var lblLevel = mRoot.GetUI("lbl_dengji") as UELabel;
            var lblFormationName = mRoot.GetUI("lbl_baguazhen") as UELabel;
            for (int i = 0; i < 4; i++)
            {
                mTxtHtmlEffects[i].RichTextLayer.SetString(new AttributedString());
            }
            if (mCurrFormation == null || mCurrFormation.currFormationBuff == null)
            {
                return;
            }
            // The position names, type names and effect values are parallel arrays read at indices
            // 0 to 3, matching the four text boxes.
            string[] mPositions = GameConfigManager.Instance.formationConfig.GetFormationBuffPos();
            string[] mTypeNames = GameConfigManager.Instance.formationConfig.GetFormationBuffType(
                mCurrFormation.currFormationBuff.config);
            int[] mEffects = GameConfigManager.Instance.formationConfig.GetFormationBuffEffect(
                mCurrFormation.currFormationBuff.config, mCurrFormation.currFormationBuff.info.level);
            string mTextFormats2 = LangManager.GetMsg(LangMsgType.LMT_MSG,
                "f_effect_format_2");
            for (int i = 0; i < 4; i++)
            {
                mTxtHtmlEffects[i].RichTextLayer.SetString(UIUtils.FormatHtmlText(
                    mTextFormats2, mPositions[i], mTypeNames[i], mEffects[i]));
                mTxtHtmlEffects[i].RichTextLayer.SetAnchor(RichTextAnchor.taCENTER);
            }
            int level = mCurrFormation.currFormationBuff.info.level;
            lblLevel.Text = string.Format(LangManager.GetMsg(LangMsgType.LMT_MSG,
                "f_level_0"), level);

            lblFormationName.Text = mCurrFormation.currFormationBuff.config.Name;

            lblFormationName.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(
                mCurrFormation.currFormationBuff.config.QualityType));

            mUICurrFormation = new MFUIShadowIcon108();
            mUICurrFormation.SetQuality(
                mCurrFormation.currFormationBuff.config.QualityType);
            mUICurrFormation.SetImage(
                "/icons/spicon/", mCurrFormation.currFormationBuff.config.icon);
            // The icon is sized 5 units smaller than the placeholder it replaces, and the
            // placeholder is hidden while the icon is shown.
            mUICurrFormation.SetExpectedSize(imgHolder.Width - 5, imgHolder.Height - 5);

            imgHolder.Visible = false;

            mUICurrFormation.Enable = false;
            cav_zhenfa.AddChild(mUICurrFormation);
            mUICurrFormation.X = -1;
            mUICurrFormation.Y = 0;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e);
        }
    }

    /// <summary>
    /// Hands the current formation and its buff to the parent before switching to tab 2, and
    /// records a navigation step that reopens tab 2 when replayed.
    /// </summary>
    private void showZhenfaUI(DisplayNode sender)
    {
        mUIParent.CurrSelectedFormation = mCurrFormation;
        mUIParent.CurrSelectedFormationBuff = mCurrFormation.currFormationBuff;
        mUIParent.ShowTab(2);
        NavOperationFactory.Manager(NavOperationType.Zhenfa).LogNav(() =>
             {
                 mUIParent.ShowTab(2);
             }, null);
    }

    /// <summary>
    /// Unhooks the callbacks that Show installed. When disposing, the hero nodes are disposed
    /// separately, because nodes that are off-screen are not children of the root.
    /// </summary>
    public void Close(bool dispose)
    {
        GameDataManager.Instance.formationData.OnFormationChange -= OnFormationChanged;
        Formation3DManager.Instance.OnFormationArraged -= OnFormationArraged;
        Formation3DManager.Instance.OnFormationClicked -= OnFormationClicked;
        Formation3DManager.Instance.OnFormationRemoved -= OnFormationRemoved;
        if (mRoot != null)
        {
            mRoot.RemoveFromParent(dispose);
            if (dispose)
            {
                // mHeroNodes is null when no formatable heroes were parsed, so this loop is
                // skipped in that case.
                if (mHeroNodes != null)
                {
                    foreach (var c in mHeroNodes)
                    {
                        c.RemoveFromParent(true);
                        c.Dispose();
                    }
                }
                mRoot.Dispose();
            }
        }
    }

    /// <summary>
    /// The order matters: 3D input is enabled and the formation shown before the root is attached,
    /// and the labels are refreshed before callbacks are hooked. The hooks use plain assignment,
    /// which replaces any handler already set.
    /// </summary>
    public void Show(DisplayNode parent)
    {
        Formation3DManager.Instance.Clickable = true;
        Formation3DManager.Instance.ShowFormation();
        parent.AddChild(mRoot);
        updateNavButtons();
        UpdateZhenfa();
        GameDataManager.Instance.formationData.OnFormationChange = OnFormationChanged;
        Formation3DManager.Instance.OnFormationArraged = OnFormationArraged;
        Formation3DManager.Instance.OnFormationClicked = OnFormationClicked;
        Formation3DManager.Instance.OnFormationRemoved = OnFormationRemoved; 
        if (GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO") == true)
        {
            GuideHeroPosConfig posConfig = GuideHeroPosConfig.QueryConfigs();

            // If the guide hero has no on-screen position, the guide step is skipped.
            var heroPos = Formation3DManager.Instance.GetHeroMFUIPos(GameDataManager.Instance.roleData.GetHeroByTemplateId(posConfig.HeroID2));

            if (heroPos == null)
            {
                return;
            }
            //笨重的解决方案  mUIParent.root为场景节点，root节点为界面节点
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_see_hero", new object[] { heroPos.x, heroPos.y, mUIParent.root, mUIParent.root });
        }
    }

    /// <summary>
    /// Placing a hero removes it from the formatable set, so the strip is rebuilt from
    /// GetFormatableHeros.
    /// </summary>
    private void OnFormationArraged(HeroData hero)
    {
        Debuger.LogError("Now to arraged refresh hero list...");

        ParseData(GetFormatableHeros());
        updateNavButtons();
        RefreshScrollPan();
    }

    /// <summary>
    /// A hero removed from the 3D formation becomes formatable again, so the strip is rebuilt the
    /// same way.
    /// </summary>
    private void OnFormationRemoved(HeroData hero)
    {
        Debuger.LogError("Now to remove refresh hero list...");
        ParseData(GetFormatableHeros());
        updateNavButtons();
        RefreshScrollPan();
    }

    private void OnFormationClicked(Constants.HeroPositionType pos, HeroData hero)
    {
        Debuger.LogError("Now to click 3d hero...");
        this.ShowHeroBriefUI(pos, hero);

    }


    /// <summary>
    /// Replaces any open brief panel and blocks 3D clicks until the panel's close callback runs.
    /// The third callback sends an empty hero id for this position, taking the hero off, and closes
    /// the panel once the request succeeds.
    /// </summary>
    private void ShowHeroBriefUI(Constants.HeroPositionType pos, HeroData hero)
    {
        if (mHeroBriefUI != null)
        {
            mHeroBriefUI.RemoveFromParent(true);
            mHeroBriefUI = null;
        }

        Formation3DManager.Instance.Clickable = false;

        this.mHeroBriefUI = new FormationHeroBriefUI(hero);

        mHeroBriefUI.ShowUI((newHero)=> {
        }, () =>
        {
            Formation3DManager.Instance.Clickable = true;
        }, () =>
        {
            Formation currentFormation = GameDataManager.Instance.formationData.GetDefaultFormation();
            Formation3DManager.Instance.NeedRefresh = true;
            FormationSession.UpdateHeroPos(currentFormation.id, pos, string.Empty, ()=> 
            {
                mHeroBriefUI.Close();
            }, null);
        });

    }

    /// <summary>
    /// The list-hero variant shows details only, and re-enables 3D clicks when closed.
    /// </summary>
    private void ShowHeroBriefUI(HeroData hero)
    {
        if (mHeroBriefUI != null) {
            mHeroBriefUI.RemoveFromParent(true);
            mHeroBriefUI = null;
        }

        Formation3DManager.Instance.Clickable = false;
        mHeroBriefUI = new FormationHeroBriefUI(hero);
        mHeroBriefUI.ShowUIDetail(()=> {
            Formation3DManager.Instance.Clickable = true;
        });
    }


    /// <summary>
    /// Set between a long touch and the matching ChildDrop, so a second long touch during a drag is
    /// ignored.
    /// </summary>
    private bool mDragging = false;
    private int mCurrDragIndex = -1;


    /// <summary>
    /// The tab registers itself as the drop handler, so the drop manager calls ChildDrop,
    /// GetGridList and GetBounds for this drag. MFMoving stays raised until the drop completes.
    /// </summary>
    private void OnDropHeroHead(HeroDragItemUI heroItem, int index)
    {
        if (mDragging)
        {
            return;
        }

        mDragging = true;
        mCurrDragIndex = index;
        Formation3DManager.Instance.MFMoving = true;
        MFUIDropManager.GetInstance().BeginDrop(this, heroItem);
    }

    /// <summary>
    /// The drag index is read before the drag state is reset, then used to find the dragged node
    /// and hand its hero to the 3D formation for placement.
    /// </summary>
    public void ChildDrop(CommonUI.Node.DisplayNode target, CommonUI.Gemo.Point2D mousePos)
    {
        try
        {
            if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP"))
            {
                img_tuozhuai.RemoveFromParent(true);
                img_quan_dest.RemoveFromParent(true);
                LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP") });
            }
            int index = this.mCurrDragIndex;
            mDragging = false;
            mCurrDragIndex = -1;

            HeroDragItemUI itemUI = this.mHeroNodes[index];
            if (itemUI == null)
            {
                Debuger.LogError("The itemUI is null. the target is " + target);
                return;
            }

            HeroData hero = itemUI.Hero;
            Formation3DManager.Instance.ArrageHero(hero);

            Formation3DManager.Instance.MFMoving = false;
        }
        catch (Exception e)
        {
            Debuger.LogError(e);
        }
    }

    public DisplayNode GetStage()
    {
        return mRoot;
    }

    /// <summary>
    /// The formation canvas is the only drop target offered to the drop manager.
    /// </summary>
    public List<DisplayNode> GetGridList()
    {
        UECanvas formationCanvas = mRoot.GetUI("cav_buzhen") as UECanvas;
        List<DisplayNode> result = new List<DisplayNode>();
        result.Add(formationCanvas);

        return result;
    }

    public Rectangle2D GetBounds()
    {
        return new Rectangle2D(mRoot.Width, mRoot.Height);
    }

    /// <summary>
    /// Only when the hero-up guide is pending, this builds the drag hint, the swipe canvas, a
    /// circle and long-press animation near the strip, and a hidden destination circle. All are
    /// added to the parent's root at fixed coordinates, and long touch and ChildDrop remove them in
    /// turn.
    /// </summary>
    public void InitGuide()
    {
        if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP"))
        {
            UERoot root = XSanguoUIEditor.Instance.CreateFromFile(
    "/ui_edit/xml/xSanguo/yindao/ui_yindao_changan.gui.xml") as UERoot;
            img_tuozhuai = root.GetUI("img_tx") as UEImageBox;
            img_tuozhuai.X = 150;
            img_tuozhuai.Y = 260;
            mUIParent.root.AddChild(img_tuozhuai);
            UERoot roots = XSanguoUIEditor.Instance.CreateFromFile(
    "/ui_edit/xml/xSanguo/yindao/ui_yindao_hua.gui.xml") as UERoot;
            cav_hua = roots.GetUI("cav_hua") as UECanvas;
            UEImageBox img_hua = cav_hua.GetUI("img_xia") as UEImageBox;
            img_hua.Visible = true;
            UETextBox tBox_hua = cav_hua.GetUI("tbx_hua") as UETextBox;
            tBox_hua.Text = LangManager.GetMsg(LangMsgType.LMT_T_MSG, "state_547");
            cav_hua.X = -60;
            cav_hua.Y = 220;
            mUIParent.root.AddChild(cav_hua);
            img_quan = new UEImageBox();
            int i = 0;

            // Each animation atlas is registered by its relative path, and its resource is then
            // looked up by the same path prefixed with the editor root.
            string s = "xSanguo/effect/ui_yindao_quan/output/ui_yindao_quan.xml";

            AbstractLoader sta = XSanguoUIEditor.Instance.AddAtlas(s);

            s = XSanguoUIEditor.Instance.GetRoot()
                    + "/" + s;

            CPJResource cpj = sta.GetAtlasResource(s);
            CSpriteMeta cs = cpj.GetSpriteMeta("ui_yindao_quan");
            img_quan.Layout.InitFromSprite(UILayoutStyle.Style.SPRITE, cs, i);

            img_quan.X = 147;
            img_quan.Y = 500;
            img_quan.PlayAnimate(0, -1, (UIImageBox sender) =>
            {
            });
            mUIParent.root.AddChild(img_quan);
            img_changan = new UEImageBox();
            s = "xSanguo/effect/ui_yindao_changan/output/ui_yindao_changan.xml";
            sta = XSanguoUIEditor.Instance.AddAtlas(s);
            s = XSanguoUIEditor.Instance.GetRoot()
                    + "/" + s;

            cpj = sta.GetAtlasResource(s);
            cs = cpj.GetSpriteMeta("ui_yindao_changan");
            img_changan.Layout.InitFromSprite(UILayoutStyle.Style.SPRITE, cs, i);

            img_changan.X = 187;
            img_changan.Y = 530;
            img_changan.PlayAnimate(0, -1, (UIImageBox sender) =>
            {
            });
            mUIParent.root.AddChild(img_changan);
            img_quan_dest = new UEImageBox();
            s = "xSanguo/effect/ui_yindao_quan/output/ui_yindao_quan.xml";
            sta = XSanguoUIEditor.Instance.AddAtlas(s);
            s = XSanguoUIEditor.Instance.GetRoot()
                    + "/" + s;

            cpj = sta.GetAtlasResource(s);
            cs = cpj.GetSpriteMeta("ui_yindao_quan");
            img_quan_dest.Layout.InitFromSprite(UILayoutStyle.Style.SPRITE, cs, i);
            Formation currentFormation = GameDataManager.Instance.formationData.GetDefaultFormation();
            img_quan_dest.PlayAnimate(0, -1, (UIImageBox sender) =>
            {
            });
            mUIParent.root.AddChild(img_quan_dest);
            img_quan_dest.Visible = false;
        }
    }
}
