/*
 * Plays a bounce on a component. A temporary UECanvasEx takes its place and scales it to 3x over
 * 0.2 s with ease-out, then back to 1x with ease-in. The component then goes back to its old
 * parent at its old child index and position, and the canvas is removed.
 */
using CommonUI.UI;
using UnityEngine;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.Events;
using CommonUI.Action;
using CommonUI.Gemo;

public static class UIEffects
{
    public static void ZoomInOut(UICompment ui)
    {

        // Read before the canvas is added so the original slot can be restored.
        int index = ui.Parent.GetChildIndex(ui);

        UECanvasEx effectCav = new UECanvasEx();
        ui.Parent.AddChild(effectCav);
        effectCav.setSize(ui.Width, ui.Height);
        effectCav.SetLocation(ui.X, ui.Y);

        // A centered anchor makes the scale grow about the middle, e.g. 200 by 100 gives (100,
        // 50).
        effectCav.AnchorPoint.x = ui.Width / 2;
        effectCav.AnchorPoint.y = ui.Height / 2;

        ui.RemoveFromParent();

        effectCav.AddChild(ui);
        // Zeroed inside the canvas, which now holds the component's old location.
        ui.X = 0;
        ui.Y = 0;

        ScaleActionEx ex = new ScaleActionEx();

        ex.ScaleX = 3.0f;
        ex.ScaleY = 3.0f;

        ex.Duration = 0.2f;
        ex.TransitionsType = Transitions.EASE_OUT;
        ex.ActionFinishCallBack = (sender) =>
        {

            ScaleActionEx ex2 = new ScaleActionEx();

            ex2.ScaleX = 1f;
            ex2.ScaleY = 1f;

            ex2.Duration = 0.2f;
            ex2.TransitionsType = Transitions.EASE_IN;
            ex2.ActionFinishCallBack = (s) =>
            {
                ui.RemoveFromParent();
                effectCav.Parent.AddChildAt(ui, index);
                // The canvas position equals the original location, since the canvas was placed
                // there and never moved.
                ui.SetLocation(effectCav.X, effectCav.Y);
                effectCav.RemoveFromParent(true);
            };

            effectCav.AddAction(ex2);
        };

        effectCav.AddAction(ex);
    }
}
