/*
 * Shows a full-screen announcement board, with a scrolling list of titles and the selected
 * announcement's rich-text body in a second scroll pane. Show fetches the announcements from the
 * server and opens the form only in the reply, so OnShow can size the title list to their count
 * and select the first one. Title rows are built as they scroll into view and are reused through a
 * cell pool. The body is rebuilt by a coroutine on each selection change, and coroutineUpdate
 * stays non-null while that runs, which blocks title clicks.
 */
using System;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using com.GardeVan.Protocol;
using CommonUI.Display.Text;
using UnityEngine;
using System.Collections;

public class BroadcastUI : MFUIFormBase
{
    UETextButton btn_guanbi;
    UETextButton btn_fanhui;
    UEScrollPan scl_biaotihuadong;
    UEScrollPanEx scl_neironghuadong;
    UEImageBox img_shang;
    UEImageBox img_xia;
    CellPool cellPool;

    UECanvas cav_ggbt;
    UELabel lbl_biaoti;
    UETextBoxHtml tbh_ggnr;

    CommonUI.Editor.UI.ScrollBar scrollbar;
    UECanvas cav_neirongdi;//new content

    UERoot rootContent;//new content xml frame

    /// <summary>
    /// Non-null from the start of a body build until UpdateActivityContent finishes; title clicks
    /// are ignored meanwhile.
    /// </summary>
    Coroutine coroutineUpdate;


    /// <summary>
    /// Row of the highlighted title; OnShow resets it to 0 and clicks change it.
    /// </summary>
    int selectedIndex;

    ActivityAnnounceView[] activities;

    ChatRichTextLabel crt;


    public BroadcastUI()
        : base()
    {
    }

    public override void Init()
    {
        IsFullScreen = true;
        LoadFromFile("/ui_edit/xml/xSanguo/main/ui_main_gonggao_tongyong.gui.xml", true);
    }

    protected override void OnInit()
    {
        btn_guanbi = root.GetUI("btn_guanbi") as UETextButton;
        btn_fanhui = root.GetUI("btn_fanhui") as UETextButton;
        cav_neirongdi = root.GetUI("cav_neirongdi") as UECanvas;


        // The content layout comes from its own file and is placed inside cav_neirongdi at offset
        // (30, 34).
        rootContent = XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/xml/xSanguo/main/ui_main_gonggaoneirong.gui.xml") as UERoot;
        rootContent.X = 30;
        rootContent.Y = 34;

        cav_neirongdi.AddChild(rootContent);



        img_shang = rootContent.GetUI("img_shang") as UEImageBox;
        img_xia = rootContent.GetUI("img_xia") as UEImageBox;
        scl_biaotihuadong = rootContent.GetUICustom<UEScrollPan>("scl_biaotihuadong");
        scl_neironghuadong = rootContent.GetUICustom<UEScrollPanEx>("scl_neironghuadong");
        cav_ggbt = rootContent.GetUI("cav_ggbt") as UECanvas;
        // cav_ggbt is detached and kept only as the template each title cell clones, so OnDispose
        // disposes it itself.
        cav_ggbt.RemoveFromParent(false);

        lbl_biaoti = root.GetUI("lbl_biaoti") as UELabel;
        tbh_ggnr = root.GetUI("tbh_ggnr") as UETextBoxHtml;
        scrollbar = root.GetUICustom<CommonUI.Editor.UI.ScrollBar>("cav_bianxian");

        // The title list creates rows lazily: each time a row enters view, OnEnterTitleCell
        // supplies its node.
        scl_biaotihuadong.OnChildEnterBounds += OnEnterTitleCell;
        scl_biaotihuadong.OnStop += OnTitleScrollStop;

        scl_neironghuadong.OnChildEnterBounds += OnEnterContentCell;
        scl_neironghuadong.OnChildExitBounds += OnExitContentCell;

        scrollbar.Initialize(scl_neironghuadong, null);

        cellPool = new CellPool(scl_biaotihuadong);

        btn_guanbi.OnTouchClick += (DisplayNode sender) =>
        {
            Close(false);
        };
        btn_fanhui.OnTouchClick += (DisplayNode sender) =>
        {
            Close(false);
        };


    }


    /// <summary>
    /// gy is the row, because the title grid is initialised with one column, and it indexes
    /// activities directly. A pooled cell is reused when there is one; a new cell gets its touch
    /// handlers wired once. Those handlers read cell.index when they fire, so a recycled cell acts
    /// for the row it currently shows.
    /// </summary>
    private DisplayNode OnEnterTitleCell(int gx, int gy)
    {
        int index = gy;
        ActivityAnnounceView activity = activities[index];
        CellNode cellc = cellPool.Get(index);

        ActivityTitleCell cell = cellc as ActivityTitleCell;
        if (cell == null)
        {
            cell = new ActivityTitleCell(cav_ggbt);
            cell.container = cellPool;
            // The toggle is disabled so that only the canvas handlers below drive its selected
            // state.
            cell.tbn_gganniu.Enable = false;
            cell.root.OnTouchBegin += (DisplayNode sender) =>
            {
                cell.tbn_gganniu.IsSelect = true;
            };
            // Releasing or sliding off keeps the highlight only if this row is the selected one.
            cell.root.OnTouchEnd += (DisplayNode sender) =>
            {
                cell.tbn_gganniu.IsSelect = (selectedIndex == cell.index);
            };
            cell.root.OnTouchOut += (DisplayNode sender) =>
            {
                cell.tbn_gganniu.IsSelect = (selectedIndex == cell.index);
            };
            cell.root.OnTouchClick += (DisplayNode sender) =>
            {
                if (coroutineUpdate != null)
                    // don't response to user if we're still loading the content
                    return;

                MusicMgr.Instance.PlayUIEffectMusic("ui_anniu", ObjectPoolType.CONSTANT);

                cell.tbn_gganniu.IsSelect = true;
				if (selectedIndex != cell.index)
				{
					// The old selection may have scrolled out of view, so GetGridAt gives no cell;
					// setData then sets its state when the row comes back.
					ActivityTitleCell lastCell = scl_biaotihuadong.GetGridAt(selectedIndex, 0) as ActivityTitleCell;
					if (lastCell != null)
					{
						lastCell.tbn_gganniu.IsSelect = false;
					}
					selectedIndex = cell.index;
					ShowActivityContent(cell.index);
				}
            };
        }

        cell.setData(activity, selectedIndex == index);
        cell.index = index;

        return cell;
    }

    private void OnTitleScrollStop(DisplayNode sender)
    {
        UpdateScrollArrow();
    }

    /// <summary>
    /// Builds the body across fixed updates: stop the pane, build a label at tbh_ggnr's position
    /// and width, then enable touch and size the pane to the text. The pane height is the text
    /// height plus the label's y, so 600 of text at y 10 gives 610.
    /// </summary>
    private IEnumerator UpdateActivityContent(ActivityAnnounceView activity)
    {
        scl_neironghuadong.StopScroll();

        yield return new WaitForFixedUpdate(); // wait for scroll stopped

        // set htmltextbox to make it display activity content
        String formatStr = "<font size='24' face='Helvetica' color='ffffffff'>" + activity.content + "</font>";
        ChatRichTextLabel crt = new ChatRichTextLabel();
        crt.Bounds.x = tbh_ggnr.X;
        crt.Bounds.y = tbh_ggnr.Y;
        crt.SetWidth((int)tbh_ggnr.RichTextLayer.Width);
        crt.RichTextLayer.SetString(UIUtils.FormatHtmlText(formatStr, new object[0], true));

        crt.Bounds.width = scl_neironghuadong.Width;
        crt.Bounds.height = crt.RichTextLayer.ContentHeight;

        yield return new WaitForFixedUpdate();
        crt.Enable = true;
        crt.OnTouchClick += (DisplayNode sender) =>
        {
            try
            {
                // A link equal to the localized MainMemu message closes the form, and any other
                // link text goes to the Lua jump script; errors while handling the click are only
                // logged.
                RichTextClickInfo info = crt.GetClickInfo();
                if (info.mRegion != null && info.mRegion.Attribute != null && info.mRegion.Attribute.link != null)
                {
                    if (info.mRegion.Attribute.link == LangManager.GetMsg(LangMsgType.UI, "MainMemu"))
                    {
                        this.Close();
                    }
                    else//打开特定的界面
                    {
                        LuaSupport.CallLuaClassStaticMethod("script.common.NoticeJumpTo", "JumpTo", info.mRegion.Attribute.link);
                    }

                }
            }
            catch (Exception ex)
            {
                Debuger.LogError(ex.ToString());
            }
        };
        scl_neironghuadong.AddChild(crt);
        scl_neironghuadong.Initialize(scl_neironghuadong.Width, crt.RichTextLayer.ContentHeight + crt.Bounds.y, 1, 1);

        this.crt = crt;
        // Clearing this lets title clicks through again.
        coroutineUpdate = null;
    }

    /// <summary>
    /// An index past the end, as with an empty list when OnShow asks for row 0, only blanks
    /// tbh_ggnr and resets the pane.
    /// </summary>
    private void ShowActivityContent(int index)
    {
        if (index < activities.Length)
        {
            ActivityAnnounceView activity = activities[index];
            lbl_biaoti.Text = activity.secondTitle;
            // Unread announcements are reported to the server. Its reply updates the model and
            // role data, and it hides the badge on that row if the row is on screen at the time.
            if (!activity.read)
            {
                // mark this activity as readed if not
                RoleSession.readActivityAnnounce(activity.id, new Callback_Role_readActivityAnnounce(
                    delegate(Boolean isread)
                    {
                        activity.read = isread;
                        GameDataManager.Instance.roleData.SetActivityReaded(activity);
                        ActivityTitleCell titleCell = scl_biaotihuadong.GetGridAt(index, 0) as ActivityTitleCell;
                        if (titleCell != null)
                        {
                            titleCell.img_new.Visible = !isread;
                        }
                    }
                    ));
            }

            // The previous body label is removed before the new one is built, and tbh_ggnr stays
            // hidden while the built label takes its place.
            if (crt != null)
            {
                crt.RemoveFromParent(true);
                crt = null;
            }

            if (tbh_ggnr.Visible)
            {
                tbh_ggnr.Visible = false;
            }
            coroutineUpdate = ScreenViewMgr.Instance.currentView.StartCoroutine(UpdateActivityContent(activity));
        }
        else
        {
            tbh_ggnr.RichTextLayer.SetString(new AttributedString());
            scl_neironghuadong.Initialize(scl_neironghuadong.Width, scl_neironghuadong.Height, 1, 1);
        }
    }

    private DisplayNode OnEnterContentCell(int gx, int gy)
    {
        return null;
    }

    private void OnExitContentCell(int gx, int gy, CommonUI.Node.DisplayNode obj)
    {
        obj.RemoveFromParent(true);
    }

    private void OnCloseClick(DisplayNode sender)
    {
        Close(false);
    }

    /// <summary>
    /// The form opens only in the server callback, so activities is set before OnShow reads it; the
    /// list is also stored on the role data.
    /// </summary>
    public override void Show()
    {
        RoleSession.getActivityAnnounce(new Callback_Role_getActivityAnnounce(
            delegate(ActivityAnnounceView[] anactivities)
            {
                GameDataManager.Instance.roleData.roleView.activities = anactivities;
                activities = anactivities;
                base.Show(false);
            }
        ));
    }

    protected override void OnShow()
    {

        // Clears the announcement marker in user data once the board is shown.
        GameDataManager.Instance.SetUserData("Marks.Announce", false);
        // initialize activity titles
        scl_biaotihuadong.Initialize(scl_biaotihuadong.Width, cav_ggbt.Height, activities.Length, 1);
        selectedIndex = 0;
        ShowActivityContent(0);
        UpdateScrollArrow();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        cav_ggbt.Dispose();
        cellPool.Dispose();
    }

    /// <summary>
    /// Picks which arrow images show from the title pane's position: none when the content fits,
    /// img_shang alone at the top, img_xia alone at the bottom, and both in between.
    /// </summary>
    private void UpdateScrollArrow()
    {
        if (scl_biaotihuadong.ContentHeight <= scl_biaotihuadong.Height)
        {
            img_shang.Visible = false;
            img_xia.Visible = false;
        }
        else if (scl_biaotihuadong.GetScrollPosition() == UIScrollBase.ScrollPosition.eTop)
        {
            img_xia.Visible = false;
            img_shang.Visible = true;
        }
        else if (scl_biaotihuadong.GetScrollPosition() == UIScrollBase.ScrollPosition.eBottom)
        {
            img_shang.Visible = false;
            img_xia.Visible = true;
        }
        else if (scl_biaotihuadong.GetScrollPosition() == UIScrollBase.ScrollPosition.eMiddle)
        {
            img_shang.Visible = true;
            img_xia.Visible = true;
        }
    }

    protected override void OnClose()
    {
        base.OnClose();

    }
}
