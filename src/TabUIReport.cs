/*
 * Builds the report tab. A paged list on the layout's scroll pane is filled with ten ints. Each
 * row is a BuddyReportItem whose name label shows a localized message followed by its data index.
 * The adapter builds the "more" button from its own layout and passes the button node back as the
 * click target; each click adds the same ten values to the list.
 */
using System.Collections.Generic;
using CommonUI.Action;
using CommonUI.Node;
using CommonUI.Editor.UI;

/// <summary>
/// 战报tab
/// </summary>
public class TabUIReport : DisplayNode
{
    private UERoot mRoot;
    private MFUIVPageList<int> mUIReportList;

    public TabUIReport() : base(string.Empty)
    {
        Init();
    }

    public void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/mengyou/ui_mengyou_zhanbao001.gui.xml") as UERoot;
        AddChild(mRoot);
        UEScrollPan scrollPan = mRoot.GetUI("scl_huadong") as UEScrollPan;

        mUIReportList = new MFUIVPageList<int>();
        List<int> data = new List<int>();
        for (int i = 0; i < 10; ++i)
        {
            data.Add(i);
        }
        // HasMore is set before Init, so the list starts out with more data marked as available.
        mUIReportList.HasMore = true;
        mUIReportList.Init(data, new BuddyReportAdapter(), scrollPan);
        mUIReportList.OnMoreButtonClick = () =>
        {
            // Appends the same ten-value list on each click, so every click adds ten more rows.
            mUIReportList.Add(data);
        }; 
    }
}

public class BuddyReportItem : DisplayNode
{
    private UERoot mRoot;

    public BuddyReportItem() : base(string.Empty)
    {
        Init();
    }

    public void Init()
    {
        mRoot = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/mengyou/ui_mengyou_zhanbao003.gui.xml") as UERoot;
        AddChild(mRoot);
        Bounds = new CommonUI.Gemo.Rectangle2D(mRoot.Width, mRoot.Height);
    }

    public DisplayNode GetUI(string name)
    {
        return mRoot.GetUI(name);
    }
}

public class BuddyReportAdapter : MFUICollectionAdapter<int>   
{
    public BuddyReportAdapter() { }

    public override DisplayNode CreateItem()
    {
        return new BuddyReportItem();
    }

    public override void ParseData(DisplayNode item, int data, int dataIndex)
    {
        BuddyReportItem UIItem = item as BuddyReportItem;
        UELabel name = UIItem.GetUI("lbl_wujiangming1") as UELabel;
        // The label is the message followed by dataIndex; index 4 gives the message with 4 after
        // it.
        name.Text = LangManager.GetMsg(LangMsgType.MSG, "state_462") + dataIndex;
    }

    public override DisplayNode CreateMoreButton(out DisplayNode clickableNode)
    {
        UERoot root = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/mengyou/ui_mengyou_zhanbao002.gui.xml") as UERoot;
        // The out parameter passes back the button as the node that takes clicks, while the whole
        // root is returned as the node to display.
        clickableNode = root.GetUI("btn_gengduozhanbao") as UETextButton;
        return root;
    }
}
