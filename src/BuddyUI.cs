/*
 * Hosts a tabbed buddy panel. Show loads the layout over several frames, and Init maps the three
 * tab constants to toggle buttons, then opens the buddy tab. ShowTab marks the chosen toggle
 * through UIUtils.ChangeTab, empties the content canvas and adds a new tab node, so a tab's
 * content is rebuilt on every switch. The close and back buttons both go back through
 * ScreenViewMgr navigation.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CommonUI.Action;
using CommonUI.Editor.UI;
using CommonUI.Node;
using UnityEngine;
using CommonUI.UI;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonAI;

/// <summary>
/// 盟友单独界面
/// </summary>
public class BuddyUI : MFUIFormBase
{
    // 盟友tab
    public const int TAB_BUDDY = 1;
    // 战斗tab
    public const int TAB_BATTLE = 2;
    // 战报tab
    public const int TAB_REPORT = 3;

    // 盟友tab
    private Dictionary<int, UEToggleButton> mTabs;
    // 容器
    private UECanvas mTabContainer;
    // 当前tab
    private int mCurrTab;

    public BuddyUI()
    {
    }

    public override void Show()
    {
        UnitySingleton.Instance.StartCoroutine(Loading());
    }

    IEnumerator Loading()
    {
        LoadFromFile("/ui_edit/xml/xSanguo/mengyou/ui_mengyou_tongyong.gui.xml");
        yield return null;
        Init();
        yield return null;
        base.Show();
        yield return null;
    }

    public override void Init()
    {
        // 关闭按钮
        UETextButton btnClose = root.GetUI("btn_guanbi") as UETextButton;
        btnClose.OnTouchClick = (node) =>
        {
            ScreenViewMgr.Instance.NavBack();
        };

        // 返回按钮
        UETextButton btnBack = root.GetUI("btn_fanhui") as UETextButton;
        btnBack.OnTouchClick = (node) =>
        {
            ScreenViewMgr.Instance.NavBack();
        };

        // 容器
        mTabs = new Dictionary<int, UEToggleButton>();
        // The keys are the TAB_ constants, which ShowTab later switches on.
        mTabs[TAB_BUDDY] = root.GetUI("tbn_mengyou") as UEToggleButton;
        mTabs[TAB_BATTLE] = root.GetUI("tbn_zhandou") as UEToggleButton;
        mTabs[TAB_REPORT] = root.GetUI("tbn_lueduozhanbao") as UEToggleButton;
        for (int i = 0; i < mTabs.Count;  ++i)
        {
            // The pair is copied into a local inside the loop body so each lambda captures its own
            // tab key. Capturing the shared counter i would leave every handler reading i after
            // the loop, where i equals 3 and ElementAt(3) is out of range.
            KeyValuePair<int, UEToggleButton> tab = mTabs.ElementAt(i);
            tab.Value.OnTouchBegin = (node) =>
            {
                ShowTab(tab.Key);
            };
        }

        mTabContainer = root.GetUI("cav_neirong") as UECanvas;
        // Called last, because ShowTab needs both mTabs and mTabContainer to be set.
        ShowTab(BuddyUI.TAB_BUDDY);
    }

    public void ShowTab(int tabType)
    {
        UIUtils.ChangeTab(mTabs, tabType);
        mCurrTab = tabType;
        // Earlier tab content is removed before the new node is added; for TAB_BATTLE the
        // container stays empty.
        mTabContainer.RemoveAllChildren();
        switch (tabType)
        {
            case TAB_BUDDY:
                TabUIBuddy tabBuddy = new TabUIBuddy();
                mTabContainer.AddChild(tabBuddy);
                break;
            case TAB_BATTLE:
                break;
            case TAB_REPORT:
                TabUIReport tabReport = new TabUIReport();
                mTabContainer.AddChild(tabReport);
                break;
        }
    }
}
