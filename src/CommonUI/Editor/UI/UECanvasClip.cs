/*
 * Clips everything a canvas and its children draw to the canvas's own bounds, converted to global
 * coordinates. PushClip and PopClip bracket the base Visit so the previous clip region is restored
 * afterwards.
 */
using CommonUI;
using UnityEngine;
using CommonUI.Layout;
using CommonUI.Gemo;
using CommonUI.Display;
using CommonUI.Node;
using CommonUI.UI;
using CommonUI.Events;
using CommonUI.Action;
using CommonUI.Editor.UI;


namespace CommonUI.Editor.UI
{
    public class UECanvasClip : UECanvas
    {
        public UECanvasClip()
        {
        }

        public override void Visit(CommonUI.Display.Graphics g)
        {
            g.PushClip();

            g.SetClip(LocalToGlobal(Bounds));

            base.Visit(g);

            g.PopClip();
        }
    }
}
