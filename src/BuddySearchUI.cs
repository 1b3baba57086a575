/*
 * Builds a buddy search dialog. Show starts a coroutine that loads the layout, wires the buttons
 * and a two-column scroll grid, and only then shows the form. The search button reads the input
 * field and replaces the grid's rows through ResetData. Each row is made by
 * BuddySearchResultAdapter as a BuddySearchItem, which takes its size from its loaded layout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CommonUI.Action;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Display;

public class BuddySearchUI : MFUIFormBase
{
    // 查询结果列表
    private MFUIVCoolScrollGrid<int> mSearchResultGrid;
    // 输入框
    private UETextInput mTxtSearch;

    public BuddySearchUI()
    {
    }

    public override void Show()
    {
        // Show returns at once and the form appears a few frames later, because Loading yields
        // between its steps.
        UnitySingleton.Instance.StartCoroutine(Loading());
    }

    IEnumerator Loading()
    {
        IsClickClose = true;
        AddOpacity();
        LoadFromFile("/ui_edit/xml/xSanguo/mengyou/ui_mengyou_haoyoulibiao.gui.xml");
        yield return null;
        // Init must run after LoadFromFile and before base.Show, because every node it looks up
        // comes from the loaded root.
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
                Close();
        };

        // 返回按钮
        UETextButton btnBack = root.GetUI("btn_fanhui") as UETextButton;
        btnBack.OnTouchClick = (node) =>
        {
                Close();
        };

        // 输入框
        mTxtSearch = root.GetUI("ipt_shuruwenzi") as UETextInput;

        // 搜索按钮
        UETextButton btnSearch = root.GetUI("btn_sousuoanniu") as UETextButton;
        btnSearch.OnTouchClick = (node) => 
        {
            Search();
        };
        
        // 滚动区域
        UEScrollPan listScollPan = root.GetUI("scl_huadongquyu") as UEScrollPan;
        // The column count and visible item number are set before Init, which gets them along with
        // the data; 10 values in 2 columns fill 5 rows.
        mSearchResultGrid = new MFUIVCoolScrollGrid<int>();
        List<int> test = new List<int>();
        for (int i = 0; i < 10; ++i)
        {
            test.Add(i);
        }
        mSearchResultGrid.ColumnNum = 2;
        mSearchResultGrid.VisibleItemNum = 8;
        mSearchResultGrid.Init(test, new BuddySearchResultAdapter(), listScollPan);
    }

    private void Search()
    {
        string name = mTxtSearch.Text;
        List<int> test = new List<int>();
        for (int i = 0; i < 20; ++i)
        {
            test.Add(i);
        }
        // Replaces the grid's whole data list with a new list of 20 values.
        mSearchResultGrid.ResetData(test);
    }
}

public class BuddySearchItem : DisplayNode
{
    private UERoot mRoot;

    public BuddySearchItem() : base(string.Empty)
    {
        Init();
    }

    public void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/mengyou/ui_mengyou_haoyouliebiao_zhugong.gui.xml") as UERoot;
        AddChild(mRoot);
        // Bounds come from the loaded root's width and height, so the item takes the size of its
        // layout.
        Bounds = new CommonUI.Gemo.Rectangle2D(mRoot.Width, mRoot.Height);
    }

    public DisplayNode GetUI(string name)
    {
        return mRoot.GetUI(name);
    }
}

public class BuddySearchResultAdapter : MFUICollectionAdapter<int>   
{
    public BuddySearchResultAdapter() { }

    /// <summary>
    /// Returns a new BuddySearchItem on each call; ParseData writes nothing into it.
    /// </summary>
    public override DisplayNode CreateItem()
    {
        return new BuddySearchItem();
    }

    public override void ParseData(DisplayNode item, int data, int dataIndex)
    {
    }
}
