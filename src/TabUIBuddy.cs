/*
 * Builds the buddy tab from its layout. When showAll is set, an info item takes the invite
 * canvas's place, and that canvas moves 132 down below it. Each click on the add button opens a
 * new BuddySearchUI.
 */
using UnityEngine;
using CommonUI.Action;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Display;

/// <summary>
/// 我的盟友tab
/// </summary>
public class TabUIBuddy : DisplayNode
{
    private UERoot mRoot;
    private UECanvas mCavInvite;
    private bool showAll = true;

    public TabUIBuddy() : base(string.Empty)
    {
        Init();
    }

    public void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/mengyou/ui_mengyou_mengyoudandu.gui.xml") as UERoot;
        AddChild(mRoot);

        mCavInvite = mRoot.GetUI("cav_mengyou3") as UECanvas;

        if (showAll)
        {
            MFUIBuddyInfoItem item = new MFUIBuddyInfoItem();
            item.X = mCavInvite.X;
            item.Y = mCavInvite.Y;
            // The item goes into the canvas's parent, so it shares the canvas's coordinates; X and
            // Y are copied before the canvas is moved down.
            mCavInvite.Parent.AddChild(item);
            mCavInvite.Y = mCavInvite.Y + 132;
        }

        // 添加按钮
        UETextButton btnAdd = mRoot.GetUI("btn_tianjia") as UETextButton;
        btnAdd.TouchScale = 0.9f;
        btnAdd.OnTouchClick = (node) =>
        {
            BuddySearchUI searchUI = new BuddySearchUI();
            searchUI.Show();
        };
    }
}

public class MFUIBuddyInfoItem : DisplayNode
{
    private UERoot mRoot;

    public MFUIBuddyInfoItem() : base(string.Empty)
    {
        Init();
    }

    public void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/mengyou/ui_mengyou_mengyoudandu001.gui.xml") as UERoot;
        AddChild(mRoot);
    }
}
