/*
 * Routes each touch on this node to two receivers: a BuildingMenu found by raycasting from the
 * main camera, and the LookCity view drag. A press that lands on a building menu is held in
 * hitBuildingMenu. Moving more than 10 units from the press point cancels it, while releasing
 * first fires end and then click. Every touch phase is passed on to lookcity, so lookcity must be
 * assigned before touches arrive.
 */
using CommonUI.Node;
using UnityEngine;
using CommonUI.Display;
using CommonUI.UI;
using CommonUI.Gemo;
using MFUI;
using CommonUI;
using CommonUI.Layout;
using com.GardeVan.Protocol;
public class RegionUIForm : DisplayNode
{
    /// <summary>
    /// Screen point of the press; it is compared with later move points to tell a tap from a drag.
    /// </summary>
    private Vector2 pressDownPosition = Vector2.zero;
    private Vector2 currentPos = Vector2.zero;


    private BuildingMenu hitBuildingMenu;
    public LookCity lookcity;
    public RegionUIForm() :
        base(string.Empty)
    {
    }

    public override void TouchBegin(CommonUI.Events.MFTouch touch)
    {
        pressDownPosition = currentPos = new Vector2(touch.GlobalX, touch.GlobalY);
        RaycastHit hit = new RaycastHit();
        // The ray is built from Input.mousePosition, while the drag and the tap threshold use the
        // touch's global coordinates.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit,Camera.main.farClipPlane))
        {
            if (hit.transform != null)
            {
                hitBuildingMenu = hit.transform.GetComponent<BuildingMenu>();
                if (hitBuildingMenu != null)
                {
                    hitBuildingMenu.OnTouchBegin();
                }
            }
        }
        lookcity.OnDragBegin(touch.GlobalX, touch.GlobalY);
    }

    public override void TouchMove(CommonUI.Events.MFTouch touch)
    {
        if (hitBuildingMenu != null)
        {
            currentPos = new Vector2(touch.GlobalX, touch.GlobalY);

            // For example, a press at (100,100) moved to (108,107) is about 10.6 away, which
            // exceeds 10 and cancels the building press; the view drag carries on either way.
            if ((currentPos - pressDownPosition).magnitude > 10)
            {
                hitBuildingMenu.OnTouchEnd();
                hitBuildingMenu = null;
            }
        }
        lookcity.OnDragMove(touch.GlobalX, touch.GlobalY);
    }

    public override void TouchEnd(CommonUI.Events.MFTouch touch)
    {
        if (hitBuildingMenu != null)
        {
            currentPos = new Vector2(touch.GlobalX, touch.GlobalY);
            hitBuildingMenu.OnTouchEnd();
            hitBuildingMenu.OnTouchClick();
            hitBuildingMenu = null;
        }
        lookcity.OnDragEnd();
    }

    /// <summary>
    /// Leaving the node ends the press without a click.
    /// </summary>
    public override void TouchOut(CommonUI.Events.MFTouch touch)
    {
        if (hitBuildingMenu != null)
        {
            hitBuildingMenu.OnTouchEnd();
            hitBuildingMenu = null;
        }
        lookcity.OnDragEnd();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
