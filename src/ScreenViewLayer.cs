/*
 * Keeps a stack of screen views and switches between them frame by frame. The navigation methods
 * only edit stackView and set nextView; Update performs the actual switch. For views that need
 * loading, Update fades in a black mask, exits the old view, runs the loader and fades the mask
 * out; other views are swapped at once. A view that has left the stack is ended and destroyed,
 * while one still on the stack is only paused.
 */
using UnityEngine;
using System.Collections.Generic;
using CommonUI.UI;
using CommonUI.Action;
using CommonUI.Node;
using MFUI;

public class ScreenViewLayer : ScreenView
{
	private UICanvas maskLayer;
	private float fadeStartTime;
	private ScreenView nextView;
	private List<ScreenView> stackView = new List<ScreenView>();
	public float fadeSpeed = 0.5f;

	/// <summary>
	/// Static, so every layer shares one registry. The first proxy registered under a name wins.
	/// </summary>
	private static Dictionary<string, IScreenViewProxy> mapRegProxy = new Dictionary<string, IScreenViewProxy>();

	public string currentState
	{
		get
		{
			return currentView.name;
		}
	}

	public ScreenView currentView
	{
		get;
		protected set;
	}

	public static bool RegViews(IScreenViewProxy proxy)
	{
		if (!mapRegProxy.ContainsKey(proxy.name))
		{
			mapRegProxy[proxy.name] = proxy;
			return true;
		}
		return false;
	}

	public static void UnRegView(string name)
	{
		if (mapRegProxy != null)
		{
			mapRegProxy.Remove(name);
		}
	}

	public static IScreenViewProxy GetView(string name)
	{
		if (mapRegProxy.ContainsKey(name))
		{
			return mapRegProxy[name];
		}
		return null;
	}

	private void Update()
	{
		// With no switch pending, any leftover mask fades toward transparent and is removed once
		// nearly invisible.
		if (nextView == null)
		{
			if (maskLayer != null)
			{
				((ActionNode)maskLayer).Alpha = Mathf.Lerp(((ActionNode)maskLayer).Alpha, 0f, fadeSpeed * (Time.unscaledTime - fadeStartTime));
				if (((ActionNode)maskLayer).Alpha <= 0.01f)
				{
					((DisplayNode)maskLayer).RemoveFromParent(true);
					maskLayer = null;
				}
			}
			return;
		}

		// A loader is running; the layer waits for its callback to clear nextView.
		if (nextView.state == State.STATE_LOAD)
		{
			return;
		}

		// A loading switch spans several frames. First the mask is created, then it fades in until
		// nearly opaque and currentView is swapped, and once currentView equals nextView the
		// loader starts.
		if (nextView.needLoad())
		{
			if (currentView != nextView)
			{
				if (maskLayer == null)
				{
					maskLayer = new UICanvas();
					((ActionNode)maskLayer).X = -UIStage.Instance.StageOffsetX;
					((ActionNode)maskLayer).Y = -UIStage.Instance.StageOffsetY - 1f;
					maskLayer.setSize(UIStage.SCREEN_WIDTH + UIStage.Instance.StageOffsetX * 2f, UIStage.SCREEN_HEIGHT + UIStage.Instance.StageOffsetY * 2f + 2f);
					maskLayer.Layout.SetImage(LoaderUtils.LoadImage("/common/", "ui_black"), CommonUI.Layout.UILayoutStyle.Style.IMAGE_STYLE_BACK_4, 0, (CommonUI.Gemo.Rectangle2D)null);
					((ActionNode)maskLayer).Alpha = 0f;
					// Both fades use t = fadeSpeed times the seconds since this moment, and
					// Mathf.Lerp clamps t to 1. With fadeSpeed 0.5, after 1.2 s each frame covers
					// 60% of the remaining distance, and from 2 s on the alpha snaps to the
					// target.
					fadeStartTime = Time.unscaledTime;
					MFUISystem.AddToAlertLayer(maskLayer);
				}
				else
				{
					((ActionNode)maskLayer).Alpha = Mathf.Lerp(((ActionNode)maskLayer).Alpha, 1f, fadeSpeed * (Time.unscaledTime - fadeStartTime));
					if (((ActionNode)maskLayer).Alpha >= 0.98f)
					{
						// A view still in stackView is only exited, so it can be returned to. A
						// view that was popped or replaced is also ended and destroyed.
						if (currentView != null)
						{
							currentView.Exit();
							if (!stackView.Contains(currentView))
							{
								currentView.End();
								Destroy(currentView.gameObject);
							}
						}
						currentView = nextView;
						((DisplayNode)maskLayer).Enable = false;
					}
				}
			}
			else if (nextView.state != State.STATE_LOAD)
			{
				nextView.state = State.STATE_LOAD;
				// When progress reaches 1, the new view is entered and nextView is cleared, which
				// lets the mask fade out on the following frames.
				nextView.doLoading((float progress) => {
					if (progress >= 1f)
					{
						currentView.Enter();
						nextView = null;
					}
				});
			}
		}
		else
		{
			if (currentView != null)
			{
				currentView.Exit();
				if (!stackView.Contains(currentView))
				{
					currentView.End();
					Destroy(currentView.gameObject);
				}
			}
			currentView = nextView;
			nextView = null;
			currentView.Enter();
		}
	}

	public override void OnAppPause(bool pause)
	{
		// Pause notices go to every stacked view, top first.
		for (int i = stackView.Count - 1; i >= 0; i--)
		{
			stackView[i].OnAppPause(pause);
		}
		base.OnAppPause(pause);
	}

	public void NavBack()
	{
		Pop();
	}

	private bool CheckOpen(string viewName)
	{
		// Navigation is allowed when there is no role data or no module config. A closed module
		// (isOpen 0) or too low a role level blocks it with a toast.
		if (GameDataManager.Instance.roleData == null)
		{
			return true;
		}
		ModuleConfig config = GameDataManager.Instance.roleData.GetModuleConfigByStateName(viewName);
		if (config != null)
		{
			if (config.isOpen == 0)
			{
				Tip.Toast(LangManager.GetMsg(LangMsgType.NetTips, "nettips_module_not_open"));
				return false;
			}
			if (config.needLevel > GameDataManager.Instance.roleData.roleView.level)
			{
				Tip.Toast(string.Format(LangManager.GetMsg(LangMsgType.NetTips, "nettips_module_level_down"), config.needLevel));
				return false;
			}
		}
		return true;
	}

	public void NavTo(string viewname)
	{
		if (!MFSDKWrapper.Instance.IsAppstore() && !CheckOpen(viewname))
		{
			return;
		}
		UETutoialSystem.GetInstance().EndTutoial();
		if (viewname.Equals("StateMainMenu"))
		{
			resetStaticParams();
		}
		NavToWithArgs(viewname, new object[0]);
	}

	public void NavToWithArgs(string viewname, params object[] p)
	{
		// A view already on the stack is popped back to rather than pushed again. For [A, B, C],
		// NavTo("B") drops C, while NavTo("C") makes PopTo return unchanged.
		for (int i = stackView.Count - 1; i >= 0; i--)
		{
			if (stackView[i].name == viewname)
			{
				PopTo(i, p);
				return;
			}
		}
		Push(viewname, p);
	}

	public void Push(string viewname, params object[] p)
	{
		// Requests for the current or pending view, and for unregistered names, are ignored.
		if (currentView != null && currentView.name == viewname)
		{
			return;
		}
		if (nextView != null && nextView.name == viewname)
		{
			return;
		}
		IScreenViewProxy proxy = null;
		if (!mapRegProxy.TryGetValue(viewname, out proxy))
		{
			return;
		}
		ScreenView view = proxy.CreateView(this);
		view.args = p;
		PushView(view);
	}

	public void Replace(string viewname, params object[] p)
	{
		if (!CheckOpen(viewname))
		{
			return;
		}
		if (currentView != null && currentView.name == viewname)
		{
			return;
		}
		if (nextView != null && nextView.name == viewname)
		{
			return;
		}
		IScreenViewProxy proxy = null;
		if (!mapRegProxy.TryGetValue(viewname, out proxy))
		{
			return;
		}
		// For [A, B, C] the stack ends up holding only the new view, because the root is
		// overwritten after the pop.
		PopToRoot();
		ScreenView view = proxy.CreateView(this);
		view.args = p;
		ReplaceTopView(view);
	}

	public void ReplaceTop(string viewname, params object[] p)
	{
		if (!CheckOpen(viewname))
		{
			return;
		}
		if (currentView != null && currentView.name == viewname)
		{
			return;
		}
		if (nextView != null && nextView.name == viewname)
		{
			return;
		}
		IScreenViewProxy proxy = null;
		if (!mapRegProxy.TryGetValue(viewname, out proxy))
		{
			return;
		}
		ScreenView view = proxy.CreateView(this);
		view.args = p;
		ReplaceTopView(view);
	}

	public void PopSafe(ScreenView view)
	{
		// Pops only when the given view is the one shown and not also pending.
		if (stackView.Count < 1)
		{
			return;
		}
		if (nextView != null && nextView == view)
		{
			return;
		}
		if (currentView != view)
		{
			return;
		}
		Pop();
	}

	public void Pop()
	{
		// With a single view the depth is -1, which PopTo ignores, so the root is never popped.
		PopTo(stackView.Count - 2, new object[0]);
	}

	public void PopToRoot()
	{
		PopTo(0, new object[0]);
	}

	public void PopTo(int depth, params object[] p)
	{
		// At least one view must lie above depth. For Count 3, depths 0 and 1 act and depth 2
		// returns.
		if (stackView.Count <= depth + 1 || depth < 0)
		{
			return;
		}
		nextView = stackView[depth];
		if (p != null)
		{
			nextView.args = p;
		}
		for (int i = stackView.Count - 1; i > depth; i--)
		{
			// The running view is skipped here. Update ends and destroys it later, because it is
			// no longer in stackView.
			if (!stackView[i].isRunning)
			{
				stackView[i].OnDispose();
				Destroy(stackView[i].gameObject);
			}
		}
		stackView.RemoveRange(depth + 1, stackView.Count - depth - 1);
		if (stackView.Count == 1 && stackView[0].name == "StateMainMenu")
		{
			resetStaticParams();
		}
	}

	private void PushView(ScreenView view)
	{
		stackView.Add(view);
		nextView = view;
	}

	private void ReplaceTopView(ScreenView view)
	{
		// Requires a non-empty stack. A running top view is left for Update to end.
		int top = stackView.Count - 1;
		if (!stackView[top].isRunning)
		{
			stackView[top].OnDispose();
			Destroy(stackView[top].gameObject);
		}
		stackView[top] = view;
		nextView = view;
	}

	private void resetStaticParams()
	{
		// Dereferences roleData, so role data must already be loaded.
		GameDataManager.Instance.roleData.isAtlas = false;
		HeroSoulAcquire.uiFromHeroSoulAcquire = false;
		HeroSoulAcquire.uiFromPillage = false;
		HeroInfoUI.uiFromMedAcquire = false;
		HeroInfoUI.uiFromTupoDanAcquire = false;
		HeroSoulAcquire.uiFromRelationEquip = false;
		HeroSoulAcquire.uiFromRelationActive = false;
		HeroSoulAcquire.uiFromRelationListActive = false;
		HeroSoulAcquire.uiFromOrangeCompound = false;
		HeroSoulAcquire.uiFromGenghuanRelationEquip = false;
		HeroSoulAcquire.uiFromGenghuanOrangeCompound = false;
		HeroSoulAcquire.herodata = null;
		HeroSoulAcquire.equip = null;
		HeroSoulAcquire.equipOrange = null;
		GameDataManager.Instance.roleData.extendData["intoAttendant"] = false;
		GameDataManager.Instance.roleData.extendData["NavToArgs"] = null;
		HeroInfoUI.mCurrTab = 1;
	}
}
