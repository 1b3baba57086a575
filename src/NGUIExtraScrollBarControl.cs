/*
 * Drives an NGUI scroll bar with two optional child buttons named btn_up and btn_down. The
 * buttons' press callbacks only set the isUp and isDown flags, and FixedUpdate turns those flags
 * into steady changes of the scroll bar value while a button is held. FixedUpdate also shows or
 * hides both buttons together, following the scroll bar's alpha.
 */
using UnityEngine;

public class NGUIExtraScrollBarControl : NGUIExtraControl
{
    NGUIExtraButton btnUP;
    NGUIExtraButton btnDown;
    UIScrollBar scrollBar;

    bool isUp = false;
    bool isDown = false;

    protected override void initialize()
    {
        base.initialize();

        // btn_up.
        Transform tempTransform = Util.getChildBone(this.transform, "btn_up", Util.MatchPattern.Whole);
        // Whole match means the child name must be exactly btn_up; if the child or its
        // NGUIExtraButton is missing, btnUP stays null.
        if (tempTransform!=null)
        {
            btnUP = tempTransform.GetComponent<NGUIExtraButton>();
            if ( btnUP!=null)
            {
                btnUP.pressCallbacks.Add(onBtnUpPressed);
            }
        }

        // btn_down.
        tempTransform = Util.getChildBone(this.transform, "btn_down", Util.MatchPattern.Whole);
        if (tempTransform != null)
        {
            btnDown = tempTransform.GetComponent<NGUIExtraButton>();
            if (btnDown != null)
            {
                btnDown.pressCallbacks.Add(onBtnDownPressed);
            }
        }

        // The scroll bar is taken from this same object, not from a child.
        scrollBar = this.transform.GetComponent<UIScrollBar>();
    }

    protected override void starting()
    {
        base.starting();

        // Hide follow scrollbar.
        if (scrollBar != null && scrollBar.alpha == 0)
        {
            // Hides both arrows at start when the scroll bar itself is faded out (alpha 0).
            btnUP.Visible = false;
            btnDown.Visible = false;
        }
    }

    /// <summary>
    /// Press and release both arrive here, so isUp stays true for exactly as long as the button is
    /// held.
    /// </summary>
    private void onBtnUpPressed(NGUIExtraControl sender, bool isPressed)
    {
        if(isPressed)
        {
            isUp = true;
        }
        else
        {
            isUp = false;
        }
    }

    private void onBtnDownPressed(NGUIExtraControl sender, bool isPressed)
    {
        if (isPressed)
        {
            isDown = true;
        }
        else
        {
            isDown = false;
        }
    }

    void FixedUpdate()
    {
        // Visibility only changes when both buttons are in the same state: both hidden and the bar
        // visible shows them, and both shown with the bar at alpha 0 hides them.
        if(!btnUP.IsVisible && !btnDown.IsVisible)
        {
            if (scrollBar.alpha > 0)
            {
                btnUP.Visible = true;
                btnDown.Visible = true;
            }
        }
        else if(btnUP.IsVisible && btnDown.IsVisible && scrollBar.alpha == 0)
            {
                btnUP.Visible = false;
                btnDown.Visible = false;
            }

        if (isUp)
        {
            // Each fixed step while held moves the value by 0.02, so a full sweep from 1 to 0
            // takes 50 fixed steps; up lowers the value and down raises it.
            scrollBar.value -= 0.02f;
        }

        if(isDown)
        {
            scrollBar.value += 0.02f;
        }
    }
}
