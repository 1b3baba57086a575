/*
 * A reusable row for a scrolling title list: it clones a template canvas, takes its toggle button
 * and badge image, and setData fills them from one announcement view.
 */
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Gemo;
using CommonUI.Layout;
using CommonUI.Display;
using com.GardeVan.Protocol;
using UnityEngine;

class ActivityTitleCell : CellNode
{
    public const int ACTIVITY_TYPE_II = 2;
    public UECanvas root;
    public UEToggleButton tbn_gganniu;
    public UEImageBox img_new;


    public ActivityTitleCell(UECanvas cav)
    {
        // The template is cloned rather than used, so one template can back many cells; Y is
        // zeroed so the clone sits at the cell's top.
        this.root = cav.Clone() as UECanvas;
        this.root.Y = 0;
        this.AddChild(root);

        this.tbn_gganniu = root.GetUI("tbn_gganniu") as UEToggleButton;
        this.img_new = root.GetUI("img_new") as UEImageBox;
    }


    public void setData(ActivityAnnounceView activity, bool selected)
    {
        tbn_gganniu.SetButtonText(activity.firstTitle);
        img_new.Visible = !activity.read;
        // Type 2 gets the second badge image and any other type the first; the badge shows only
        // while the announcement is unread.
        if (activity.type == ACTIVITY_TYPE_II)
        {
            img_new.Layout.SetImage(LoaderUtils.LoadImage("/main/", "main_new002"), UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8);
        }
        else
        {
            img_new.Layout.SetImage(LoaderUtils.LoadImage("/main/", "main_new001"), UILayoutStyle.Style.IMAGE_STYLE_BACK_4_CENTER, 8);
        }
        tbn_gganniu.IsSelect = selected;
    }
}
