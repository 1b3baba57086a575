/*
 * Provides two scroll indicators driven by a UEScrollPanEx's OnMove, OnStop and OnTouchEnd events.
 * ScrollBar is a clipped canvas holding one image whose length and offset mirror the viewport's
 * share of the content; it is shown while scrolling and faded out when scrolling stops.
 * ScrollEdgeBar instead toggles two existing components that mark whether more content lies before
 * or after the viewport, and can fade them when scrolling ends. Both keep each running FadeAction
 * in a field, so a later show or move can cancel it and restore full alpha.
 */
using System;

using UnityEngine;
using CommonUI;
using CommonUI.Node;
using CommonUI.UI;

namespace CommonUI.Editor.UI
{
    public class ScrollBar : UECanvasClip
    {
        UEImageBox imgBar;

        CommonUI.Action.FadeAction fadeout = null;

        public bool hasScroll = false;

        public float FADE_DURATION = 0.5f;
        bool enableFade = true;
        

        public ScrollBar()
        { 
        }

        /// <summary>
        /// Inserts the bar into the pan's parent directly after the pan. It is placed along the
        /// right edge for vertical scrolling or under the bottom edge otherwise, and sized to the
        /// image's thickness and the pan's length.
        /// </summary>
        public static ScrollBar Create(UEScrollPanEx scrollpan)
        {
            ScrollBar ret = new ScrollBar();

            UEImageBox img_bar = new UEImageBox();

            var bar_image = LoaderUtils.LoadImage("/common/", "ui_scrollbar");
            img_bar.setSize(bar_image.Width, bar_image.Height);

            scrollpan.Parent.AddChildAt(ret, scrollpan.Parent.GetChildIndex(scrollpan) + 1);

            ret.AddChild(img_bar);

            if (scrollpan.EnableScrollV)
            {
                ret.SetLocation(scrollpan.X + scrollpan.Width, scrollpan.Bounds.y);
                ret.setSize(bar_image.Width, scrollpan.Height);
                img_bar.Layout.SetImage(bar_image, CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_H_012, bar_image.Height / 3);
            }
            else
            {
                ret.SetLocation(scrollpan.Bounds.x, scrollpan.Bounds.Bottom);
                ret.setSize(scrollpan.Width, bar_image.Height);
                img_bar.Layout.SetImage(bar_image, CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_V_036, bar_image.Width / 3);
            }

            ret.Initialize(scrollpan, img_bar);

            return ret;
        }

        /// <summary>
        /// When no image is passed, looks for a child named img_bar and then for the first child,
        /// and throws if neither is a UEImageBox. The bar stays hidden until the first OnMove.
        /// </summary>
        public void Initialize(UEScrollPanEx scrollpan, UEImageBox imgBar=null)
        {
            if (imgBar == null)
            {
                imgBar = GetUI("img_bar") as UEImageBox;
                if (imgBar == null)
                {
                    imgBar = GetChildAt(0) as UEImageBox;

                    if (imgBar == null)
                    {
                        throw new Exception("can't find imgBar");
                    }
                }
            }

            this.imgBar = imgBar;

            scrollpan.OnMove+=new UIScrollBase.UIEventHandler(OnScroll);
            scrollpan.OnStop += new UIScrollBase.UIEventHandler(OnScrollStop);
            scrollpan.OnTouchEnd += new DisplayNode.TouchEndEventHandler(OnScrollTouchEnd);

            Visible = false;
        }

        void Hide()
        {
            if (!Visible) return;

            if (!enableFade)
            {
                Visible = false;
            }
            else
            {
                // A fade already in progress is left to finish rather than restarted.
                if (fadeout != null && this.HasAction(fadeout))
                {
                    return;
                }

                fadeout = new CommonUI.Action.FadeAction();
                fadeout.TargetAlpha = 0;

                fadeout.Duration = FADE_DURATION;
                fadeout.TransitionsType = 0;

                // After the fade the bar is hidden and its alpha is put back to 1, so the next
                // Show appears fully opaque.
                fadeout.ActionFinishCallBack = (CommonUI.Action.IActionCompment c) => 
                {
                    Visible = false;
                    Alpha = 1;
                    fadeout = null;
                };

                AddAction(fadeout);
            }
        }

        void Show()
        {
            // Showing during a fade cancels the fade and restores alpha; otherwise the running
            // fade would hide the bar while it scrolls.
            if (fadeout != null && HasAction(fadeout))
            {
                //消除渐隐动作
                RemoveAction(fadeout, false);
                Alpha = 1;
                fadeout = null;
            }
            Visible = true;
        }

        void OnScroll(DisplayNode sender)
        {
            UEScrollPanEx scrollpan = sender as UEScrollPanEx;

            var vp = scrollpan.GetViewPort();

            if (scrollpan.EnableScrollV)
            {
                // The thumb takes the viewport's share of the content: bar height 300, viewport
                // height 300 at y 300 and content 900 give a thumb 100 tall at offset 100.
                imgBar.setSize(imgBar.Width, Height * vp.height / scrollpan.ContentHeight);
                imgBar.Y = Height * vp.y / scrollpan.ContentHeight;
            }
            else
            {
                imgBar.setSize(Width * vp.width / scrollpan.ContentWidth, imgBar.Height);
                imgBar.X = Width * vp.x / scrollpan.ContentWidth;
            }

            Show();

            hasScroll = true;

        }

        void OnScrollStop(DisplayNode sender)
        {
            Hide();

            hasScroll = false;
        }
    
        void OnScrollTouchEnd(DisplayNode sender)
        {
            UEScrollPanEx scrollpan = sender as UEScrollPanEx;

            // If the pan keeps moving on its own after the finger lifts, the bar stays visible
            // here.
            if (!scrollpan.isAutoScroll())
                Hide();
        }
    }

    public class ScrollEdgeBar
    {
        /// <summary>
        /// Index 0 marks content before the viewport (top or left) and index 1 content after it
        /// (bottom or right), as UpdateVisible assigns them.
        /// </summary>
        UICompment[] imgBars = new UICompment[2];

        CommonUI.Action.FadeAction[] fadeoutActions = new CommonUI.Action.FadeAction[2];
        public bool autoHide = false;
        public bool enableFade = true;
        public float FADE_DURATION = 0.5f;

        public ScrollEdgeBar() { }

        public void Initialize(UEScrollPanEx scrollpan, string imgBar1, string imgBar2) {
            // Looks both components up by name in the pan's parent, which must be a UICompment;
            // lookups that give null reach the null check in the other overload, which throws.
            var p = scrollpan.Parent as UICompment;

            Initialize(scrollpan, p.GetUI(imgBar1) as UICompment, p.GetUI(imgBar2) as UICompment);
        }

        public void Initialize(UEScrollPanEx scrollpan, UICompment imgBar1, UICompment imgBar2) {
            if (scrollpan == null ||
                imgBar1 == null || imgBar2 == null)
            {
                throw new ArgumentNullException("Invalid Argument");
            }

            imgBars[0] = imgBar1;
            imgBars[1] = imgBar2;

            scrollpan.OnMove += OnScroll;
            scrollpan.OnStop += OnScrollStop;
            scrollpan.OnTouchEnd += OnScrollTouchEnd;
            scrollpan.OnInitialize += OnScrollInitialize;

            imgBar1.Visible = false;
            imgBar2.Visible = false;
        }

        void cancelActions() {
            if (!enableFade) return;
            cancelFade(0);
            cancelFade(1);
        }

        void cancelFade(int i)
        {
            if (fadeoutActions[i] != null && imgBars[i].HasAction(fadeoutActions[i]))
            {
                //消除渐隐动作
                imgBars[i].RemoveAction(fadeoutActions[i], false);
                imgBars[i].Alpha = 1;
                fadeoutActions[i] = null;
            }
        }

        void FadeBar(int index) {
            // A fade that exists and has not ended is kept, so repeated stops do not stack fades
            // on one component.
            if (fadeoutActions[index] != null && !fadeoutActions[index].IsEnd())
            {
                return;
            }

            var fadeout = new CommonUI.Action.FadeAction();
            fadeout.TargetAlpha = 0;

            fadeout.Duration = FADE_DURATION;
            fadeout.TransitionsType = 0;

            fadeout.ActionFinishCallBack = (CommonUI.Action.IActionCompment c) =>
            {
                imgBars[index].Visible = false;
                imgBars[index].Alpha = 1;
               
                fadeoutActions[index] = null;
            };
            fadeoutActions[index] = fadeout;
            imgBars[index].AddAction(fadeout);
        }

        void Hide()
        { 
            if (!enableFade)
            {
                cancelActions();
                imgBars[0].Visible = false;
                imgBars[1].Visible = false;
            }
            else
            {
                FadeBar(0);
                FadeBar(1);
            }
        }

        void OnScrollInitialize(DisplayNode sender)
        {
            UpdateVisible(sender as UEScrollPanEx);
        }

        void UpdateVisible(UEScrollPanEx scl)
        {
            var vp = scl.GetViewPort();

            //vp.y<0  上show
            //vp.Bottom>contentheight  下show
            if (scl.EnableScrollV)
            {
                var ch = scl.ContentHeight;
                // When ContentHeight equals the pan height, the measured content size is used
                // instead; the width branch below does the same.
                if(ch == scl.Height){
                    ch = scl.GetContentRealSize().height;
                }

                // The leading mark shows once the view is more than 1 past the start, and the
                // trailing mark shows while more than 1 of content lies past the view's end.
                // Example: content 1000 and view height 300; at y 650, 650 - 1000 = -350 < -301,
                // so it shows; at y 700, -300 is not below -301, so it hides.
                imgBars[0].Visible = vp.y > 1;
                imgBars[1].Visible = vp.y - ch < -vp.height - 1;
            }
            else
            {
                var cw = scl.ContentWidth;
                if (cw == scl.Width)
                {
                    cw = scl.GetContentRealSize().width;
                }

                imgBars[0].Visible = vp.x > 1;
                imgBars[1].Visible = vp.x - cw < -vp.width - 1;
            }
        }

        void OnScroll(DisplayNode sender)
        { 
            UEScrollPanEx scl = sender as UEScrollPanEx;
            // Cancels any fade first so that a finishing fade does not hide a mark that
            // UpdateVisible has just shown.
            cancelActions();
            UpdateVisible(scl);

        }

        void OnScrollStop(DisplayNode sender)
        {
            if (autoHide)
            {
                Hide();
            }
            else
            {
                cancelActions();
                UpdateVisible(sender as UEScrollPanEx);
            }
        }

        void OnScrollTouchEnd(DisplayNode sender)
        {
            if (autoHide)
            {
                UEScrollPanEx scl = sender as UEScrollPanEx;
                // Unlike ScrollBar, this hides on touch end only when the pan is still
                // auto-scrolling.
                if (scl.isAutoScroll())
                {
                    Hide();
                }
            }
        }
    }
}
