/*
 * Builds and drives a formation-arranging tab. It loads a GUI layout and shows a paged strip of
 * heroes that are not yet placed in the 3D formation held by Formation3DManager. A long press on a
 * hero head starts a drag through MFUIDropManager, and ChildDrop then places that hero. Show
 * attaches the root, draws the panels and lets OnShow register this object's handlers on the
 * formation data and the 3D manager; Close removes those handlers and tears down the guide
 * overlay. Arrange and remove events, and formation updates that change heroes, rebuild mHeroList,
 * refresh the page list and buttons, and redraw the morale icon. A tutorial overlay built in
 * InitGuide is shown or hidden during drags, gated by GuideUtil.need_guide checks and the counts
 * from getHeroNum.
 */
using com.GardeVan.Protocol;
using CommonUI;
using CommonUI.Editor.UI;
using System;
using System.Collections.Generic;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Cell.Game;
using CommonUI.Display.Text;
using CommonUI.Loader;
using UnityEngine;
using System.Collections;

/// <summary>
/// Serves as the drop host passed to MFUIDropManager.BeginDrop. The drag state lives in mDragging
/// and mDraggingHero, declared at the end of the class with flags and saveFormationCallback.
/// </summary>
public class TabUIBuzhen4 : MFUIIDrop
{
    private const int PAGE_STEP = 1;
    private const int PAGE_SIZE = 7;

    /// <summary>
    /// Root of the layout loaded in Init. Every GetUI lookup in this class reads from it, Show
    /// attaches it to the caller's parent, and GetStage returns it to the drop manager.
    /// </summary>
    private UERoot mRoot;

    private ZhenfaUI mUIParent;

    private UECanvas cav_zhenfa;

    /// <summary>
    /// Taken from the default formation in the constructor. OnFormationChanged replaces it only
    /// when the incoming formation has the same id, so updates to other formations never reach this
    /// tab.
    /// </summary>
    private Formation mCurrFormation;

    /// <summary>
    /// Icon for the current formation buff. UpdateZhenfa removes the previous one before creating a
    /// new one inside cav_zhenfa, so at most one is attached.
    /// </summary>
    private MFUIShadowIcon108 mUICurrFormation;

    /// <summary>
    /// Four rich-text boxes, written by index in UpdateZhenfa with the first four entries of the
    /// position name, effect type and effect value arrays.
    /// </summary>
    private UETextBoxHtml[] mTxtHtmlEffects;

    private UEScrollPan mScrollHeros;

    /// <summary>
    /// Heroes shown in the paged strip, ordered by sortHero. It is null when the role has no
    /// heroes, because GetFormatableHeros returns null in that case.
    /// </summary>
    private List<HeroData> mHeroList;

    private int mCurrIndex = -1;

    /// <summary>
    /// Drag item nodes. ParseData removes, disposes and nulls this list each time the hero data is
    /// replaced.
    /// </summary>
    private List<HeroDragItemUI> mHeroNodes;

    private UETextButton mBtnNextPage;

    private UETextButton mBtnLastPage;

    private UELabel mLblFight;

    private UETextButton btn_zhenfa;

    private UETextButton btnClear;

    private UELabel mLblHelpHeroNum;

    private UELabel mLblHeroNum;

    /// <summary>
    /// Pages mHeroList into cav_shangpin, six items per page, and raises the touch, click and
    /// long-click callbacks wired in Init.
    /// </summary>
    private HeroPageList<HeroData> mPageList;

    /// <summary>
    /// Holds at most one brief panel. Both ShowHeroBriefUI overloads remove the old panel before
    /// opening another.
    /// </summary>
    private FormationHeroBriefUI mHeroBriefUI;

    /// <summary>
    /// Guide layout loaded in InitGuide. Only img_tx is moved out of it onto the parent root, and
    /// DisposeGuide empties and disposes the layout itself.
    /// </summary>
    private UERoot gRoot;

    /// <summary>
    /// Second guide layout. cav_hua and img_cxz are taken from it and moved onto the parent root.
    /// </summary>
    private UERoot cRoot;

    /// <summary>
    /// img_tuozhuai, img_changan, img_quan, img_quan_dest, cav_hua and img_cxz exist only after
    /// InitGuide builds the team guide overlay; otherwise they stay null. DisposeGuide removes and
    /// nulls them again.
    /// </summary>
    private UEImageBox img_tuozhuai;

    private UEImageBox img_changan;

    private UEImageBox img_quan;

    private UEImageBox img_quan_dest;

    private UECanvas cav_hua;

    private UEImageBox img_cxz;

    /// <summary>
    /// cav_layer and img_guide_effect are created only in the choose-team guide step. ChildDrop
    /// removes them after a successful placement.
    /// </summary>
    private UECanvas cav_layer;

    private UEImageBox img_guide_effect;

    /// <summary>
    /// Morale icon. UpdateMorale swaps its image, and a long press shows a tooltip beside it.
    /// </summary>
    private UEImageBox imgMorale;

    /// <summary>
    /// Markers for positions whose level requirement is not met. UpdateHelpPosFlag pairs flag 1
    /// with H_DOWN, flag 2 with H_CENTER and flag 3 with H_UP.
    /// </summary>
    private UECanvas cavHelpFlag1;

    private UECanvas cavHelpFlag2;

    private UECanvas cavHelpFlag3;

    /// <summary>
    /// A non-null saveFormationCallback turns the clear button into a save button in Init. The
    /// default formation must exist, because Init reads its CompositeCombat right away.
    /// </summary>
    public TabUIBuzhen4(ZhenfaUI parent, Action saveFormationCallback)
    {
        this.mUIParent = parent;
        // Assigned before Init runs, since Init chooses between the clear image and the save image
        // from this value.
        this.saveFormationCallback = saveFormationCallback;
        this.mCurrFormation = GameDataManager.Instance.formationData.GetDefaultFormation();
        this.Init();
    }

    /// <summary>
    /// Replaces the hero data and discards any existing drag nodes. A null list leaves mHeroList
    /// null and skips sorting. A non-null list is sorted in place, so the caller's list object is
    /// reordered too.
    /// </summary>
    private void ParseData(List<HeroData> data)
    {
        this.mHeroList = data;

        // Each node is detached from the display tree and disposed before the list itself is
        // dropped.
        if (this.mHeroNodes != null)
        {
            foreach (HeroDragItemUI node in this.mHeroNodes)
            {
                node.RemoveFromParent(true);
                node.Dispose();
            }
            this.mHeroNodes.Clear();
            this.mHeroNodes = null;
        }

        if (this.mHeroList == null)
        {
            return;
        }

        this.mHeroList.Sort(new Comparison<HeroData>(sortHero));
    }

    /// <summary>
    /// Clears the touching flag on every drag node except curr, so only one head looks pressed. It
    /// reads mHeroNodes directly, so that list must be non-null when this is called.
    /// </summary>
    private void ResetHeroButtonStates(HeroDragItemUI curr)
    {
        foreach (HeroDragItemUI item in mHeroNodes)
        {
            if (curr != item)
            {
                item.ClickableNode.GetBaseButton().IsTouching = false;
            }
        }
    }

    /// <summary>
    /// Puts heroes whose state is Attendant after all others, and orders each group by descending
    /// compositeCombat. Example: hero1 has 300 and hero2 has 500, neither is Attendant; the result
    /// is 500 - 300 = 200, which is positive, so hero2 sorts first.
    /// </summary>
    private int sortHero(HeroData hero1, HeroData hero2)
    {
        int tempState1 = this.getHeroTempState(hero1);
        int tempState2 = this.getHeroTempState(hero2);

        if (hero1.heroView.state == com.GardeVan.Protocol.HeroState.Attendant && hero2.heroView.state != com.GardeVan.Protocol.HeroState.Attendant)
        {
            return 1;
        }
        else if (hero1.heroView.state != com.GardeVan.Protocol.HeroState.Attendant && hero2.heroView.state == com.GardeVan.Protocol.HeroState.Attendant)
        {
            return -1;
        }
        // A positive result places hero2 before hero1, which gives highest combat first.
        return hero2.heroView.compositeCombat - hero1.heroView.compositeCombat;
    }

    /// <summary>
    /// Maps the hero state to a rank from 1 to 4. Any state not listed gets 0.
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
            default:
                return 0;
        }
    }

    /// <summary>
    /// Must run before Show: it loads the layout, resolves the named controls and wires their
    /// handlers. Hero data is parsed first, because mPageList is built from mHeroList further down.
    /// </summary>
    public void Init()
    {
        ParseData(GameDataManager.Instance.roleData.GetFormatableHeros());

        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_buzhenxiangqing.gui.xml") as UERoot;

        cav_zhenfa = mRoot.GetUI("cav_genhuan") as UECanvas;

        // The buff icon container takes no touches. The icon added to it in UpdateZhenfa is
        // disabled as well.
        cav_zhenfa.Enable = false;


        btn_zhenfa = mRoot.GetUI("btn_zhenfa") as UETextButton;
        btn_zhenfa.OnTouchClick = showZhenfaUI;

        imgMorale = mRoot.GetUI("img_shiqi") as UEImageBox;
        imgMorale.Enable = true;

        // Shared by the long-touch, touch-end and touch-out handlers below, so the release
        // handlers can remove the tooltip that the long touch created.
        SkillTip tip = null;

        this.imgMorale.OnLongTouch = (CommonUI.Node.DisplayNode node) =>
        {
            // The solo check is true when any placed hero has IsSolo equal to 1 and stands on a
            // position that Util.inSoloPos accepts. OnMoraleClick and UpdateMorale repeat the same
            // test.
            bool isSoloZhenangExist = false;

            foreach (FormationHero data in Formation3DManager.Instance.Heros)
            {
                if (data.Hero.heroConfig.IsSolo == 1 && Util.inSoloPos((int)data.Pos))
                {
                    isSoloZhenangExist = true;
                    break;
                }
            }

            if (isSoloZhenangExist)
            {
                // Both branches build the tooltip from hero_format_0 and differ only in the
                // inserted f_tip_12 or f_tip_13 line.
                tip = new SkillTip(
                    string.Format(LangManager.GetMsg(LangMsgType.hero, "hero_format_0"), LangManager.GetMsg(LangMsgType.Formation, "f_tip_12") + "\n", string.Empty),
                    180, 0f, 0f, 9.0f, 5.0f);
            }
            else
            {
                tip = new SkillTip(
                    string.Format(LangManager.GetMsg(LangMsgType.hero, "hero_format_0"), LangManager.GetMsg(LangMsgType.Formation, "f_tip_13") + "\n", string.Empty),
                    180, 0f, 0f, 9.0f, 5.0f);
            }

            imgMorale.Parent.AddChild(tip);
            // Places the tip to the left of the icon with a 10 unit gap, with its top level with
            // the icon's top.
            tip.X = imgMorale.X - tip.Bounds.width - 10.0f;

            tip.Y = imgMorale.Y;

            //计算顶端应该的纵坐标
            Point2D tipV = tip.Parent.LocalToGlobal(new Point2D(tip.X, tip.Y + tip.Bounds.height));
            // Both bottom edges are converted to global coordinates so they can be compared across
            // the two parents.
            Point2D picV = imgMorale.Parent.LocalToGlobal(new Point2D(imgMorale.X, imgMorale.Y + imgMorale.Bounds.height));

            // If the tip's bottom reaches or passes the icon's bottom, the tip is moved up so its
            // bottom lines up with the icon's bottom, then shifted 10 units down. Example: global
            // bottoms of 620 for the tip and 500 for the icon give tipV.y = 500, and tip.Y becomes
            // the local y of 500 minus the tip height plus 10.
            if (tipV.y >= picV.y)
            {
                //屏幕Y坐标是向下增长的
                tipV.y -= (tipV.y - picV.y);
                // Only the y of the converted point is used.
                Point2D tParentV = tip.Parent.GlobalToLocal(tipV);
                //注意这个点有用的是Y
                tip.Y = tParentV.y - tip.Bounds.height + 10.0f;
            }
        };

        // Ending the touch and sliding off the icon both remove the tooltip.
        this.imgMorale.OnTouchEnd = (CommonUI.Node.DisplayNode node) =>
        {
            if (tip != null)
            {
                tip.RemoveFromParent(true);
            }
        };

        this.imgMorale.OnTouchOut = (CommonUI.Node.DisplayNode node) =>
        {
            if (tip != null)
            {
                tip.RemoveFromParent(true);
            }
        };

        // The index order is fixed: 0 to 3 are tbh_qianjun, tbh_zhongjun, tbh_houjun and
        // tbh_yuanjun. UpdateZhenfa writes the effect texts by the same index.
        mTxtHtmlEffects = new UETextBoxHtml[4];
        mTxtHtmlEffects[0] = mRoot.GetUI("tbh_qianjun") as UETextBoxHtml;
        mTxtHtmlEffects[1] = mRoot.GetUI("tbh_zhongjun") as UETextBoxHtml;
        mTxtHtmlEffects[2] = mRoot.GetUI("tbh_houjun") as UETextBoxHtml;
        mTxtHtmlEffects[3] = mRoot.GetUI("tbh_yuanjun") as UETextBoxHtml;

        mScrollHeros = mRoot.GetUI("scl_shangpin") as UEScrollPan;

        // The strip scrolls horizontally only, with elastic edges.
        mScrollHeros.EnableElasticity = true;
        mScrollHeros.EnableScrollV = false;
        mScrollHeros.EnableScrollH = true;

        mBtnLastPage = mRoot.GetUI("btn_shangyiye") as UETextButton;
        mBtnNextPage = mRoot.GetUI("btn_xiayiye") as UETextButton;
        // The page buttons scale to 0.9 while pressed. Each click moves the page list first and
        // then updates which buttons are visible.
        mBtnLastPage.TouchScale = 0.9f;
        mBtnNextPage.TouchScale = 0.9f;
        mBtnLastPage.OnTouchClick = delegate (CommonUI.Node.DisplayNode node)
        {
            navLeft();
        };
        mBtnNextPage.OnTouchClick = delegate (CommonUI.Node.DisplayNode node)
        {
            navRight();
        };

        cavHelpFlag1 = mRoot.GetUI("cav_suo01") as CommonUI.Editor.UI.UECanvas;

        cavHelpFlag2 = mRoot.GetUI("cav_suo02") as CommonUI.Editor.UI.UECanvas;

        cavHelpFlag3 = mRoot.GetUI("cav_suo03") as CommonUI.Editor.UI.UECanvas;

        UECanvas cav_heads = mRoot.GetUI("cav_shangpin") as UECanvas;

        // Six items per page. FormationHeroAdapter turns each HeroData into a node.
        this.mPageList = new HeroPageList<HeroData>(cav_heads, this.mHeroList, new FormationHeroAdapter(), 6);

        // Touch begin resets the pressed state of the other nodes, a short click opens the brief
        // panel, and a long click starts a drag.
        mPageList.OnItemTouchBegin = (DisplayNode node, HeroData data) =>
        {
            mPageList.ResetNodeStates(node);
        };
        mPageList.OnItemClick = (DisplayNode node, HeroData data) =>
        {
            ShowHeroBriefUI(data);
        };

        // Starts the drag first. Then, if a team guide step is active, the overlay switches from
        // the hints shown before a drag to the destination image over the target position.
        mPageList.OnItemLongClick = (DisplayNode node, HeroData data, int index) =>
        {
            OnDropHeroHead(node as HeroDragItemUI, data);

            // The first two terms exclude the cases in which InitGuide builds no team overlay. The
            // rest match the steps InitGuide builds it for, using getHeroNum: [0] counts heroes on
            // positions before H_DOWN, and [1] counts heroes at H_DOWN or later. For example,
            // SUPPORT_2 applies with at least 5 in [0] and exactly 1 in [1].
            if (!(GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && GameDataManager.Instance.formationData.FormationBuffList.Count > 0) &&
                 !(!GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && GuideUtil.need_guide("GUIDE_INDEX_PVE_5")) &&
                 (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM") ||
                (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") && this.getHeroNum()[0] < 5 && GameDataManager.Instance.roleData.heroList.Count >= 5)||
                (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT") && this.getHeroNum()[0] >= 5 && this.getHeroNum()[1] == 0) ||
                (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_2") && this.getHeroNum()[0] >= 5 && this.getHeroNum()[1] == 1) ||
                (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_3") && this.getHeroNum()[0] >= 5 && this.getHeroNum()[1] == 2)))
            {
                // These nodes exist only if InitGuide built the overlay under the same conditions.
                this.cav_hua.Visible = false;
                this.img_cxz.Visible = false;
                this.img_quan.Visible = false;
                this.img_changan.Visible = false;
                this.img_quan_dest.Visible = true;

                Point2D quan_poi = null;

                if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
                {

                    // ProfType 4, 5 or 6 takes its target from GetValidPos(true). Other types
                    // target C_DOWN in the choose-team step, or GetValidPos(false) in the hero-up
                    // step.
                    if (data.heroConfig.ProfType == 4 || data.heroConfig.ProfType == 5 || data.heroConfig.ProfType == 6)
                    {
                        quan_poi = Formation3DManager.Instance.GetValidMFUIPos(Formation3DManager.Instance.GetValidPos(true));
                    }
                    else
                    {
                        quan_poi = Formation3DManager.Instance.GetValidMFUIPos(Constants.HeroPositionType.C_DOWN);
                    }
                }
                else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP"))
                {
                    if (data.heroConfig.ProfType == 4 || data.heroConfig.ProfType == 5 || data.heroConfig.ProfType == 6)
                    {
                        quan_poi = Formation3DManager.Instance.GetValidMFUIPos(Formation3DManager.Instance.GetValidPos(true));
                    }
                    else
                    {
                        quan_poi = Formation3DManager.Instance.GetValidMFUIPos(Formation3DManager.Instance.GetValidPos(false));
                    }
                }
                else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT"))
                {
                    // The support steps target fixed positions: H_DOWN, then H_CENTER, then H_UP.
                    quan_poi = Formation3DManager.Instance.GetMFUIPos(Constants.HeroPositionType.H_DOWN);
                }
                else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_2"))
                {
                    quan_poi = Formation3DManager.Instance.GetMFUIPos(Constants.HeroPositionType.H_CENTER);
                }
                else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_3"))
                {
                    quan_poi = Formation3DManager.Instance.GetMFUIPos(Constants.HeroPositionType.H_UP);
                }

                // The destination image sits 2 units below the target point, the same offset
                // InitGuide uses.
                this.img_quan_dest.X = quan_poi.x;
                this.img_quan_dest.Y = quan_poi.y + 2;

                this.img_tuozhuai.Visible = true;
            }
        };

        (mRoot.GetUI("cav_buzhen") as UICompment).TouchPassHere = true;
        (mRoot.GetUI("cav_beijing") as UICompment).TouchPassHere = true;
        // cav_buzhen, one of the canvases marked here, is also the only drop grid that GetGridList
        // returns.
        mRoot.TouchPassHere = true;

        mLblFight = mRoot.GetUI("lbl_zhandouli02") as UELabel;
        // Shows the formation's CompositeCombat as text. OnFormationChanged keeps it current.
        mLblFight.Text = string.Empty + mCurrFormation.CompositeCombat;

        UEImageBox img_qingkong = mRoot.GetUI("img_qingkong") as UEImageBox;
        UEImageBox img_save = mRoot.GetUI("img_save") as UEImageBox;


        // One button either saves through the callback or clears the formation, and the visible
        // image shows which of the two it does.
        if (saveFormationCallback != null)
        {
            img_qingkong.Visible = false;
            img_save.Visible = true;
        }
        else
        {
            img_qingkong.Visible = true;
            img_save.Visible = false;
        }


        btnClear = mRoot.GetUI("btn_qingkong") as UETextButton;
        btnClear.OnTouchClick = delegate (CommonUI.Node.DisplayNode node)
        {
            if (saveFormationCallback != null)
            {
                saveFormationCallback();
            }
            else
            {
                ClearFormation();
            }
        };

        mLblHeroNum = mRoot.GetUI("lbl_zhujunts") as UELabel;
        mLblHelpHeroNum = mRoot.GetUI("lbl_yuanjunts") as UELabel;

        // Filled once here, and again on every formation change for the edited id.
        UpdateHeroNum();

    }

    /// <summary>
    /// Reads the default formation again rather than mCurrFormation, and prints the placed and
    /// helper counts against fixed limits of 5 and 3. Example: 4 placed and 1 helper pass (4, 5)
    /// and (1, 3) to the two formats.
    /// </summary>
    public void UpdateHeroNum()
    {
        Formation f = GameDataManager.Instance.formationData.GetDefaultFormation();
        int num = (int)f.GetHeroPosNum();
        int helpNum = (int)f.GetHelpHeros().Count;

        string format = LangManager.GetMsg(LangMsgType.Formation, "f_hero_num");
        string helperFormat = LangManager.GetMsg(LangMsgType.Formation, "f_hero_helper_num2");

        mLblHeroNum.Text = String.Format(format, num, 5);
        mLblHelpHeroNum.Text = String.Format(helperFormat, helpNum, 3);
    }

    /// <summary>
    /// Shows a marker offset from the screen point of the given 3D position: 102 units left and 148
    /// units up (5 - 153). Example: a point at (600, 400) puts the flag at (498, 252).
    /// </summary>
    private void ShowHelpFlag(UECanvas flagNode, Constants.HeroPositionType pos)
    {
        flagNode.Visible = true;

        Point2D pos_game_position = Formation3DManager.Instance.GetMFUIPos(pos);
        Point2D p = mUIParent.root.GlobalToLocal(pos_game_position);

        flagNode.X = pos_game_position.x - 102;
        flagNode.Y = pos_game_position.y + 5 - 153;

    }

    /// <summary>
    /// Shows a marker on each of the three positions whose required level is above the role level,
    /// and hides the others. downLv holds the H_UP requirement and drives cavHelpFlag3; upLv holds
    /// the H_DOWN requirement and drives cavHelpFlag1.
    /// </summary>
    public void UpdateHelpPosFlag()
    {
        int level = GameDataManager.Instance.roleData.roleView.level;
        int downLv = GameConfigManager.Instance.formationConfig.GetPosNeedLevel(Constants.HeroPositionType.H_UP);
        int centerLv = GameConfigManager.Instance.formationConfig.GetPosNeedLevel(Constants.HeroPositionType.H_CENTER);
        int upLv = GameConfigManager.Instance.formationConfig.GetPosNeedLevel(Constants.HeroPositionType.H_DOWN);


        if (level < downLv)
        {
            ShowHelpFlag(cavHelpFlag3, Constants.HeroPositionType.H_UP);
        }
        else
        {
            cavHelpFlag3.Visible = false;
        }

        if (level < centerLv)
        {
            ShowHelpFlag(cavHelpFlag2, Constants.HeroPositionType.H_CENTER);
        }
        else
        {
            cavHelpFlag2.Visible = false;
        }

        if (level < upLv)
        {
            ShowHelpFlag(cavHelpFlag1, Constants.HeroPositionType.H_DOWN);
        }
        else
        {
            cavHelpFlag1.Visible = false;
        }
    }

    /// <summary>
    /// Turns off 3D clicks while the confirm dialog is open. The dialog callback turns them on
    /// again whatever the answer, right after sending any request.
    /// </summary>
    private void ClearFormation()
    {
        Formation3DManager.Instance.Clickable = false;
        string title = LangManager.GetMsg(LangMsgType.Formation, "f_tip_5");
        string content = LangManager.GetMsg(LangMsgType.Formation, "f_tip_6");

        ComfirmPop.Popup(title, content, delegate (bool ok)
        {
            if (ok)
            {
                // NeedRefresh is raised before the request so the data change it causes refreshes
                // the 3D view. The failure callback lowers it again.
                Formation3DManager.Instance.NeedRefresh = true;
                FormationSession.ClearFormation(
                mCurrFormation.id,
                delegate ()
                {
                    // Runs UpdateMoraleLater on UnitySingleton, so the morale icon is redrawn 0.2
                    // seconds after the clear succeeds.
                    UnitySingleton.Instance.StartCoroutine(UpdateMoraleLater());
                    Tip.Toast(LangManager.GetMsg(LangMsgType.Formation, "f_tip_7"));
                },
                delegate (Ice.Exception e)
                {
                    Formation3DManager.Instance.NeedRefresh = false;
                });
            }

            Formation3DManager.Instance.Clickable = true;
        },
        false, true);
    }

    /// <summary>
    /// Returns role heroes whose config ID is not already in the 3D formation. It returns null when
    /// the role has no heroes, and ParseData passes that null through. Init uses
    /// roleData.GetFormatableHeros instead.
    /// </summary>
    private List<HeroData> GetFormatableHeros()
    {
        List<HeroData> heros = null;
        if (GameDataManager.Instance.roleData.heroList == null || GameDataManager.Instance.roleData.heroList.Count == 0)
        {
            return null;
        }

        heros = GameDataManager.Instance.roleData.heroList;

        List<HeroData> ret = new List<HeroData>();
        foreach (HeroData hero in heros)
        {
            if (!Formation3DManager.Instance.IsHeroExists(hero.heroConfig.ID))
            {
                ret.Add(hero);
            }
        }

        return ret;
    }

    /// <summary>
    /// Handles data updates for the edited formation only. With heroChange set, the strip is
    /// rebuilt only when RefreshFormation reports that the 3D layout needed a refresh.
    /// </summary>
    private void OnFormationChanged(Formation f, bool heroChange = false)
    {
        if (f.id == mCurrFormation.id)
        {
            this.mCurrFormation = f;

            mLblFight.Text = string.Empty + f.CompositeCombat;
            if (heroChange)
            {
                bool needRefresh = Formation3DManager.Instance.RefreshFormation();
                if (needRefresh)
                {
                    ParseData(GetFormatableHeros());

                    mPageList.Refresh(mHeroList);
                    updateNavButtons();
                }
            }

            UpdateHeroNum();
        }
    }

    /// <summary>
    /// Each page button is visible only when the page list has a page in that direction.
    /// </summary>
    private void updateNavButtons()
    {
        if (mPageList.HasLastPage)
        {
            mBtnLastPage.Visible = true;
        }
        else
        {
            mBtnLastPage.Visible = false;
        }

        if (mPageList.HasNextPage)
        {
            mBtnNextPage.Visible = true;
        }
        else
        {
            mBtnNextPage.Visible = false;
        }
    }

    private void navLeft()
    {
        mPageList.ShowLastPage();
        updateNavButtons();
    }

    private void navRight()
    {
        mPageList.ShowNextPage();
        updateNavButtons();
    }

    /// <summary>
    /// Binds the hero at dataIndex to the node at the same index, and returns null when either
    /// entry is null. Both lists need at least dataIndex + 1 items.
    /// </summary>
    private DisplayNode showHeroItem(int dataIndex)
    {
        HeroData hero = mHeroList[dataIndex];
        HeroDragItemUI item = mHeroNodes[dataIndex];
        if (hero == null || item == null)
        {
            return null;
        }

        item.Hero = hero;
        return item;
    }

    /// <summary>
    /// Redraws the buff panel. It clears the four effect texts; then, if the current formation has
    /// a buff, it fills them and the level and name labels and rebuilds the icon. Any exception is
    /// logged, and the panel keeps whatever was drawn up to that point.
    /// </summary>
    private void UpdateZhenfa()
    {
        try
        {
            UEImageBox fBg = mRoot.GetUI("img_tianjia") as UEImageBox;
            // The old icon is removed and the empty-slot background is shown again, so a formation
            // without a buff ends up showing that background.
            if (mUICurrFormation != null)
            {
                mUICurrFormation.RemoveFromParent(true);
                fBg.Visible = true;
            }

            UELabel lbl_dengjiNumber = mRoot.GetUI("lbl_dengji") as UELabel;
            UELabel lbl_qianjun = mRoot.GetUI("lbl_baguazhen") as UELabel;

            for (int i = 0; i < 4; ++i)
            {
                mTxtHtmlEffects[i].RichTextLayer.SetString(new AttributedString());
            }

            // Without a formation or a buff, the effect texts stay empty and the level and name
            // labels keep their previous text.
            if (mCurrFormation == null || mCurrFormation.currFormationBuff == null)
            {
                return;
            }

            string[] posNames = GameConfigManager.Instance.formationConfig.GetFormationBuffPos();
            string[] posEfects = GameConfigManager.Instance.formationConfig.GetFormationBuffType(mCurrFormation.currFormationBuff.config);
            // The three config arrays are read at indices 0 to 3, so each needs at least four
            // entries.
            int[] BuffEffects = GameConfigManager.Instance.formationConfig.GetFormationBuffEffect(mCurrFormation.currFormationBuff.config, mCurrFormation.currFormationBuff.info.level);

            string format = LangManager.GetMsg(LangMsgType.Formation, "f_effect_format_2");
            for (int i = 0; i < 4; ++i)
            {
                mTxtHtmlEffects[i].RichTextLayer.SetString(UIUtils.FormatHtmlText(format, posNames[i], posEfects[i], BuffEffects[i]));
                mTxtHtmlEffects[i].RichTextLayer.SetAnchor(RichTextAnchor.taLEFT);
            }

            int level = mCurrFormation.currFormationBuff.info.level;

            lbl_dengjiNumber.Text = string.Format(LangManager.GetMsg(LangMsgType.Formation, "f_level_0"), level);

            lbl_qianjun.Text = mCurrFormation.currFormationBuff.config.Name;
            // The name colour comes from the buff's quality type.
            lbl_qianjun.SetTextColor(GameConfigManager.Instance.qualityMapConfig.GetQualityColorRGBA(mCurrFormation.currFormationBuff.config.QualityType));

            mUICurrFormation = new MFUIShadowIcon108();
            mUICurrFormation.SetQuality(mCurrFormation.currFormationBuff.config.QualityType);
            mUICurrFormation.SetImage("/icons/spicon/", mCurrFormation.currFormationBuff.config.icon);

            // The icon is 5 units smaller than the background in each dimension and takes its
            // place; the background is hidden below.
            mUICurrFormation.SetExpectedSize(fBg.Width - 5, fBg.Height - 5);

            fBg.Visible = false;
            mUICurrFormation.Enable = false;
            cav_zhenfa.AddChild(mUICurrFormation);

            mUICurrFormation.X = -1f;
            mUICurrFormation.Y = 0f;

            // The upgrade and better-buff hints are refreshed after the icon is rebuilt.
            currFormationBuffCheck();
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e);
        }
    }

    /// <summary>
    /// Sets the visibility of img_sjtx and img_genghuantx from the list of unused buffs. It returns
    /// early, leaving both images unchanged, when there is no formation or no buff.
    /// </summary>
    private void currFormationBuffCheck()
    {
        if (mCurrFormation == null)
        {
            return;
        }

        FormationBuffItem formationBuff = mCurrFormation.currFormationBuff;
        if (formationBuff == null)
        {
            return;
        }

        List<FormationBuffItem> notUseList = GameDataManager.Instance.formationData.GetFormationBuffNotUsed(null);

        //阵法碎片经验足够升级
        bool needUpgrade = currFormationBuffNeedUpgrade(formationBuff, notUseList);
        mRoot.GetUI("img_sjtx").Visible = needUpgrade;

        //更好的阵法碎片
        bool hasBetterFormation = currFormationBuffNeedChange(formationBuff, notUseList);
        mRoot.GetUI("img_genghuantx").Visible = hasBetterFormation;
    }

    /// <summary>
    /// 有更好的阵法碎片
    /// </summary>
    /// <param name="formationBuff"></param>
    /// <param name="notUseFormationBuffList"></param>
    /// <returns></returns>
    private bool currFormationBuffNeedChange(FormationBuffItem formationBuff, List<FormationBuffItem> notUseFormationBuffList)
    {
        // Returns true when needShowformationBuffChange is set and any unused buff has a strictly
        // higher qColorId than the current one. showZhenfaUI clears that flag, so the hint stays
        // off after the buff screen has been opened.
        if (!GameDataManager.Instance.needShowformationBuffChange)
        {
            return false;
        }

        // A null list means there are no candidates, so the result is false.
        if (notUseFormationBuffList != null)
        {
            foreach (FormationBuffItem item in notUseFormationBuffList)
            {
                if (item.config.qColorId > formationBuff.config.qColorId && GameDataManager.Instance.needShowformationBuffChange)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 阵法碎片经验足够升级
    /// </summary>
    /// <param name="formationBuff"></param>
    /// <param name="notUseFormationBuffList"></param>
    /// <returns></returns>
    private bool currFormationBuffNeedUpgrade(FormationBuffItem formationBuff, List<FormationBuffItem> notUseFormationBuffList)
    {
        // Adds up the exp of unused buffs whose qColorId is below 3. It returns true when that
        // total covers the exp left to the next level and the role's jinbi covers that level's
        // money cost. Example: the next level needs 500 and current exp is 320, so 180 is left;
        // unused buffs giving 100 and 90 total 190, which is enough if the money check also
        // passes.
        FormationBuffView formationBuffView = formationBuff.info;
        if (formationBuffView == null)
        {
            // A buff without info logs an error and counts as not upgradable.
            Debuger.LogError(LangManager.GetMsg(LangMsgType.system, "state_548"));
            return false;
        }
        // A buff already at maximum level never shows the upgrade hint.
        if (formationBuffView.IsMaxLv())
        {
            return false;
        }

        int expRest = formationBuff.GetNextLvNeedExp() - formationBuffView.exp;
        int expCount = 0;

        if (notUseFormationBuffList != null)
        {
            foreach (FormationBuffItem item in notUseFormationBuffList)
            {
                if (item.config.qColorId < 3)
                {
                    expCount += item.GetProvideExp();
                }
            }
        }
        if (expRest <= expCount && formationBuff.GetNextLvNeedMoney() <= GameDataManager.Instance.roleData.roleView.jinbi)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 打开切换阵法界面
    /// </summary>
    /// <param name="sender">Sender.</param>
    private void showZhenfaUI(DisplayNode sender)
    {
        // Clearing this flag hides the better-buff hint from now on. The current formation and its
        // buff are handed to the parent before the tab switch, and LogNav records a callback that
        // reopens the same tab.
        GameDataManager.Instance.needShowformationBuffChange = false;

        mUIParent.CurrSelectedFormation = this.mCurrFormation;
        mUIParent.CurrSelectedFormationBuff = this.mCurrFormation.currFormationBuff;

        mUIParent.ShowTab(ZhenfaUI.TAB_ZHENFA);
        NavOperationFactory.Manager(NavOperationType.Zhenfa).LogNav(
            delegate ()
            {
                mUIParent.ShowTab(ZhenfaUI.TAB_ZHENFA);
            }, null
            );
    }

    // 关闭UI
    public void Close(bool dispose)
    {
        // Removes the handlers that OnShow set, disposes the flags, and removes the guide overlay.
        // With dispose false, the root is only detached and the page list is kept.
        GameDataManager.Instance.formationData.OnFormationChange -= OnFormationChanged;
        Formation3DManager.Instance.OnFormationArraged -= OnFormationArraged;
        Formation3DManager.Instance.OnFormationClicked -= OnFormationClicked;
        Formation3DManager.Instance.OnFormationRemoved -= OnFormationRemoved;
        Formation3DManager.Instance.OnFormationChanged -= OnFormationChanged;

        foreach (DisplayNode node in this.flags)
        {
            node.RemoveFromParent(true);
            node.Dispose();
        }
        this.flags.Clear();

        DisposeGuide();

        if (mRoot != null)
        {
            mRoot.RemoveFromParent(dispose);
            if (dispose)
            {
                mRoot.Dispose();
            }
        }

        if (dispose && mPageList != null)
        {
            mPageList.Dispose();
        }
    }

    /// <summary>
    /// Shows a toast with f_tip_12 when a solo hero stands on a solo position, otherwise f_tip_13.
    /// These are the same texts the long-press tooltip uses.
    /// </summary>
    public void OnMoraleClick()
    {
        bool result = false;

        foreach (FormationHero item in Formation3DManager.Instance.Heros)
        {
            if (item.Hero.heroConfig.IsSolo == 1 && Util.inSoloPos((int)item.Pos))
            {
                result = true;
                break;
            }
        }

        if (result)
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.Formation, "f_tip_12"));
        }
        else
        {
            Tip.Toast(LangManager.GetMsg(LangMsgType.Formation, "f_tip_13"));
        }
    }

    /// <summary>
    /// Coroutine that waits 0.2 seconds of scaled Unity time and then redraws the morale icon.
    /// </summary>
    public IEnumerator UpdateMoraleLater()
    {
        yield return new WaitForSeconds(0.2f);

        UpdateMorale();
    }

    /// <summary>
    /// 更新士气图片
    /// </summary>
    public void UpdateMorale()
    {
        // Chooses ui_common_zlss when the solo check passes and ui_common_zlcp otherwise. Both are
        // drawn with the same centred back style and the value 8.
        bool result = false;

        foreach (FormationHero item in Formation3DManager.Instance.Heros)
        {
            if (item.Hero.heroConfig.IsSolo == 1 && Util.inSoloPos((int)item.Pos))
            {
                result = true;
                break;
            }
        }

        if (result)
        {
            CommonUI.Display.Image image = LoaderUtils.LoadImage("/common/", "ui_common_zlss");

            imgMorale.Layout.SetImage(image, CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8, null);
        }
        else
        {
            CommonUI.Display.Image image = LoaderUtils.LoadImage("/common/", "ui_common_zlcp");

            imgMorale.Layout.SetImage(image, CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8, null);
        }
    }

    // 设置1.UI离显示 2.开启事件绑定
    public void Show(DisplayNode parent)
    {
        // Order: the 3D formation is made clickable and shown, the root is attached, and the
        // panels are drawn from current state. Handlers are then registered in OnShow, and the
        // guide overlay is built last, since InitGuide reads mHeroList and the 3D positions.
        Formation3DManager.Instance.Clickable = true;
        Formation3DManager.Instance.ShowFormation();
        parent.AddChild(mRoot);
        this.UpdateZhenfa();
        this.updateNavButtons();
        this.UpdateMorale();

        this.mPageList.Show();
        OnShow();

        InitGuide();
    }

    // 设置1.UI可见 2.开启事件绑定
    public void OnShow()
    {
        // Assigns with =, replacing any handler already on these events, so only this tab receives
        // them while it is shown.
        UpdateHelpPosFlag();

        GameDataManager.Instance.formationData.OnFormationChange = OnFormationChanged;
        Formation3DManager.Instance.OnFormationArraged = OnFormationArraged;
        Formation3DManager.Instance.OnFormationClicked = OnFormationClicked;
        Formation3DManager.Instance.OnFormationRemoved = OnFormationRemoved;
        Formation3DManager.Instance.OnFormationChanged = OnFormationChanged;
    }

    // 隐藏援军位锁定标记
    public void OnClose()
    {
        // Only hides the markers. The handlers stay registered until Close runs.
        cavHelpFlag1.Visible = false;
        cavHelpFlag2.Visible = false;
        cavHelpFlag3.Visible = false;
    }

    /// <summary>
    /// After a hero is placed, the strip is rebuilt without that hero, the page buttons are updated
    /// and morale is redrawn.
    /// </summary>
    private void OnFormationArraged(HeroData hero)
    {
        UnityEngine.Debug.Log("Now to arraged refresh hero list...");
        ParseData(GetFormatableHeros());

        mPageList.Refresh(mHeroList);
        updateNavButtons();

        UpdateMorale();
    }

    /// <summary>
    /// This parameterless overload is bound to Formation3DManager.OnFormationChanged; the overload
    /// with a formation argument is bound to the data event.
    /// </summary>
    private void OnFormationChanged()
    {
        UpdateMorale();
    }

    /// <summary>
    /// Morale is redrawn before the strip is rebuilt here, the reverse of the order in
    /// OnFormationArraged.
    /// </summary>
    private void OnFormationRemoved(HeroData hero)
    {
        UnityEngine.Debug.Log("Now to remove refresh hero list...");

        UpdateMorale();
        ParseData(GetFormatableHeros());

        mPageList.Refresh(mHeroList);
        updateNavButtons();
    }

    /// <summary>
    /// Clicking a hero in the 3D view opens the brief panel with that hero's position, which gives
    /// the panel its remove action.
    /// </summary>
    private void OnFormationClicked(Constants.HeroPositionType pos, HeroData hero)
    {
        UnityEngine.Debug.Log("Now to click 3d hero...");
        ShowHeroBriefUI(pos, hero);
    }

    /// <summary>
    /// Fills infoview.heroList with every role hero that has a heroView, and sets heroIndex to the
    /// position, within that filtered list, of the last hero whose name equals data's. Example:
    /// heroes A, null, B with B matching give list [A, B] and heroIndex 1. If no name matches,
    /// heroIndex keeps its earlier value.
    /// </summary>
    public HeroInfoUI getHeroList(HeroInfoUI infoview, HeroData data)
    {
        if (infoview.heroList == null)
        {
            infoview.heroList = new List<HeroData>();
        }
        else
        {
            infoview.heroList.Clear();
        }
        List<HeroData> heros = GameDataManager.Instance.roleData.heroList;
        int j = 0;
        for (int i = 0; i < heros.Count; i++)
        {
            if (heros[i] != null && heros[i].heroView != null)
            {
                if (heros[i].heroView.name.Equals(data.heroView.name))
                {
                    infoview.heroIndex = j;
                }
                infoview.heroList.Add(heros[i]);
                j++;
            }
        }
        return infoview;
    }

    /// <summary>
    /// Brief panel for a placed hero, with three callbacks: open the full info view, turn 3D clicks
    /// back on when the panel closes, and remove the hero from pos by sending an empty id to
    /// UpdateHeroPos.
    /// </summary>
    private void ShowHeroBriefUI(Constants.HeroPositionType pos, HeroData hero)
    {
        if (mHeroBriefUI != null)
        {
            mHeroBriefUI.RemoveFromParent(true);
            mHeroBriefUI = null;
        }

        Formation3DManager.Instance.Clickable = false;

        mHeroBriefUI = new FormationHeroBriefUI(hero);

        mHeroBriefUI.ShowUI(
                delegate (HeroData newHero)
                {
                    // The info view is built from the hero this panel was opened for, not from
                    // newHero, and it reshows the page list when it closes.
                    HeroInfoUI ui = new HeroInfoUI(hero, 1);
                    ui = getHeroList(ui, hero);
                    ui.ShowWithEvent(delegate ()
                    {
                        mPageList.Show();
                    });
                },
                delegate ()
                {
                    Formation3DManager.Instance.Clickable = true;
                },
                delegate ()
                {
                    Formation currFormation = GameDataManager.Instance.formationData.GetDefaultFormation();

                    // NeedRefresh is raised before the request, as in ClearFormation, and the
                    // panel closes only in the success callback.
                    Formation3DManager.Instance.NeedRefresh = true;

                    FormationSession.UpdateHeroPos(
                        currFormation.id,
                        pos,
                        string.Empty,
                        delegate ()
                        {
                            mHeroBriefUI.Close();
                        },
                        null
                        );
                });
    }

    /// <summary>
    /// Brief panel for a hero from the strip. It only shows details, and 3D clicks are turned back
    /// on when it closes.
    /// </summary>
    private void ShowHeroBriefUI(HeroData hero)
    {
        if (mHeroBriefUI != null)
        {
            mHeroBriefUI.RemoveFromParent(true);
            mHeroBriefUI = null;
        }

        Formation3DManager.Instance.Clickable = false;

        mHeroBriefUI = new FormationHeroBriefUI(hero);

        mHeroBriefUI.ShowUIDetail(
                () =>
                {
                    Formation3DManager.Instance.Clickable = true;
                });
    }

    /// <summary>
    /// Starts a drag unless one is already running. mDragging stays true until ChildDrop resets it,
    /// so a second long press in between is ignored.
    /// </summary>
    private void OnDropHeroHead(HeroDragItemUI heroItem, HeroData hero)
    {
        if (mDragging)
        {
            return;
        }
        mDragging = true;

        mDraggingHero = hero;

        // MFMoving stays raised for the whole drag and is lowered in ChildDrop.
        Formation3DManager.Instance.MFMoving = true;

        MFUIDropManager.GetInstance().BeginDrop(this, heroItem);
    }

    /// <summary>
    /// Called when the drag ends. It clears the drag state first, then asks ArrageHero to place the
    /// captured hero; target and mousePos are not read. On success during a team guide step, it
    /// removes the overlay and completes at most one guide step through Lua. On failure or an
    /// exception, it restores the hints shown before the drag.
    /// </summary>
    public void ChildDrop(DisplayNode target, Point2D mousePos)
    {
        try
        {
            Formation3DManager.Instance.MFMoving = false;

            mDragging = false;

            HeroData hero = mDraggingHero;

            try
            {
                bool success = Formation3DManager.Instance.ArrageHero(hero);

                if (success)
                {
                    // These are the same steps as the long-click check, but the hero-up and
                    // support steps only need the role to own at least 5 heroes. The overlay can
                    // therefore be removed even when none of the branches below completes a step.
                    if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM")
                    || (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") && GameDataManager.Instance.roleData.heroList.Count >= 5)
                    || (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT") && GameDataManager.Instance.roleData.heroList.Count >= 5)
                    || (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_2") && GameDataManager.Instance.roleData.heroList.Count >= 5)
                    || (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_3") && GameDataManager.Instance.roleData.heroList.Count >= 5))
                    {
                        this.DisposeGuide();
                        Formation3DManager.Instance.Clickable = true;
                        // The layer exists only if the choose-team step built it. Removing it
                        // turns back on the two buttons that InitGuide turned off.
                        if (cav_layer != null && !cav_layer.IsDispose)
                        {
                            this.cav_layer.RemoveFromParent(true);
                            this.btn_zhenfa.Enable = true;
                            this.btnClear.Enable = true;
                        }

                        if (img_guide_effect != null && !img_guide_effect.IsDispose)
                        {
                            this.img_guide_effect.RemoveFromParent(true);
                        }

                        // Only the first matching step is completed, checked in the same order as
                        // in InitGuide.
                        if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
                        {
                            //上阵武将成功
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_CHOOSE_TEAM") });
                            LuaSupport.CallLuaModuleMethod("GuideUtil","buzhen_back", new object[] { this.mUIParent.root, this.mUIParent.root });
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") && GameDataManager.Instance.roleData.heroList.Count >= 5)
                        {
                            //更新武将成功
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP") });
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT") && this.getHeroNum()[1] >= 0)
                        {
                            //更新武将成功
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP_SUPPORT") });
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_2") && this.getHeroNum()[1] >= 1)
                        {
                            //更新武将成功
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP_SUPPORT_2") });
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_3") && this.getHeroNum()[1] >= 2)
                        {
                            //更新武将成功
                            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", new object[] { GuideUtil.GetGuideConstantsInt("GUIDE_INDEX_HERO_UP_SUPPORT_3") });
                        }
                    }
                }
                else
                {
                    // A failed placement brings back the hints shown before the drag and hides the
                    // destination image.
                    this.showSrcGuide();
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log(e);
                this.showSrcGuide();
            }

            Formation3DManager.Instance.MFMoving = false;
        }
        catch (Exception e)
        {
            Debuger.LogWarning(e);
        }
    }

    /// <summary>
    /// For the drop host, the stage is the tab root.
    /// </summary>
    public DisplayNode GetStage()
    {
        return mRoot;
    }

    /// <summary>
    /// Only cav_buzhen is offered as a drop grid.
    /// </summary>
    public List<DisplayNode> GetGridList()
    {
        UECanvas radiusCan = mRoot.GetUI("cav_buzhen") as UECanvas;
        List<DisplayNode> gridList = new List<DisplayNode>();
        gridList.Add(radiusCan);
        return gridList;
    }

    /// <summary>
    /// A rectangle with the root's current width and height.
    /// </summary>
    public Rectangle2D GetBounds()
    {
        return new Rectangle2D(mRoot.Width, mRoot.Height);
    }

    /// <summary>
    /// Builds the tutorial overlay. Nothing is built while the formation guide is due and buffs
    /// exist, or while the pve-5 guide is due and the formation guide is not. Otherwise the
    /// see-hero and equip-strength steps point at a hero through Lua. The team steps, when the
    /// strip has heroes and the counts fit the step, create the overlay nodes.
    /// </summary>
    public void InitGuide()
    {
        if ((GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && GameDataManager.Instance.formationData.FormationBuffList.Count > 0) ||
                (!GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && GuideUtil.need_guide("GUIDE_INDEX_PVE_5")))
        {
        }
        else
        {
            if (GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO") && GuideUtil.HasEquip() ||
                    GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH"))
            {
                // Points at the hero whose template id is config.HeroID2 if it is in the
                // formation, and otherwise at any hero in the team. The coordinates and the parent
                // root go to a Lua function.
                GuideHeroPosConfig config = GuideHeroPosConfig.QueryConfigs();
                Point2D p = Formation3DManager.Instance.GetHeroMFUIPos(GameDataManager.Instance.roleData.GetHeroByTemplateId(config.HeroID2));
                if (p == null)
                {
                    p = Formation3DManager.Instance.GetOneHeroInTeam();
                }
                LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_see_hero", new object[] { p.x, p.y, this.mUIParent.root, this.mUIParent.root});
            }
            else if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM")
                     || GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") || GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT")
                     || GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_2") || GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_3"))
            {
                // mHeroList must be non-null here. With no unplaced heroes, no overlay is built.
                if (this.mHeroList.Count > 0)
                {
                    if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM") ||
                    (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") && this.getHeroNum()[0] < 5 && GameDataManager.Instance.roleData.heroList.Count >= 5) ||
                    (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT") && this.getHeroNum()[0] >= 5 && this.getHeroNum()[1] == 0) ||
                    (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_2") && this.getHeroNum()[0] >= 5 && this.getHeroNum()[1] == 1) ||
                    (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_3") && this.getHeroNum()[0] >= 5 && this.getHeroNum()[1] == 2))
                    {
                        if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
                        {
                            // Choose-team only: 3D clicks and both buttons are turned off, and a
                            // 1024 by 100 canvas plus an animated effect at (780, 410) are added
                            // to the parent.
                            Formation3DManager.Instance.Clickable = false;
                            //创建半透明可控制canvas
                            this.cav_layer = new UECanvas();
                            this.cav_layer.Bounds = new Rectangle2D(1024, 100);
                            this.mUIParent.AddChild(this.cav_layer);
                            //指引动画
                            this.img_guide_effect = new UEImageBox();
                            string indexFile = "xSanguo" + "/effect/ui_yindao_jiantou/output/ui_yindao_jiantou.xml";
                            AbstractLoader loader = XSanguoUIEditor.Instance.AddAtlas(indexFile);
                            indexFile = XSanguoUIEditor.Instance.GetRoot() + "/" + indexFile;
                            CommonUI.Cell.CPJResource resource = loader.GetAtlasResource(indexFile);
                            CSpriteMeta spMeta = resource.GetSpriteMeta("ui_yindao_jiantou");
                            img_guide_effect.Layout.InitFromSprite(CommonUI.Layout.UILayoutStyle.Style.SPRITE, spMeta, 0 /*主题ID*/);
                            img_guide_effect.PlayAnimate(0, -1, null, 43, null);
                            this.img_guide_effect.X = 780;
                            this.img_guide_effect.Y = 410;
                            this.mUIParent.AddChild(this.img_guide_effect);
                            this.btn_zhenfa.Enable = false;
                            this.btnClear.Enable = false;
                        }
                        //长按武将触发
                        this.gRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/yindao/ui_yindao_changan.gui.xml") as UERoot;
                        // Only img_tx is taken from this layout. It is placed at (759, 475), kept
                        // hidden, and shown by the long-click handler when a drag starts.
                        this.img_tuozhuai = this.gRoot.GetUI("img_tx") as UEImageBox;
                        this.img_tuozhuai.X = 759;
                        this.img_tuozhuai.Y = 475;
                        this.mUIParent.root.AddChild(this.img_tuozhuai);
                        this.img_tuozhuai.Visible = false;
                        //长按武将操作
                        this.cRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/yindao/ui_yindao_hua.gui.xml") as UERoot;
                        // The text of tbx_hua comes from Lua. img_cxz is added only when
                        // GuideShowStatus(3) returns 1, so otherwise it remains a child of cRoot.
                        this.cav_hua = this.cRoot.GetUI("cav_hua") as UECanvas;
                        UEImageBox img_you = this.cav_hua.GetUI("img_you") as UEImageBox;
                        img_you.Visible = true;
                        UETextBox tbx_hua = this.cav_hua.GetUI("tbx_hua") as UETextBox;
                        tbx_hua.Text = XSanguoLuaEngine.Lua.doString("return DataManager.role:GetGuideWordById(3)").ToString();
                        this.cav_hua.X = 280;
                        this.cav_hua.Y = 393;
                        this.mUIParent.root.AddChild(this.cav_hua);
                        this.img_cxz = this.cRoot.GetUI("img_cxz") as UEImageBox;
                        if (int.Parse(XSanguoLuaEngine.Lua.doString("return DataManager.role:GuideShowStatus(3)").ToString()) == 1)
                        {
                            this.img_cxz.Visible = true;
                            this.img_cxz.X = -35;
                            this.img_cxz.Y = 195;
                            this.img_cxz.setSize(500, 407);
                            this.mUIParent.root.AddChild(this.img_cxz);
                        }
                        //长按武将操作动画
                        this.img_quan = new UEImageBox();
                        int ani = 0;
                        // Each effect loads its atlas, resolves the full path against the editor
                        // root, builds the sprite from the named meta and plays its animation at a
                        // fixed position on the parent root.
                        string file = "xSanguo" + "/effect/ui_yindao_quan/output/ui_yindao_quan.xml";
                        AbstractLoader loader1 = XSanguoUIEditor.Instance.AddAtlas(file);
                        file = XSanguoUIEditor.Instance.GetRoot() + "/" + file;
                        CommonUI.Cell.CPJResource resource1 = loader1.GetAtlasResource(file);
                        CSpriteMeta spMeta1 = resource1.GetSpriteMeta("ui_yindao_quan");
                        img_quan.Layout.InitFromSprite(CommonUI.Layout.UILayoutStyle.Style.SPRITE, spMeta1, ani/*主题ID*/);
                        this.img_quan.X = 832;
                        this.img_quan.Y = 507;
                        this.img_quan.PlayAnimate(0, -1, (UIImageBox sender) =>
                        {
                            
                        });
                        this.mUIParent.root.AddChild(this.img_quan);

                        //长按武将目的地图片
                        this.img_changan = new UEImageBox();
                        file = "xSanguo" + "/effect/ui_yindao_changan/output/ui_yindao_changan.xml";
                        loader1 = XSanguoUIEditor.Instance.AddAtlas(file);
                        file = XSanguoUIEditor.Instance.GetRoot() + "/" + file;
                        resource1 = loader1.GetAtlasResource(file);
                        spMeta1 = resource1.GetSpriteMeta("ui_yindao_changan");
                        img_changan.Layout.InitFromSprite(CommonUI.Layout.UILayoutStyle.Style.SPRITE, spMeta1, ani/*主题ID*/);
                        this.img_changan.X = 870;
                        this.img_changan.Y = 530;
                        this.img_changan.PlayAnimate(0, -1, (UIImageBox sender) =>
                        {
                            
                        });
                        this.mUIParent.root.AddChild(this.img_changan);

                        //长按武将动画目标位置
                        Point2D quan_poi = null; //当前目标武将坐标
                        if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM"))
                        {

                            quan_poi = Formation3DManager.Instance.GetValidMFUIPos(Constants.HeroPositionType.C_DOWN);
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP"))
                        {
                            quan_poi = Formation3DManager.Instance.GetValidMFUIPos(Formation3DManager.Instance.GetValidPos(false));
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT"))
                        {
                            quan_poi = Formation3DManager.Instance.GetMFUIPos(Constants.HeroPositionType.H_DOWN);
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_2"))
                        {
                            quan_poi = Formation3DManager.Instance.GetMFUIPos(Constants.HeroPositionType.H_CENTER);
                        }
                        else if (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_3"))
                        {
                            quan_poi = Formation3DManager.Instance.GetMFUIPos(Constants.HeroPositionType.H_UP);
                        }

                        // The destination image is built only when a target point was found. It
                        // starts hidden and is shown by the long-click handler during a drag.
                        if (quan_poi != null)
                        {

                            this.img_quan_dest = new UEImageBox();
                            file = "xSanguo" + "/effect/ui_yindao_quan/output/ui_yindao_quan.xml";
                            loader1 = XSanguoUIEditor.Instance.AddAtlas(file);
                            file = XSanguoUIEditor.Instance.GetRoot() + "/" + file;
                            resource1 = loader1.GetAtlasResource(file);
                            spMeta1 = resource1.GetSpriteMeta("ui_yindao_quan");
                            img_quan_dest.Layout.InitFromSprite(CommonUI.Layout.UILayoutStyle.Style.SPRITE, spMeta1, ani/*主题ID*/);

                            // Offset 2 units down, as in the long-click handler.
                            img_quan_dest.X = quan_poi.x;
                            img_quan_dest.Y = quan_poi.y + 2;


                            img_quan_dest.PlayAnimate(0, -1, (UIImageBox sender) =>
                            {
                              
                            });

                            this.mUIParent.root.AddChild(this.img_quan_dest);

                            img_quan_dest.Visible = false;

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the overlay to its state before the drag: it hides img_tuozhuai and the destination
    /// image and shows cav_hua, img_changan and img_quan again. It uses the same gating as
    /// InitGuide, so it only touches nodes that InitGuide created.
    /// </summary>
    private void showSrcGuide()
    {

        if ((GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && GameDataManager.Instance.formationData.FormationBuffList.Count > 0) ||
                (!GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && GuideUtil.need_guide("GUIDE_INDEX_PVE_5")))
        {
        }
        else
        {
            if (GuideUtil.need_guide("GUIDE_INDEX_CHOOSE_TEAM") ||
                (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP") && this.getHeroNum()[0] < 5 && GameDataManager.Instance.roleData.heroList.Count >= 5) ||
                (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT") && this.getHeroNum()[0] >= 5 && this.getHeroNum()[1] == 0) ||
                (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_2") && this.getHeroNum()[0] >= 5 && this.getHeroNum()[1] == 1) ||
                (GuideUtil.need_guide("GUIDE_INDEX_HERO_UP_SUPPORT_3") && this.getHeroNum()[0] >= 5 && this.getHeroNum()[1] == 2))
            {

                this.img_tuozhuai.Visible = false;

                this.img_quan_dest.Visible = false;

                this.cav_hua.Visible = true;
                // img_cxz reappears only under the same Lua status check that was used when it was
                // created.
                if (int.Parse(XSanguoLuaEngine.Lua.doString("return DataManager.role:GuideShowStatus(3)").ToString()) == 1)
                {
                    this.img_cxz.Visible = true;
                }
                this.img_changan.Visible = true;

                this.img_quan.Visible = true;

            }
        }
    }

    /// <summary>
    /// Counts placed heroes in mCurrFormation by position index: indices at or above H_DOWN's value
    /// count in [1], lower ones in [0]. Ids with no matching role hero are logged and skipped.
    /// Example: five heroes below H_DOWN and one at H_DOWN give [5, 1].
    /// </summary>
    private int[] getHeroNum()
    {
        int num = 0;
        int num_h = 0;
        foreach (FormationPosView info in this.mCurrFormation.PosInfo.Values)
        {
            Constants.HeroPositionType pos = (Constants.HeroPositionType)(info.index);

            HeroData hero = GameDataManager.Instance.roleData.GetHeroByID(info.heroId);
            if (hero == null)
            {
                UnityEngine.Debug.Log(LangManager.GetMsg(LangMsgType.system, "state_546") + info.heroId);
                continue;
            }
            else
            {
                if ((int)pos >= (int)Constants.HeroPositionType.H_DOWN)
                {
                    num_h++;
                }
                else
                {
                    num++;
                }
                UnityEngine.Debug.Log(info.heroId + "," + info.index);
            }
        }
        return new int[] { num, num_h };
    }

    /// <summary>
    /// Removes and nulls each guide node that exists, then empties and disposes the two guide
    /// layouts. The null checks let it run more than once; ChildDrop and Close both call it.
    /// </summary>
    private void DisposeGuide()
    {
        if (this.cav_hua != null)
        {
            this.cav_hua.RemoveFromParent(true);
            this.cav_hua = null;
        }
        if (this.img_cxz != null)
        {
            this.img_cxz.RemoveFromParent(true);
            this.img_cxz = null;
        }
        if (this.img_quan != null)
        {
            this.img_quan.RemoveFromParent(true);
            this.img_quan = null;
        }
        if (this.img_changan != null)
        {
            this.img_changan.RemoveFromParent(true);
            this.img_changan = null;
        }
        if (this.img_tuozhuai != null)
        {
            this.img_tuozhuai.RemoveFromParent(true);
            this.img_tuozhuai = null;
        }
        if (this.img_quan_dest != null)
        {
            this.img_quan_dest.RemoveFromParent(true);
            this.img_quan_dest = null;
        }
        if (this.gRoot != null)
        {
            this.gRoot.RemoveAllChildren(true);
            this.gRoot.Dispose();
            this.gRoot = null;
        }
        if (this.cRoot != null)
        {
            this.cRoot.RemoveAllChildren(true);
            this.cRoot.Dispose();
            this.cRoot = null;
        }
    }

    /// <summary>
    /// Nodes that Close removes and disposes.
    /// </summary>
    private List<DisplayNode> flags = new List<DisplayNode>();
    /// <summary>
    /// Set in the constructor. When non-null, the clear button saves instead of clearing.
    /// </summary>
    private Action saveFormationCallback;
    /// <summary>
    /// True from OnDropHeroHead until ChildDrop runs.
    /// </summary>
    private bool mDragging = false;
    /// <summary>
    /// Hero captured when the drag starts and passed to ArrageHero in ChildDrop.
    /// </summary>
    private HeroData mDraggingHero;
}
