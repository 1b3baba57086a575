/*
 * Swings an IRotateable unit between two rotations, with pauses between swings. Each update first
 * runs Rotate, which eases the rotation from mStartRotate to mTargetRotate over Duration, and then
 * runs Delay, which advances a separate pause clock. The shared mInDelay flag stops Rotate while a
 * pause runs. Rotate and Delay call each other at leg and pause boundaries, and Reverse swaps the
 * two end rotations so the next leg runs the other way.
 */
using System;
using System.Linq;
using CommonUI.Editor.UI;


namespace CommonUI.Action
{
    public class ShakeAction : ActionBase
    {
        public const String ACTIONTYPE = "ShakeAction";

        private float mTargetRotate = 0;

        private int mTransitions = 0;

        private float mStartRotate = 0;

        private float mDuration = 0;
        private float mCurrentTime = 0;

        private float mDelay = 1;

        private float mDelayCurrentTime = 0;
        
        private bool mInDelay = false;

        /// <summary>
        /// Starts at 1 and is incremented by Rotate at the end of every leg; its parity chooses
        /// between pausing and reversing.
        /// </summary>
        public int mRepeatTimes = 1;

        private int mCurrentCycle = 0;

        public ShakeAction()
        {
        }

        public int TransitionsType
        {
            get { return mTransitions; }

            set { mTransitions = value; }
        }

        public float StartRotate
        {
            get { return mStartRotate; }

            set { mStartRotate = value; }
        }

        public float TargetRotate
        {
            get { return mTargetRotate; }

            set { mTargetRotate = value; }
        }

        public float Duration
        {
            get { return mDuration; }

            set { mDuration = value; }
        }

        public float DelayTime
        {
            get { return mDelay; }

            set { mDelay = value; }

        }

        public int CurrentCycle
        {
            get { return mCurrentCycle; }
            set { mCurrentCycle = value; }
        }

        private void Rotate(IActionCompment unit, Single deltaTime)
        {
            if (mInDelay)
            {
                return;
            }


            IRotateable ur = unit as IRotateable;

            if (ur == null)
            {
                return;
            }

            if (deltaTime == 0) {
                return;
            }

            float preTime = mCurrentTime;

            mCurrentTime = System.Math.Min(mDuration, mCurrentTime + deltaTime);

            float percent = mCurrentTime / mDuration;

            float dr = mTargetRotate - mStartRotate;

            float ratio = 0f;

            ratio = Transitions.GetTransitionValue(mTransitions, percent);

            float rr = mStartRotate + ratio * dr;

            ur.SetRotate(rr);

            if (preTime < mDuration && mCurrentTime >= mDuration)
            {
                // Ends only when CurrentCycle has been set above zero from outside, since nothing
                // here changes mCurrentCycle, and mRepeatTimes - 1 still exceeds it.
                if (mCurrentCycle > 0 && mRepeatTimes - 1 > mCurrentCycle)
                {
                    ur.SetRotate(mStartRotate);
                    mIsEnd = true;
                    return;
                }

                mRepeatTimes++;

                // Trace from the starting value 1: the first leg ends with 2, which snaps back to
                // the start rotation and begins a pause; the next leg ends with 3 and just swaps
                // the end points.
                if (mRepeatTimes % 2 == 0)
                {
                    //回到起点

                    ur.SetRotate(mStartRotate);
                

                    mDelayCurrentTime = 0;

                    Delay(unit, deltaTime);
                }
                else
                {
                    //反向移动
                    Reverse();
                }
            }
        }

        public void Delay(IActionCompment unit, Single deltaTime)
        {
            // A zero step, or a pause clock already at DelayTime, clears mInDelay so Rotate can
            // run. A pause clock below DelayTime, including its initial 0, sets the flag. onUpdate
            // calls this on every frame.
            if (deltaTime == 0 || mDelayCurrentTime == mDelay)
            {
                mInDelay = false;
                return;
            }

            mInDelay = true;

            float preTime = mDelayCurrentTime;

            mDelayCurrentTime = System.Math.Min(mDelay, mDelayCurrentTime + deltaTime);

            // On the update that completes the pause, the leg clock restarts, the end rotations
            // swap, and one Rotate step runs in the same frame.
            if (preTime < mDelay && mDelayCurrentTime >= mDelay)
            {
                mInDelay = false;

                mCurrentTime = 0;

                Reverse();

                Rotate(unit, deltaTime);
            }
        }

        public override void onUpdate(IActionCompment unit, Single deltaTime)
        {
            Rotate(unit, deltaTime);

            Delay(unit, deltaTime);
        }

        private void Reverse()
        {
            mCurrentTime = 0;

            float temp = mTargetRotate;

            mTargetRotate = mStartRotate;

            mStartRotate = temp;
        }

        public override void onStart(IActionCompment unit)
        {
            IRotateable ur = unit as IRotateable;

            if (ur == null)
            {
                return;
            }

            ur.SetRotate(mStartRotate);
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
