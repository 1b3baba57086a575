/*
 * Runs a tabbed formation screen built on a shared editor layout. It has a layout page
 * (TabUIBuzhen4), a formation-buff page (TabUIFormationBuff) and two pages run by Lua tables
 * (partner and lianzhen). Show loads the layout, and Init then wires the close and back buttons
 * and the tab toggles, builds both C# pages, picks the starting tab and calls ClickTab. ShowTab
 * tears down the page of the old mCurrTab before showing the new one, and saves the new tab in
 * formationData.CurrTabIndex; OnClose resets that value to the layout tab. The Show variants set
 * mCurrTab, the save callback or the hero callback before Show, because Init reads them.
 */
using System.Collections.Generic;
using System.Linq;
using SLua;
using CommonUI.Display;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;

using BaseProto = com.GardeVan.Protocol;
using Debug = UnityEngine.Debug;

/// <summary>
/// 阵法界面（使用编辑器的共享根）
/// </summary>
public class ZhenfaUI : MFUIFormBase 
{
    #region InnerData

    /// <summary>
    /// Callback set by ShowWithCallback; when it is set, the close and back buttons both call it
    /// and then Close the form.
    /// </summary>
    public delegate void DelegateHeroCallback();
    private DelegateHeroCallback eventHeroCallback;

    #endregion

    /// <summary>
    /// Tab ids; ShowTab switches on them and saves the chosen one in formationData.CurrTabIndex.
    /// </summary>
    public const int TAB_BUZHEN = 1;
    public const int TAB_ZHENFA = 2;
    public const int TAB_ZHUGONGJI = 3;
    public const int TAB_HUOBAN = 4;
    public const int TAB_LIANZHEN = 5;

    /// <summary>
    /// Toggle buttons keyed by tab id; Init fills four entries (layout, buff, partner, lianzhen)
    /// and ShowTab passes the map to UIUtils.ChangeTab.
    /// </summary>
    private Dictionary<int, UEToggleButton> mTabs;

    public UECanvas mTabContainer;

    //页面类
    private TabUIBuzhen4 mUIFormation;
    private TabUIFormationBuff mUIFormationBuff;
    /// <summary>
    /// Lua function set by ShowWithSaveable; close and back call it with false, and the layout
    /// page's save delegate calls it with true.
    /// </summary>
    private LuaFunction saveFormationCallback;
    
    /// <summary>
    /// Tab currently shown; ShowTab reads the old value to decide which page to tear down.
    /// </summary>
    private int mCurrTab = TAB_BUZHEN;
    private MFUI.Loading mLoading;

    /// <summary>
    /// Lua page tables are null until their tab is first opened; ShowTab and OnClose call their
    /// exit functions.
    /// </summary>
    LuaTable tabHuoBanUI=null;
    LuaTable tabLianZhenUI = null;
    public ZhenfaUI() : base() {}

    #region 操作

    public override void Show()
    {
        // The layout must be loaded before base.Show and Init, because Init looks up every control
        // on root.
        LoadFromFile("/ui_edit/xml/xSanguo/buzhen/ui_buzhen_tongyong.gui.xml", false);
        base.Show();
        Init();
        // && binds tighter than ||, so there are two alternatives: the equip-strength guide is
        // done, PVE_3 is pending and the last stage is stage_3; or the see-hero guide is done,
        // PVE_2 is pending and the last stage is stage_2.
        if (!GuideUtil.need_guide("GUIDE_INDEX_EQUIP_STRENGTH") && GuideUtil.need_guide("GUIDE_INDEX_PVE_3") && GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_3")||
            !GuideUtil.need_guide("GUIDE_INDEX_SEE_HERO") && GuideUtil.need_guide("GUIDE_INDEX_PVE_2") && GameDataManager.Instance.pveData.LastStageID == GuideUtil.GetGuideConstantsInt("stage_2"))
        {
            GuideUtil.drawBtnBackGuide(root);
        }
        else if (GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && GameDataManager.Instance.formationData.FormationBuffList.Count > 0)
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_formation", root, root);
            // 3D formation clicks are turned off while the Lua formation guide runs.
            Formation3DManager.Instance.Clickable = false;
        }
    }

    /// <summary>
    /// Forces the layout tab, but Init can still replace it with a saved CurrTabIndex or the
    /// Partner flag.
    /// </summary>
    public void ShowWithSaveable(LuaFunction saveFormationCallback)
    {
        mCurrTab = TAB_BUZHEN;
        this.saveFormationCallback = saveFormationCallback;

        Show();
    }

    public void ShowUI(int tabType = TAB_BUZHEN)
    {
        mCurrTab = tabType;
        Show();
    }

    public void ShowWithCallback(DelegateHeroCallback callback, int tabType = TAB_BUZHEN)
    {
        eventHeroCallback = callback;
        ShowUI(tabType);
    }

    public override void Init()
    {
        UETextButton btnClose = root.GetUI("btn_guanbi") as UETextButton;
        // The hero-callback branch does not return, so after it the save-callback branch or the
        // main-menu branch below also runs.
        btnClose.OnTouchClick = delegate(DisplayNode sender)
        {
            if (eventHeroCallback != null)
            {
                eventHeroCallback();
                Close();
            }

            if (saveFormationCallback != null)
            {
                Formation3DManager.Instance.Clickable = false;
                saveFormationCallback.vcall(new object[] { false });
            }
            else
            {
                // Resets the chosen formation index before navigating to the main menu.
                GameDataManager.Instance.formationData.CurrFormationIndex = 0;
                ScreenViewMgr.Instance.NavTo("StateMainMenu");
            }
        };

        UETextButton btnBack = root.GetUI("btn_fanhui") as UETextButton;
        btnBack.OnTouchClick = delegate(DisplayNode sender) 
        {
            // The back-button guide is drawn only when the formation guide is done, PVE_5 is
            // pending and the buff tab is showing.
            if (!GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && GuideUtil.need_guide("GUIDE_INDEX_PVE_5") && mCurrTab == TAB_ZHENFA)
            {
                GuideUtil.drawBtnBackGuide(root);
            }
            // Resets the formation index before any of the three exit paths.
            GameDataManager.Instance.formationData.CurrFormationIndex = 0;
            if (eventHeroCallback != null)
            {
                eventHeroCallback();
                Close();
            }
            else if (saveFormationCallback != null)
            {
                Formation3DManager.Instance.Clickable = false;
				saveFormationCallback.vcall(new object[] { false });
            }
            else
            {
                // With no callbacks set, back navigation goes to the Zhenfa nav manager, which
                // receives screen-level NavBack as its delegate.
                NavOperationFactory.Manager(NavOperationType.Zhenfa).NavBack(delegate
				{
					ScreenViewMgr.Instance.NavBack();
				});
            }
        };
        
        mTabs = new Dictionary<int, UEToggleButton>();
        mTabs[TAB_BUZHEN] = root.GetUI("tbn_buzhen") as UEToggleButton;
        mTabs[TAB_ZHENFA] = root.GetUI("tbn_zhenfa") as UEToggleButton;
        mTabs[TAB_HUOBAN] = root.GetUI("tbn_huoban") as UEToggleButton;
        // The partner tab is shown only when the role level is at least partner_open_level.
        mTabs[TAB_HUOBAN].Visible = GameDataManager.Instance.roleData.roleView.level >= GuideUtil.GetGuideConstantsInt("partner_open_level");
        mTabs[TAB_LIANZHEN] = root.GetUI("tbn_lianzhen") as UEToggleButton; 
        if (IsLianZhenOpen())
        {
            mTabs[TAB_LIANZHEN].Visible = true;
        }
        else
        {
            mTabs[TAB_LIANZHEN].Visible = false;
        }

        // tab is declared inside the loop body, so each closure captures its own key; the tabs
        // react on touch begin, not on click.
        for (int i = 0; i < mTabs.Count; i++)
        {
            KeyValuePair<int, UEToggleButton> tab = mTabs.ElementAt(i);

            tab.Value.OnTouchBegin = delegate(DisplayNode sender)
            {
                ClickTab(tab.Key);
            };
        }
        mTabContainer = root.GetUI("cav_neirong") as UECanvas;

        if (saveFormationCallback != null)
        {
            // The layout page gets a save delegate only when a save callback exists; that delegate
            // turns off 3D clicks and passes true to Lua.
            mUIFormation = new TabUIBuzhen4(this, delegate
            {
                Formation3DManager.Instance.Clickable = false;
				saveFormationCallback.vcall(new object[] { true });
            });
        }
        else
        {
            mUIFormation = new TabUIBuzhen4(this, null);
        }

        mUIFormationBuff = new TabUIFormationBuff(this);

        // Start-tab precedence: a saved CurrTabIndex above 0 overrides the requested tab, and the
        // Partner flag overrides both. For example, ShowUI(TAB_ZHENFA) with a saved value of 4
        // opens the partner tab. bool.Parse throws if the flag text is not a boolean.
        if (GameDataManager.Instance.formationData.CurrTabIndex > 0)
        {
            mCurrTab = GameDataManager.Instance.formationData.CurrTabIndex;
        }
        if (GameDataManager.Instance.roleData.extendData["Partner"] != null && bool.Parse(GameDataManager.Instance.roleData.extendData["Partner"].ToString()))
        {
            mCurrTab = ZhenfaUI.TAB_HUOBAN;
        }
        ClickTab(mCurrTab);
    }

    /// <summary>
    /// Hides the backdrop image, sets TouchPassHere on the content canvas, background canvas, root
    /// and form, and turns off the camera blur. ShowBackground restores the image and blur but
    /// leaves these flags set.
    /// </summary>
    public void HideBackground()
    {
        UEImageBox img_bg = root.GetUI("img_ditu") as UEImageBox;
        img_bg.Visible = false;

        UECanvas cav_neirong = root.GetUI("cav_neirong") as UECanvas;
        cav_neirong.TouchPassHere = true;
        UECanvas beijing = root.GetUI("cav_beijing") as UECanvas;
        beijing.TouchPassHere = true;
        root.TouchPassHere = true;
        TouchPassHere = true;
        Camera.main.GetComponent<BlurBackground>().enabled = false;
    }

    /// <summary>
    /// Returns false when Lianzhenkaiqi is configured and above the role level; an empty or missing
    /// value skips this level gate, and a non-numeric value makes int.Parse throw. Otherwise the
    /// tab is open if any buff is level 6 or higher and Violet, or if the default formation's
    /// currBreakType is above 0.
    /// </summary>
    private bool IsLianZhenOpen()
    {
        string lianZhenOpenLevelStr;
        GameConfigManager.Instance.GlobalConfigs.TryGetValue("Lianzhenkaiqi", out lianZhenOpenLevelStr);
        if (!string.IsNullOrEmpty(lianZhenOpenLevelStr))
        {
            int lianZhenOpenLevel = int.Parse(lianZhenOpenLevelStr);
            if (lianZhenOpenLevel > GameDataManager.Instance.roleData.roleView.level)
            {
                return false;
            }
        }
        List<FormationBuffItem> buffList = GameDataManager.Instance.formationData.FormationBuffList;
        foreach (FormationBuffItem item in buffList)
        {
            if (item.info.level >= 6 && item.config.QualityType == BaseProto.QualityColor.Violet)
            {
                return true;
            }
        }
        if (GameDataManager.Instance.formationData.GetDefaultFormation().currBreakType > 0)
        {
            return true;
        }
        return false;
    }

    public void ShowBackground()
    {
        UEImageBox img_bg = root.GetUI("img_ditu") as UEImageBox;
        img_bg.Visible = true;
        // Showing the backdrop also hides the 3D formation through its manager.
        Formation3DManager.Instance.HideFormation();

        Camera.main.GetComponent<BlurBackground>().enabled = true;
        
    }

    //显示指定标签页
    public void ShowTab(int tabType)
    {
        // Asking for the lianzhen tab makes its toggle visible even when IsLianZhenOpen hid it in
        // Init.
        if (tabType == TAB_LIANZHEN)
        {
            mTabs[TAB_LIANZHEN].Visible = true;
        }
        Debug.Log("ShowTab:" + tabType);
        UIUtils.ChangeTab(mTabs, tabType);
        // Teardown uses mCurrTab before it is overwritten, so the assignment below must come after
        // this switch.
        switch (mCurrTab)
        {
            case ZhenfaUI.TAB_BUZHEN:
                mUIFormation.Close(false);
                break;
            case ZhenfaUI.TAB_ZHENFA:
                mUIFormationBuff.RemoveSelf();
                break;
            case ZhenfaUI.TAB_HUOBAN:
                if (tabHuoBanUI != null)
                {
                    ((LuaFunction)tabHuoBanUI["OnExit"]).call(tabHuoBanUI);
                }
                break;
            case ZhenfaUI.TAB_LIANZHEN:
                if (tabLianZhenUI != null)
                {
                    ((LuaFunction)tabLianZhenUI["Close"]).call(tabLianZhenUI);
                }
                break;
        }
        mCurrTab = tabType;
        // Saved so that the next Init reopens this tab, until OnClose resets it.
        GameDataManager.Instance.formationData.CurrTabIndex = mCurrTab;
        switch (tabType)
        {
            case ZhenfaUI.TAB_BUZHEN:
                // Only the layout tab hides the backdrop; every other tab shows it.
                HideBackground();
                mUIFormation.Show(mTabContainer);
                break;
            case ZhenfaUI.TAB_ZHENFA:
                ShowBackground();
                mTabContainer.AddChild(mUIFormationBuff);
                mUIFormationBuff.UpdateUI();

                // 如果有可用阵法，则指引玩家使用
                // 否则在拥有大于等于两个阵法时进行升级提示

                if (GuideUtil.need_guide("GUIDE_INDEX_FORMATION") && GameDataManager.Instance.formationData.FormationBuffList.Count > 0)
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "pve_guide_prepare_formation_use", mUIFormationBuff.root, mUIFormationBuff.root);
                else if (GuideUtil.need_guide("GUIDE_INDEX_FORMATION_UP") && GameDataManager.Instance.formationData.FormationBuffList.Count >= 2)
                    LuaSupport.CallLuaModuleMethod("GuideUtil", "guide_formation_levelup", mUIFormationBuff.root, mUIFormationBuff.root, "GUIDE_INDEX_FORMATION_UP");

                break;
            case ZhenfaUI.TAB_HUOBAN:
                ShowBackground();
                // The partner Lua page builds on root, while the lianzhen page builds in
                // mTabContainer; both returned tables are kept for teardown.
                tabHuoBanUI = (LuaTable)LuaSupport.CallLuaClassMethod("script.State.StatePartner.StatePartner", "OnInit", root);
                break;
            case ZhenfaUI.TAB_LIANZHEN:
                ShowBackground();
                tabLianZhenUI = (LuaTable)LuaSupport.CallLuaClassMethod("script.State.StateBuZhen.LianZhenUI", "Show", mTabContainer);
                break;
        }
    }

    /// <summary>
    /// Clears the selection, records CurrFormationIndex, shows the tab, and logs a nav entry
    /// (clearing earlier ones) that replays ShowTab for this tab.
    /// </summary>
    private void ClickTab(int tabType)
    {
        CurrSelectedFormation = null;

        CurrFormationTabIndex = GameDataManager.Instance.formationData.CurrFormationIndex;
        
        ShowTab(tabType);

        NavOperationFactory.Manager(NavOperationType.Zhenfa).LogNavWithClear(delegate()
        {
            ShowTab(tabType);
        });
    }

    public int CurrFormationTabIndex { get; set; }
    private Formation selectedFormation = null;
    public Formation CurrSelectedFormation
    {
        get
        {
            return GameDataManager.Instance.formationData.GetDefaultFormation();
        }
        set { selectedFormation = value; }
    }
    public FormationBuffItem CurrSelectedFormationBuff { get; set; }
    #endregion

    #region 生命周期

    protected override void OnShow()
    {
        base.OnShow();

        // Only on the layout tab does re-showing notify the page and turn 3D formation clicks back
        // on.
        if (mCurrTab == ZhenfaUI.TAB_BUZHEN)
        {
            if (mUIFormation != null)
            {
                mUIFormation.OnShow();
            }

            Formation3DManager.Instance.Clickable = true;
        }
    }

    protected override void OnClose()
    {
        // Notifies the layout page, calls the exit functions of any Lua page that was opened,
        // turns off 3D clicks and saves the layout tab as the next starting tab.
        base.OnClose();

        if (mUIFormation != null)
        {
            mUIFormation.OnClose();
        }
        if (tabHuoBanUI != null)
        {
            LuaFunction onExit = (LuaFunction)tabHuoBanUI["OnExit"];
            onExit.call(tabHuoBanUI);
        }
        if (tabLianZhenUI != null)
        {
            LuaFunction lianZhenClose = (LuaFunction)tabLianZhenUI["Close"];
            lianZhenClose.call(tabLianZhenUI);
        }
        // 关闭3d阵型
        Formation3DManager.Instance.Clickable = false;
        // 置回布阵
        GameDataManager.Instance.formationData.CurrTabIndex = ZhenfaUI.TAB_BUZHEN;
    }

    /// <summary>
    /// Disposes both C# pages and nulls them; the Lua page tables are not touched here.
    /// </summary>
    protected override void OnDispose()
    {
        if (mUIFormation != null)
        {
            mUIFormation.Close(true);
            mUIFormation = null;
        }

        if (mUIFormationBuff != null)
        {
            mUIFormationBuff.RemoveSelfDispose();
            mUIFormationBuff = null;
        }
    }
    #endregion
}
