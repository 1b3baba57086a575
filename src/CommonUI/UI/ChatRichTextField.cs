/*
 * Owns a RichTextLayer and draws it at the node's origin after the base drawing. The node starts
 * disabled for input, with 1-by-1 bounds and a left-anchored layer.
 */
using System;
using UnityEngine;
using CommonUI;
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.Action;
using CommonUI.Display.Text;


namespace CommonUI.UI{
	public class ChatRichTextField : DisplayNode{
		private RichTextLayer mRichTextLayer = null;
		
		public ChatRichTextField() : base(String.Empty) {
			Enable = false;
		 	EnableChildren = false;
			
			Bounds = new Rectangle2D(0f,0f,1f,1f);
			 
			mRichTextLayer = new RichTextLayer(100f,RichTextAnchor.taLEFT);
		}
		
		public RichTextLayer RichTextLayer{
			get{ return mRichTextLayer;}
		}
		
		public override void Dispose (){
			// Nulling the layer after disposal makes a second Dispose and any later Draw skip it.
			if( null != mRichTextLayer ){
				mRichTextLayer.Dispose();
				mRichTextLayer = null;
			}
			
			base.Dispose ();
		}
		 
		public override void Draw(CommonUI.Display.Graphics g){
			base.Draw(g);
			
			if( null != mRichTextLayer ){
				mRichTextLayer.Render(g,0,0);	
			}
		}
		
		public override Rectangle2D Bounds{
			get{ return base.Bounds;}
			set{ base.Bounds = value;}
		}
	}
}
