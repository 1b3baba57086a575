// Stand-in for the maker's CommonUI library (CommonUI.Node.DisplayStage): the root of the node tree. It turns
// pointer input (in stage coordinates) into touch events on the node under it and runs the per-frame update of
// the tree. One pointer (the first finger or mouse button 0) is followed.
using System;
using CommonUI.Events;
using CommonUI.Gemo;

namespace CommonUI.Node
{
	public class DisplayStage : DisplayNode
	{
		public enum TouchType
		{
			eTouchNull = 0,
			eTouchBegin,
			eTouchEnd,
			eTouchMove,
			eTouchClick,
			eTouchLong,
			eTouchOut,
		}

		/// <summary>Default seconds a touch is held without moving before it counts as a long touch (DisplayNode.LongTouchTime).</summary>
		public const float LONG_TOUCH_TIME = 1.0f;

		/// <summary>Distance (stage units) a touch may move and still be a click.</summary>
		public const float CLICK_MOVE_LIMIT = 10f;

		DisplayNode mTouchTarget;
		bool mTouching;
		bool mMoved;
		bool mLongSent;
		bool mOutSent;
		float mDownX, mDownY, mLastX, mLastY, mHeldTime;

		public DisplayStage() : base("stage") { }

		/// <summary>The node that takes the touch in progress (null when none).</summary>
		public DisplayNode TouchTarget { get { return mTouchTarget; } }

		/// <summary>Sends the rest of the touch in progress (moves and its end) to node.</summary>
		public void SetTouchBeginTarget(DisplayNode node)
		{
			mTouchTarget = node;
		}

		/// <summary>The node a touch at the stage point would go to.</summary>
		public DisplayNode FindTouchTarget(float x, float y)
		{
			return DoHitTest(new Point2D(x, y));
		}

		/// <summary>
		/// Feeds one frame of pointer state: pressed or not, at (x, y) in stage coordinates. A press starts a touch
		/// on the node under it (TouchBegin); moves go to that node (TouchMove), and TouchOut is sent once when the
		/// pointer leaves it; holding still for LONG_TOUCH_TIME sends LongTouch once. A release sends TouchEnd, then
		/// TouchClick when the pointer is still over the node, has not moved past CLICK_MOVE_LIMIT and no long touch
		/// was sent. When a touch on a node inside a drag container (a scroll pan) moves past the limit, the rest of
		/// the touch goes to the container.
		/// </summary>
		public void InputPointer(bool pressed, float x, float y, float deltaTime)
		{
			if (pressed && !mTouching)
			{
				mTouching = true;
				mMoved = false;
				mLongSent = false;
				mOutSent = false;
				mHeldTime = 0;
				mDownX = mLastX = x;
				mDownY = mLastY = y;
				mTouchTarget = FindTouchTarget(x, y);
				if (mTouchTarget != null) mTouchTarget.TouchBegin(new MFTouch(0, x, y, TouchType.eTouchBegin));
				return;
			}
			if (pressed)
			{
				mHeldTime += deltaTime;
				if (x != mLastX || y != mLastY)
				{
					mLastX = x;
					mLastY = y;
					if (!mMoved && (Math.Abs(x - mDownX) > CLICK_MOVE_LIMIT || Math.Abs(y - mDownY) > CLICK_MOVE_LIMIT))
					{
						mMoved = true;
						HandOverToDragContainer(x, y);
					}
					if (Alive(mTouchTarget))
					{
						mTouchTarget.TouchMove(new MFTouch(0, x, y, TouchType.eTouchMove));
						if (!mOutSent && Alive(mTouchTarget) && !mTouchTarget.CapturesDrag && FindTouchTarget(x, y) != mTouchTarget)
						{
							mOutSent = true;
							mTouchTarget.TouchOut(new MFTouch(0, x, y, TouchType.eTouchOut));
						}
					}
				}
				if (!mLongSent && !mMoved && Alive(mTouchTarget) && mHeldTime >= mTouchTarget.LongTouchTime)
				{
					mLongSent = true;
					mTouchTarget.LongTouch(new MFTouch(0, x, y, TouchType.eTouchLong));
				}
				return;
			}
			if (!mTouching) return;
			mTouching = false;
			DisplayNode target = mTouchTarget;
			mTouchTarget = null;
			if (!Alive(target)) return;
			target.TouchEnd(new MFTouch(0, x, y, TouchType.eTouchEnd));
			if (!mMoved && !mLongSent && !mOutSent && Alive(target) && FindTouchTarget(x, y) == target)
				target.TouchClick(new MFTouch(0, x, y, TouchType.eTouchClick));
		}

		static bool Alive(DisplayNode node) { return node != null && !node.IsDispose; }

		void HandOverToDragContainer(float x, float y)
		{
			if (!Alive(mTouchTarget) || mTouchTarget.CapturesDrag) return;
			DisplayNode container = mTouchTarget.Parent;
			while (container != null && !container.CapturesDrag) container = container.Parent;
			if (container == null) return;
			if (!mOutSent)
			{
				mOutSent = true;
				mTouchTarget.TouchOut(new MFTouch(0, x, y, TouchType.eTouchOut));
			}
			mTouchTarget = container;
			container.TouchBegin(new MFTouch(0, mDownX, mDownY, TouchType.eTouchBegin));
		}

		/// <summary>Runs one frame of the tree: every node's Update, parents before children.</summary>
		public void UpdateStage(float deltaTime)
		{
			UpdateTree(deltaTime);
		}
	}
}
