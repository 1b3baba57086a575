/*
 * Turns an IRotateable unit from the rotation it had at onStart toward Rotate over Duration,
 * starting again from that start rotation each cycle. The clock wraps modulo Duration instead of
 * stopping, and each wrap counts one cycle. When RepeatTimes is positive and the count reaches it,
 * the unit is set exactly to the target and the action ends; with zero or a negative RepeatTimes
 * the action does not end on its own.
 */
using System;
using CommonUI.Editor.UI;


namespace CommonUI.Action
{
    public class RotateAction : ActionBase
    {
        public const String ACTIONTYPE = "RotateAction";

        private float mTargetRotate = 0;

        private int mTransitions = 0;

        private float mStartRotate = 0;

        private float mDuration = 0;
        private float mCurrentTime = 0;

        private int mCurrentCycle = 0;

        private bool mReverse = false;

        public int mRepeatTimes = 1;

        public RotateAction()
        {


        }

        public int TransitionsType
        {
            get { return mTransitions; }

            set { mTransitions = value; }
        }

        //目标值
        public float Rotate
        {
            get { return mTargetRotate; }
            set { mTargetRotate = value; }
        }

        public float Duration
        {
            get { return mDuration; }

            set { mDuration = value; }
        }

        //重复方式
        public int RepeatTimes
        {
            get { return mRepeatTimes; }

            set { mRepeatTimes = value; }
        }

        public override void onUpdate(IActionCompment unit, Single deltaTime)
        {

            IRotateable ur = unit as IRotateable;

            if (ur == null)
            {
                return;
            }

            if (deltaTime == 0)
            {
                return;
            }

            float preTime = mCurrentTime;

            // Example: Duration 1, clock 0.9 and deltaTime 0.3 give 0.2, which is below the old
            // value and so counts as a wrap; a step longer than Duration still counts as only one
            // cycle.
            mCurrentTime = (mCurrentTime + deltaTime) % mDuration;

            if (preTime > mCurrentTime)
            {
                mCurrentCycle++;

                if (RepeatTimes > 0 && mCurrentCycle >= RepeatTimes)
                {
                    // Snaps to the exact target because the wrapped clock would otherwise leave
                    // the unit near the start of a new cycle.
                    ur.SetRotate(mTargetRotate);
                    mIsEnd = true;
                    return;
                }
            }

            float percent = mCurrentTime / mDuration;

            bool reverse = mReverse;

            float dr = mTargetRotate - mStartRotate;

            float ratio = 0f;

            if (reverse)
            {
                ratio = Transitions.GetTransitionValue(mTransitions, 1 - percent);
            }
            else
            {
                ratio = Transitions.GetTransitionValue(mTransitions, percent);
            }

            float rr = mStartRotate + ratio * dr;

            ur.SetRotate(rr);
        }

        public override void onStart(IActionCompment unit)
        {
            IRotateable ur = unit as IRotateable;

            if (ur == null)
            {
                return;
            }

            mStartRotate = ur.GetRotate();
        }

        public override Boolean IsEnd()
        {
            return mIsEnd;
        }

        public override String GetActionType()
        {
            return ACTIONTYPE;
        }
    }
}
