/*
 * Shows a story line as a screen overlay: a tinted mask, a centred text box typed out one
 * character at a time, and a moving "next" arrow. Show builds these pieces, adds this component to
 * the UI layer, starts the typing and adds the arrow. ShowText tries to play the voice clip. In
 * both cases a scheduler timer reveals one more character per tick, spread over 10 seconds. The
 * overlay is dismissed through OnStop, reached by a click on the mask or the arrow or by the fade
 * at the end of HideSmooth.
 */
using System;
using CommonUI.Action;
using System.Collections.Generic;
using MFUI;
using CommonUI.Gemo;
using CommonUI;
using CommonUI.Display;
using CommonUI.Layout;
using CommonUI.Editor.UI;
using UnityEngine;
using CommonUI.UI;
using CommonUI.Events;
using CommonUI.Node;

 public class StoryTipUI:UICompment
 {
     public delegate void DelegateStop(StoryTipUI ui);

     public DelegateStop OnStop;

     public CommonUI.Editor.UI.UECanvas maskLayer;

     private CommonUI.Editor.UI.UECanvas txtContainer;

     private CommonUI.Editor.UI.UETextBox txtArea;

     private string story;

     private string voice;

     private string alreadyTxt;

     private float voiceLen;

     /// <summary>
     /// Also used in ShowBtnNext to measure the story's height.
     /// </summary>
     private int fontSize = 26;

     private int txtWidth = 720;


     /// <summary>
     /// Handle of the typing tick; it is unscheduled before any new one starts, so only one runs at
     /// a time.
     /// </summary>
     private Scheduler.SchedulerEvent timer;

     /// <summary>
     /// Set by any dismissal; once true, HideSmooth does nothing.
     /// </summary>
     private bool isOver;

     private AudioSource voiceObj;

     public StoryTipUI(string story, string voice, DelegateStop stopHandler): base(null)
     {
         this.story = story;
         this.voice = voice;
         OnStop = stopHandler;
     }

     public void InitTextContainer()
     {
         // The text box fills this 720 by 200 container.
         var rect = new Rectangle2D(txtWidth, 200f);
         txtContainer = new CommonUI.Editor.UI.UECanvas();
         txtContainer.setSize(rect.width, rect.height);

         txtArea = new CommonUI.Editor.UI.UETextBox();
         txtArea.X = 0;
         txtArea.Y = 0;
         txtArea.SetExceptSize(new Size2D(txtContainer.Width, txtContainer.Height));
         txtArea.SetFontSize(fontSize);
         txtArea.Text = string.Empty;
         txtArea.SetTextColor(Constants.COLOR_GOLD_YELLOW);
         txtArea.SetBorderColor(0xff);
         int borderTimes = 0;
         txtArea.SetBorderTimes(borderTimes);
         txtContainer.AddChild(txtArea);
         txtContainer.TouchPassHere= true;
         return;

     }

     


     /// <summary>
     /// A second call returns early, so only one mask is ever created.
     /// </summary>
     public void AddOpacity(uint colorRGBA = 0xc8)
     {
         if(maskLayer != null)
         {
             return;
         }
         maskLayer = new CommonUI.Editor.UI.UECanvas();
         // The mask extends past the design screen by the stage offsets on each side. For example,
         // an X offset of 40 makes it run from -40 to SCREEN_WIDTH + 40.
         maskLayer.X = -UIStage.Instance.StageOffsetX;
         maskLayer.Y = -UIStage.Instance.StageOffsetY - 1;
         maskLayer.setSize(UIStage.SCREEN_WIDTH + UIStage.Instance.StageOffsetX*2, UIStage.SCREEN_HEIGHT + UIStage.Instance.StageOffsetY*2 + 2);
         maskLayer.Layout.Style = UILayoutStyle.Style.COLOR;
         maskLayer.Layout.Color = colorRGBA;
         AddChild(maskLayer);
         // A click on the mask dismisses at once: it pauses the voice, sets isOver so a later
         // HideSmooth is skipped, and calls OnStop.
         maskLayer.OnTouchClick = delegate(DisplayNode node)
         {
             isOver = true;
             if(voiceObj != null){
                 var audio = voiceObj.GetComponent<AudioSource>();
                 audio.Pause();
             }
             
             if (OnStop != null)
             {
                 OnStop(this);
             }
             return;

             
         };
     }


     /// <summary>
     /// Fades the node in from 0 to 1 over 1.5 s and then starts ShowText; Show does not call this.
     /// </summary>
     public void ShowSmooth(UICompment node)
     {
         node.Alpha = 0f;
         var act = new CommonUI.Action.FadeAction();
         act.TargetAlpha = 1f;
         act.Duration = 1.5f;
         act.TransitionsType = Transitions.LINEAR;
         act.ActionFinishCallBack = delegate(IActionCompment c)
         {
             
             this.ShowText();
         };
         node.AddAction(act);
     }

     void ShowText()
     {
         // The first delegate receives the playing source and starts typing; the second fades the
         // text out through HideSmooth. The len argument is ignored in favour of a fixed 10 s.
         var haveVoice = MusicMgr.Instance.PlayMusic("mv", voice, delegate(float len, AudioSource gameObj)
         {
             this.voiceObj = gameObj;
             if (timer != null)
             {
                 Scheduler.Instance.unschedule(timer);
                 timer = null;
             }
             voiceLen = 10f;
             if (voiceLen < 1)
             {
                 voiceLen = 1;
             }

             // For example, a 40-character story gives 10 / 40 = 0.25 s per character.
             var interval = voiceLen/story.Length;
             alreadyTxt = string.Empty;
             timer = Scheduler.Instance.schedule(delegate
             {
                 return this.UpdateText();

             }, interval, 0u);


         }, delegate
         {
             
             this.HideSmooth(this.txtArea);
         });


         // With no voice, typing starts right away, and clickableAfterText makes the end of typing
         // call HideSmooth.
         if(!haveVoice){
             clickableAfterText = true;
             if (timer != null)
             {
                 Scheduler.Instance.unschedule(timer);
                 timer = null;
             }
             voiceLen = 10f;
             if (voiceLen < 1)
             {
                 voiceLen = 1;
             }

             var interval = voiceLen/story.Length;
             alreadyTxt = string.Empty;
             timer = Scheduler.Instance.schedule(delegate
             {
                 return this.UpdateText();

             }, interval, 0);
             
         }
     }

     bool isClickable;

     bool clickableAfterText;

     /// <summary>
     /// Places the arrow right-aligned 10 units from the container edge and 20 units below the
     /// measured text, then moves it toward a point 20 units lower over 0.5 s. Its click dismisses
     /// the overlay in the same way as the mask.
     /// </summary>
     void ShowBtnNext()
     {
         isClickable = true;
         var nextNode = new UEImageBox();
         var img = LoaderUtils.LoadImage("/common/","ui_common_xiajiantou");
         nextNode.setSize(img.Width, img.Height);
         nextNode.Layout.SetImage(img, UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 8);

       
         txtArea.Parent.AddChild(nextNode);
       

         // Measuring the whole story, not the typed part, fixes the arrow at its final place from
         // the start.
         var txtSize = MFUIExt.StringSize(this.story,txtArea.Width,this.fontSize);
         nextNode.X = txtContainer.Width - nextNode.Width - 10;
         nextNode.Y = txtSize.height + 20f;
         nextNode.Enable = true;
         var action = new MoveRoundAction();
         action.Duration = 0.5f;
         action.TargetX = nextNode.X;
         action.TargetY = nextNode.Y +20f;
         action.TransitionsType = Transitions.LINEAR;

       

         nextNode.AddAction(action);

         nextNode.OnTouchClick = delegate(DisplayNode node)
         {
             isOver = true;
             if (voiceObj != null)
             {
                 var audio = voiceObj.GetComponent<AudioSource>();
                 audio.Pause();
             }
             if (OnStop != null)
             {
                 OnStop(this);
             }
             return;
         };


     }

     /// <summary>
     /// Grows the shown text by one character per tick. For "abc", the ticks show "a", then "ab",
     /// then "abc", and on that last tick curLen 3 reaches the length and typing finishes. It
     /// returns true only on that last tick, after OnTxtUpdateOver has unscheduled the timer. The
     /// local isOver shadows the field and leaves it unchanged.
     /// </summary>
     bool UpdateText()
     {
         var curLen = alreadyTxt.Length + 1;
         var isOver = false;

         if (curLen >= story.Length)
         {

             curLen = story.Length;
             isOver = true;
         }

         alreadyTxt = story.Substring(0, curLen);
         txtArea.Text = alreadyTxt;
         if (isOver)
         {
             this.OnTxtUpdateOver();
             return true;

         }
         return false;
     }

     /// <summary>
     /// Only the no-voice path hides from here; with a voice, hiding waits for the voice's end
     /// delegate.
     /// </summary>
     void OnTxtUpdateOver()
     {
         if (timer != null){
             Scheduler.Instance.unschedule(timer);
             timer = null;
         }
         
         alreadyTxt = string.Empty;
         if(clickableAfterText){
            HideSmooth(txtArea);
         }
         

     }

     /// <summary>
     /// A coroutine that types at 0.06 s per character and then hides; Show uses the scheduler path
     /// instead.
     /// </summary>
     public System.Collections.IEnumerator ShowStoryOneByOne(string txt)
     {
         for (var i = 1; i <= txt.Length; i++)
         {
             this.txtArea.Text = txt.Substring(0, i);
             yield return new UnityEngine.WaitForSeconds(0.06f);
         }
         HideSmooth(txtArea);
     }


     /// <summary>
     /// Waits 1 s, sets the node fully opaque, fades it to transparent over 3 s, and then calls
     /// OnStop. Setting isOver first means repeat calls, or calls after a mask click, do nothing.
     /// </summary>
     public void HideSmooth(UICompment node)
     {
         if(isOver){
             return;
         }
         isOver = true;
         var delayAct = new CommonUI.Action.DelayAction();
         delayAct.Duration = 1f;
         delayAct.ActionFinishCallBack = delegate(IActionCompment c)
         {
             node.Alpha = 1f;
             var act = new CommonUI.Action.FadeAction();
             act.TargetAlpha = 0f;
             act.Duration = 3f;
             act.TransitionsType = Transitions.LINEAR;
             act.ActionFinishCallBack = delegate(IActionCompment c2)
             {
                 if (OnStop != null)
                 {
                     OnStop(this);
                 }
                 return;
             };
             node.AddAction(act);
         };
         node.AddAction(delayAct);
     }


     /// <summary>
     /// Centres on the design screen; a 720-wide container gets X = (SCREEN_WIDTH - 720) / 2.
     /// </summary>
     protected void AssignRoot(UICompment value)
     {
         value.X = (MFUI.UIStage.SCREEN_WIDTH - value.Bounds.width)/2;
         value.Y = (MFUI.UIStage.SCREEN_HEIGHT - value.Bounds.height)/2;
     }

     /// <summary>
     /// The mask is added first so it sits below the text. The container must exist before
     /// AssignRoot and ShowBtnNext, which read its size and txtArea.Parent.
     /// </summary>
     public void Show()
     {
         
         AddOpacity();
         InitTextContainer();
         AssignRoot(txtContainer);
         AddChild(txtContainer);
         X=0;
         Y=0;
         ShowInternal();
         ShowText();
         ShowBtnNext();

     }

     internal void ShowInternal()
     {
         MFUI.UIStage.Instance.UILayerAddChild(this);
     }

     


 }
