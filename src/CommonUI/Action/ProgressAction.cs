/*
 * Animates a UEGauge's fill from StartPercent to TargetPercent over Duration, easing each step
 * through Transitions by TransitionsType, and can also write the value as a percent label. Each
 * onUpdate adds the frame time to a clock clamped at Duration, turns the elapsed fraction into an
 * eased ratio and sets the gauge. The action ends on the update that brings the clock to Duration.
 */
using System;
using System.Linq;
using CommonUI.Editor.UI;


namespace CommonUI.Action
{
    public class ProgressAction : ActionBase
    {
        public const string ACTIONTYPE = "ProgressAction";

        private int mTransitions = 0;

        private float mTotalTime = 0;
        private float mCurrentTime = 0;

        private int mCurrentCycle = 0;

        private bool mReverse = false;

        private float mTargetPercent = 0;

        private float mStartPercent = 0;

        bool mShowText = true;

        public ProgressAction()
        {
        }

        public float TargetPercent
        {
            set { mTargetPercent = value; }
            get { return mTargetPercent; }
        }

        public float StartPercent
        {
            set { mStartPercent = value; }
            get { return mStartPercent; }
        }

        public int TransitionsType
        {
            set { mTransitions = value; }

            get { return mTransitions; }
        }

        public float Duration
        {
            set { mTotalTime = value; }
            get { return mTotalTime; }
        }

        public bool ShowText
        {
            set { mShowText = value; }
            get { return mShowText; }
        }


        public override void onUpdate(IActionCompment unit, float deltaTime)
        {
            // With a zero Duration the clock already equals Duration, so every update returns here
            // before anything is written.
            if (deltaTime == 0 || mCurrentTime == mTotalTime)
            {
                return;
            }

            float preTime = mCurrentTime;

            mCurrentTime = System.Math.Min(mTotalTime, mCurrentTime + deltaTime);

            if (mCurrentCycle < 0 && preTime <= 0 && mCurrentTime > 0)
            {
                mCurrentCycle++;
            }

            float percent = mCurrentTime / mTotalTime;

            bool reverse = mReverse && mCurrentCycle % 2 == 1;

            float dd = mTargetPercent - mStartPercent;

            float ratio = 0f;

            if (reverse)
            {
                ratio = Transitions.GetTransitionValue(mTransitions, 1 - percent);
            }
            else
            {
                ratio = Transitions.GetTransitionValue(mTransitions, percent);
            }

            // Interpolates between the two percents; for example, start 0.2, target 0.8 and ratio
            // 0.5 give 0.5.
            float rd = mStartPercent + ratio * dd;

            // Values above 1 are cut to 1; nothing bounds the value from below.
            if(rd>1)
            {
                rd = 1;
            }

            ((UEGauge)unit).Percent = rd;

            // The label truncates rather than rounds, so 0.456 shows as 45%.
            if (mShowText)
            {
                ((UEGauge)unit).Text = ((int)(rd * 100)).ToString() + "%";
            }
            
            if (preTime < mTotalTime && mCurrentTime >= mTotalTime)
            {
                mIsEnd = true;
            }
        }

        public override void onStart(IActionCompment unit)
        {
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
