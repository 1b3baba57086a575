// Stand-in for the maker's CommonUI library (CommonUI.Action): nodes that run actions over frames (ActionNode),
// the action base the game's own actions derive from (ActionBase: onStart once, onUpdate each frame until IsEnd,
// then ActionFinishCallBack), the stock Move/Scale/Fade/Delay actions and the easing curves (Transitions).
// Written from the game's callers and the Lua_CommonUI_Action_* bindings.
using System;
using System.Collections.Generic;
using CommonUI.Node;

namespace CommonUI.Action
{
	/// <summary>What an action works on.</summary>
	public interface IActionCompment
	{
		float X { get; set; }
		float Y { get; set; }
		float ScaleX { get; set; }
		float ScaleY { get; set; }
		float Alpha { get; set; }
		object getData();
	}

	public interface IAction
	{
		void onStart(IActionCompment unit);
		void onUpdate(IActionCompment unit, float deltaTime);
		bool IsEnd();
		string GetActionType();
	}

	public delegate void ActionFinishCallBackHandler(IActionCompment sender);

	public abstract class ActionBase : IAction
	{
		public const string ACTIONTYPE = "ActionBase";

		/// <summary>Set by an action when it has reached its end.</summary>
		protected bool mIsEnd;

		/// <summary>Set by an action whose end is signalled from outside its updates.</summary>
		protected bool IsSureEnd;

		/// <summary>Called with the unit once the action has ended.</summary>
		public ActionFinishCallBackHandler ActionFinishCallBack;

		internal bool Started;

		public abstract void onStart(IActionCompment unit);
		public abstract void onUpdate(IActionCompment unit, float deltaTime);

		public virtual bool IsEnd() { return mIsEnd; }

		public virtual string GetActionType() { return ACTIONTYPE; }
	}

	/// <summary>An action that runs once from its start value to a target over Duration with an easing curve.</summary>
	public abstract class TweenAction : ActionBase
	{
		float mTime;

		public float Duration { get; set; }
		public int TransitionsType { get; set; }

		protected abstract void Begin(IActionCompment unit);
		protected abstract void Apply(IActionCompment unit, float ratio);

		public override void onStart(IActionCompment unit)
		{
			mTime = 0;
			Begin(unit);
		}

		public override void onUpdate(IActionCompment unit, float deltaTime)
		{
			if (mIsEnd) return;
			mTime = Duration <= 0 ? 0 : Math.Min(Duration, mTime + deltaTime);
			float percent = Duration <= 0 ? 1 : mTime / Duration;
			Apply(unit, Transitions.GetTransitionValue(TransitionsType, percent));
			if (percent >= 1)
			{
				Apply(unit, 1);
				mIsEnd = true;
			}
		}
	}

	public class MoveAction : TweenAction
	{
		public new const string ACTIONTYPE = "MoveAction";
		float mStartX, mStartY;

		public float TargetX { get; set; }
		public float TargetY { get; set; }

		protected override void Begin(IActionCompment unit)
		{
			mStartX = unit.X;
			mStartY = unit.Y;
		}

		protected override void Apply(IActionCompment unit, float ratio)
		{
			unit.X = mStartX + (TargetX - mStartX) * ratio;
			unit.Y = mStartY + (TargetY - mStartY) * ratio;
		}

		public override string GetActionType() { return ACTIONTYPE; }
	}

	public class ScaleAction : TweenAction
	{
		public new const string ACTIONTYPE = "ScaleAction";
		float mStartX, mStartY;

		public float ScaleX { get; set; }
		public float ScaleY { get; set; }

		protected override void Begin(IActionCompment unit)
		{
			mStartX = unit.ScaleX;
			mStartY = unit.ScaleY;
		}

		protected override void Apply(IActionCompment unit, float ratio)
		{
			unit.ScaleX = mStartX + (ScaleX - mStartX) * ratio;
			unit.ScaleY = mStartY + (ScaleY - mStartY) * ratio;
		}

		public override string GetActionType() { return ACTIONTYPE; }
	}

	public class FadeAction : TweenAction
	{
		public new const string ACTIONTYPE = "FadeAction";
		float mStart;

		public float TargetAlpha { get; set; }

		protected override void Begin(IActionCompment unit) { mStart = unit.Alpha; }

		protected override void Apply(IActionCompment unit, float ratio)
		{
			unit.Alpha = mStart + (TargetAlpha - mStart) * ratio;
		}

		public override string GetActionType() { return ACTIONTYPE; }
	}

	/// <summary>Does nothing for Duration seconds, then ends.</summary>
	public class DelayAction : TweenAction
	{
		public new const string ACTIONTYPE = "DelayAction";

		protected override void Begin(IActionCompment unit) { }
		protected override void Apply(IActionCompment unit, float ratio) { }

		public override string GetActionType() { return ACTIONTYPE; }
	}

	/// <summary>A display node that runs actions, each frame while it is on the stage.</summary>
	public class ActionNode : DisplayNode, IActionCompment
	{
		List<IAction> mActions = new List<IAction>();

		public ActionNode() : base() { }

		public ActionNode(string name) : base(name) { }

		public object UserData { get; set; }

		public object getData() { return UserData; }

		public void AddAction(IAction action)
		{
			if (action == null || mActions.Contains(action)) return;
			ActionBase b = action as ActionBase;
			if (b != null) b.Started = false;
			mActions.Add(action);
		}

		public bool HasAction(IAction action) { return action != null && mActions.Contains(action); }

		/// <summary>Stops the action; with finish set its ActionFinishCallBack runs as if it had ended.</summary>
		public void RemoveAction(IAction action, bool finish)
		{
			if (action == null || !mActions.Remove(action)) return;
			if (finish) Finish(action);
		}

		public void RemoveAllActions()
		{
			mActions.Clear();
		}

		void Finish(IAction action)
		{
			ActionBase b = action as ActionBase;
			if (b != null && b.ActionFinishCallBack != null) b.ActionFinishCallBack(this);
		}

		protected override void Update(float deltaTime)
		{
			base.Update(deltaTime);
			if (mActions.Count == 0) return;
			foreach (IAction action in mActions.ToArray())
			{
				if (!mActions.Contains(action)) continue;
				ActionBase b = action as ActionBase;
				if (b != null && !b.Started)
				{
					b.Started = true;
					action.onStart(this);
				}
				action.onUpdate(this, deltaTime);
				if (action.IsEnd() && mActions.Remove(action))
					Finish(action);
			}
		}

		protected override void CopyFrom(DisplayNode source)
		{
			base.CopyFrom(source);
			mActions = new List<IAction>();
		}

		public override void Dispose()
		{
			mActions.Clear();
			base.Dispose();
		}
	}

	/// <summary>Easing curves: GetTransitionValue(type, t) maps progress t in [0, 1] through the curve named by type.</summary>
	public class Transitions
	{
		public const int LINEAR = 0;
		public const int EASE_IN = 1;
		public const int EASE_OUT = 2;
		public const int EASE_IN_OUT = 3;
		public const int EASE_OUT_IN = 4;
		public const int EASE_IN_BACK = 5;
		public const int EASE_OUT_BACK = 6;
		public const int EASE_IN_OUT_BACK = 7;
		public const int EASE_OUT_IN_BACK = 8;
		public const int EASE_IN_ELASTIC = 9;
		public const int EASE_OUT_ELASTIC = 10;
		public const int EASE_IN_OUT_ELASTIC = 11;
		public const int EASE_OUT_IN_ELASTIC = 12;
		public const int EASE_IN_BOUNCE = 13;
		public const int EASE_OUT_BOUNCE = 14;
		public const int EASE_IN_OUT_BOUNCE = 15;
		public const int EASE_OUT_IN_BOUNCE = 16;

		public static float GetTransitionValue(int type, float t)
		{
			if (t <= 0) return 0;
			if (t >= 1) return 1;
			switch (type)
			{
				case EASE_IN: return In(t);
				case EASE_OUT: return Out(In, t);
				case EASE_IN_OUT: return InOut(In, t);
				case EASE_OUT_IN: return OutIn(In, t);
				case EASE_IN_BACK: return Back(t);
				case EASE_OUT_BACK: return Out(Back, t);
				case EASE_IN_OUT_BACK: return InOut(Back, t);
				case EASE_OUT_IN_BACK: return OutIn(Back, t);
				case EASE_IN_ELASTIC: return Elastic(t);
				case EASE_OUT_ELASTIC: return Out(Elastic, t);
				case EASE_IN_OUT_ELASTIC: return InOut(Elastic, t);
				case EASE_OUT_IN_ELASTIC: return OutIn(Elastic, t);
				case EASE_IN_BOUNCE: return Bounce(t);
				case EASE_OUT_BOUNCE: return Out(Bounce, t);
				case EASE_IN_OUT_BOUNCE: return InOut(Bounce, t);
				case EASE_OUT_IN_BOUNCE: return OutIn(Bounce, t);
				default: return t;
			}
		}

		// Each "in" curve f goes 0..1; out is its mirror, in-out and out-in join the halves.
		static float Out(Func<float, float> f, float t) { return 1 - f(1 - t); }
		static float InOut(Func<float, float> f, float t) { return t < 0.5f ? f(t * 2) / 2 : 0.5f + Out(f, t * 2 - 1) / 2; }
		static float OutIn(Func<float, float> f, float t) { return t < 0.5f ? Out(f, t * 2) / 2 : 0.5f + f(t * 2 - 1) / 2; }

		static float In(float t) { return t * t * t; }

		static float Back(float t)
		{
			const float s = 1.70158f;
			return t * t * ((s + 1) * t - s);
		}

		static float Elastic(float t)
		{
			const float p = 0.3f;
			float s = p / 4;
			float u = t - 1;
			return (float)(-Math.Pow(2, 10 * u) * Math.Sin((u - s) * (2 * Math.PI) / p));
		}

		static float Bounce(float t) { return 1 - BounceOut(1 - t); }

		static float BounceOut(float t)
		{
			const float s = 7.5625f, p = 2.75f;
			if (t < 1 / p) return s * t * t;
			if (t < 2 / p) { t -= 1.5f / p; return s * t * t + 0.75f; }
			if (t < 2.5f / p) { t -= 2.25f / p; return s * t * t + 0.9375f; }
			t -= 2.625f / p;
			return s * t * t + 0.984375f;
		}
	}
}
