// Stand-in for the maker's MFUI layer over CommonUI (MFUI.UIStage, MFUI.MFUISystem, MFUI.Loading): the stage the
// game's forms are put on, in layers (HUD, UI, alert, last; the last on top), sized to the design screen
// SCREEN_WIDTH × SCREEN_HEIGHT and fitted into the Unity screen ("show all": scaled to fit, centred, with
// StageOffsetX/Y the extra design space at each side). MFUISystem.Start(gameObject) adds the MonoBehaviour that,
// every frame, reads the Unity stand-in's pointer (first touch, else mouse button 0) into touches and updates the
// node tree (actions, animations). Drawing is not rebuilt: DumpTree prints what is visible as text.
//
// Host-facing API (for the start program and tests):
//   string UIStage.Instance.DumpTree()                 the visible tree, one node a line (see DumpTree)
//   DisplayNode UIStage.Instance.FindNode(string name) the topmost visible node with that name (null when none)
//   DisplayNode UIStage.Instance.FindNode(Func<DisplayNode, bool> match)  the topmost visible node that matches
//   DisplayNode UIStage.Instance.FindNode(string name, int n)  the n-th (from 1) visible node with that name, in the
//                                                      order DumpTree prints them (null when there are fewer)
//   Vector2 UIStage.Instance.ScreenPointOf(DisplayNode node)  the node's centre in Unity screen pixels (y up), to
//                                                      press there with UnityHost.TouchDown/TouchUp
//   UITextInput.SetInputFinish(string text)            typing into an input (validator, MaxLength, finish event)
using System;
using System.Collections.Generic;
using System.Text;
using CommonUI.Display;
using CommonUI.Display.Text;
using CommonUI.Gemo;
using CommonUI.Node;
using CommonUI.UI;
using UnityEngine;

namespace MFUI
{
	public class UIStage : DisplayStage
	{
		public const string SCALEMODE_SHOWALL = "showAll";
		public const string SCALEMODE_NONE = "none";
		public const int MAX_WIDTH = 1024;
		public const int MAX_HEIGHT = 616;
		public const int MIN_WIDTH = 1024;
		public const int MIN_HEIGHT = 616;

		/// <summary>Design screen size (stage units).</summary>
		public static int SCREEN_WIDTH = 1024;
		public static int SCREEN_HEIGHT = 616;

		static UIStage sInstance;

		public static UIStage Instance
		{
			get
			{
				if (sInstance == null || sInstance.IsDispose) sInstance = new UIStage();
				return sInstance;
			}
		}

		/// <summary>Layer nodes (full-screen containers that take no touches themselves: they want none).</summary>
		class Layer : DisplayNode
		{
			public Layer(string name) : base(name) { }
		}

		readonly Layer mHUDLayer = new Layer("HUDLayer");
		readonly Layer mUILayer = new Layer("UILayer");
		readonly Layer mAlertLayer = new Layer("UIAlertLayer");
		readonly Layer mLastLayer = new Layer("LastLayer");
		DisplayNode mHUDFilter;

		public UIStage()
		{
			AddChild(mHUDLayer);
			AddChild(mUILayer);
			AddChild(mAlertLayer);
			AddChild(mLastLayer);
			UpdateMetrics();
		}

		public bool mUETutoialSystem;

		/// <summary>Screen pixels per stage unit.</summary>
		public float StageScale { get; private set; }

		/// <summary>Where the design screen's top-left is on the Unity screen, in pixels.</summary>
		public float UIRootOffsetX { get; private set; }
		public float UIRootOffsetY { get; private set; }

		/// <summary>Design space beyond the design screen at each side, in stage units.</summary>
		public float StageOffsetX { get; private set; }
		public float StageOffsetY { get; private set; }

		public DisplayNode GetHUDLayer() { return mHUDLayer; }
		public DisplayNode GetUIAlertLayer() { return mAlertLayer; }

		public void HUDLayerAddChild(DisplayNode node) { mHUDLayer.AddChild(node); }
		public void HUDLayerRemoveChild(DisplayNode node, bool dispose) { mHUDLayer.RemoveChild(node, dispose); }
		public void UILayerAddChild(DisplayNode node) { mUILayer.AddChild(node); }
		public void UILayerRemoveChild(DisplayNode node, bool dispose) { mUILayer.RemoveChild(node, dispose); }
		public void UIAlertLayerAddChild(DisplayNode node) { mAlertLayer.AddChild(node); }
		public void LastLayerAddChild(DisplayNode node) { mLastLayer.AddChild(node); }

		/// <summary>Node that takes the touches nothing on the stage takes (null: none).</summary>
		public void SetHUDFilter(DisplayNode node) { mHUDFilter = node; }

		protected override DisplayNode HitTest(Point2D globalPoint)
		{
			DisplayNode hit = base.HitTest(globalPoint);
			if (hit == null && mHUDFilter != null && !mHUDFilter.IsDispose) return mHUDFilter;
			return hit;
		}

		/// <summary>Fits the design screen into the Unity screen.</summary>
		public void UpdateMetrics()
		{
			float sw = Screen.width, sh = Screen.height;
			if (SCREEN_WIDTH <= 0 || SCREEN_HEIGHT <= 0 || sw <= 0 || sh <= 0)
			{
				StageScale = 1;
				UIRootOffsetX = UIRootOffsetY = StageOffsetX = StageOffsetY = 0;
				return;
			}
			StageScale = Math.Min(sw / SCREEN_WIDTH, sh / SCREEN_HEIGHT);
			UIRootOffsetX = (sw - SCREEN_WIDTH * StageScale) / 2;
			UIRootOffsetY = (sh - SCREEN_HEIGHT * StageScale) / 2;
			StageOffsetX = UIRootOffsetX / StageScale;
			StageOffsetY = UIRootOffsetY / StageScale;
		}

		/// <summary>Stage point of a Unity screen point (pixels, y up).</summary>
		public Point2D ScreenToStage(float x, float y)
		{
			return new Point2D((x - UIRootOffsetX) / StageScale, (Screen.height - y - UIRootOffsetY) / StageScale);
		}

		/// <summary>Unity screen point (pixels, y up) of a stage point.</summary>
		public Vector2 StageToScreen(Point2D p)
		{
			return new Vector2(p.x * StageScale + UIRootOffsetX, Screen.height - (p.y * StageScale + UIRootOffsetY));
		}

		/// <summary>The centre of node on the Unity screen (pixels, y up).</summary>
		public Vector2 ScreenPointOf(DisplayNode node)
		{
			return StageToScreen(node.LocalToGlobal(new Point2D(node.Width / 2, node.Height / 2)));
		}

		bool mPressed;

		/// <summary>One frame: screen fit, pointer input, then every node's Update.</summary>
		public void FrameUpdate(float deltaTime)
		{
			UpdateMetrics();
			bool pressed;
			Vector3 pos;
			bool releasedAtOnce = false;
			if (Input.touchCount > 0)
			{
				Touch t = Input.GetTouch(0);
				pos = new Vector3(t.position.x, t.position.y, 0);
				pressed = t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled;
				releasedAtOnce = !pressed && !mPressed && t.phase == TouchPhase.Ended;
			}
			else
			{
				pos = Input.mousePosition;
				if (Input.GetMouseButtonDown(0)) pressed = true;
				else if (Input.GetMouseButtonUp(0)) pressed = false;
				else pressed = mPressed;
			}
			Point2D p = ScreenToStage(pos.x, pos.y);
			// kept before the touch events: a handler that throws leaves the press state right
			mPressed = pressed;
			if (releasedAtOnce) InputPointer(true, p.x, p.y, 0);
			InputPointer(pressed, p.x, p.y, deltaTime);
			UpdateStage(deltaTime);
		}

		// ---------------- text screen ----------------

		/// <summary>
		/// The visible tree as text, one node a line, indented two spaces a level: kind (class name), name, the
		/// text in quotes when the component (or a node's own rich text layer) shows text, the image in brackets when it shows one, "(selected)" for a
		/// selected toggle and "(disabled)" for a node shown greyed out. Hidden or fully transparent nodes and their subtrees are left out; the stage
		/// layers and scroll containers are not shown as levels of their own.
		/// </summary>
		public string DumpTree()
		{
			StringBuilder sb = new StringBuilder();
			DumpChildren(sb, this, 0);
			return sb.ToString();
		}

		static void DumpChildren(StringBuilder sb, DisplayNode node, int depth)
		{
			foreach (DisplayNode c in node.GetChildren()) Dump(sb, c, depth);
		}

		static void Dump(StringBuilder sb, DisplayNode node, int depth)
		{
			if (!node.Visible || node.Alpha <= 0 || node.IsDispose) return;
			if (IsPlumbing(node))
			{
				DumpChildren(sb, node, depth);
				return;
			}
			sb.Append(' ', depth * 2).Append(node.GetType().Name);
			string name = NameOf(node);
			if (!string.IsNullOrEmpty(name)) sb.Append(' ').Append(name);
			UICompment u = node as UICompment;
			if (u != null)
			{
				string text = u.DisplayText;
				if (!string.IsNullOrEmpty(text)) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
				string image = u.Layout.Describe();
				if (!string.IsNullOrEmpty(image)) sb.Append(" [").Append(image).Append(']');
				UIToggleButton tb = u as UIToggleButton;
				if (tb != null && tb.IsSelect) sb.Append(" (selected)");
			}
			else
			{
				// a node drawing a rich text layer of its own (CommonUI.UI.ChatRichTextField)
				System.Reflection.PropertyInfo p = node.GetType().GetProperty("RichTextLayer");
				RichTextLayer layer = p == null ? null : p.GetValue(node) as RichTextLayer;
				string text = layer == null ? null : layer.GetText();
				if (!string.IsNullOrEmpty(text)) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
			}
			if (node.Disable) sb.Append(" (disabled)");
			sb.Append('\n');
			DumpChildren(sb, node, depth + 1);
		}

		static bool IsPlumbing(DisplayNode node) { return node is Layer || node.GetType().Name == "ScrollContainer"; }

		static string NameOf(DisplayNode node)
		{
			UICompment u = node as UICompment;
			if (u != null && !string.IsNullOrEmpty(u.EditName)) return u.EditName;
			return node.Name;
		}

		/// <summary>The topmost visible node named name (editor name or node name), or null.</summary>
		public DisplayNode FindNode(string name)
		{
			return Find(this, c => !IsPlumbing(c) && NameOf(c) == name);
		}

		/// <summary>The topmost visible node that matches, or null.</summary>
		public DisplayNode FindNode(Func<DisplayNode, bool> match)
		{
			return Find(this, match);
		}

		public DisplayNode FindNode(string name, int n)
		{
			List<DisplayNode> found = new List<DisplayNode>();
			Collect(this, name, found);
			return n >= 1 && n <= found.Count ? found[n - 1] : null;
		}

		static void Collect(DisplayNode node, string name, List<DisplayNode> found)
		{
			foreach (DisplayNode c in node.GetChildren())
			{
				if (!c.Visible || c.Alpha <= 0 || c.IsDispose) continue;
				if (!IsPlumbing(c) && NameOf(c) == name) found.Add(c);
				Collect(c, name, found);
			}
		}

		static DisplayNode Find(DisplayNode node, Func<DisplayNode, bool> match)
		{
			DisplayNode[] children = node.GetChildren();
			for (int i = children.Length - 1; i >= 0; i--)
			{
				DisplayNode c = children[i];
				if (!c.Visible || c.Alpha <= 0 || c.IsDispose) continue;
				DisplayNode found = Find(c, match);
				if (found != null) return found;
				if (match(c)) return c;
			}
			return null;
		}

		public override void Dispose()
		{
			base.Dispose();
			if (sInstance == this) sInstance = null;
		}
	}

	/// <summary>Starts the UI system on a game object and puts nodes on the stage.</summary>
	public static class MFUISystem
	{
		/// <summary>Per-frame driver of the stage.</summary>
		public class MFUISystemBehaviour : MonoBehaviour
		{
			void Update()
			{
				UIStage.Instance.FrameUpdate(Time.deltaTime);
			}
		}

		public static void Start(GameObject gameObject)
		{
			if (gameObject.GetComponent<MFUISystemBehaviour>() == null) gameObject.AddComponent<MFUISystemBehaviour>();
			UIStage.Instance.UpdateMetrics();
		}

		public static void AddToUILayer(DisplayNode node) { UIStage.Instance.UILayerAddChild(node); }
		public static void AddToAlertLayer(DisplayNode node) { UIStage.Instance.UIAlertLayerAddChild(node); }
	}

	/// <summary>The "loading" indicator: on the alert layer, shown after its delay, taking all touches while shown.</summary>
	public class Loading : UICompment
	{
		static readonly List<Loading> sActive = new List<Loading>();

		float mDelay;

		Loading(float delay, bool mask)
		{
			Name = "Loading";
			EditName = "Loading";
			mDelay = delay;
			Visible = delay <= 0;
			TouchStopHere = true;
			Mask = mask;
			setSize(UIStage.SCREEN_WIDTH, UIStage.SCREEN_HEIGHT);
		}

		/// <summary>Whether the indicator shades the screen behind it.</summary>
		public bool Mask { get; private set; }

		public static Loading StartLoading(float delay = 0f, bool mask = true)
		{
			Loading l = new Loading(delay, mask);
			sActive.Add(l);
			UIStage.Instance.UIAlertLayerAddChild(l);
			return l;
		}

		/// <summary>Stops every loading indicator.</summary>
		public static void StopLoading()
		{
			foreach (Loading l in sActive.ToArray()) l.Stop();
		}

		/// <summary>Stops loading (every one when loading is null).</summary>
		public static void StopLoading(Loading loading)
		{
			if (loading == null) StopLoading();
			else loading.Stop();
		}

		public void Stop()
		{
			sActive.Remove(this);
			RemoveFromParent(true);
		}

		protected override void Update(float deltaTime)
		{
			base.Update(deltaTime);
			if (!Visible)
			{
				mDelay -= deltaTime;
				if (mDelay <= 0) Visible = true;
			}
		}
	}
}
