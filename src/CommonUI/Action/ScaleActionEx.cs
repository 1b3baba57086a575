/*
 * Scales a unit from the scale it had at onStart to ScaleX and ScaleY over Duration, easing both
 * axes with the same Transitions ratio. Units that implement IRotateable are read and written
 * through GetScaleX, SetScaleX and their Y forms, and other units through the ScaleX and ScaleY
 * properties. onStart and onUpdate make the same choice, so the start value and the updates use
 * the same scale. The clock is clamped at Duration, and the action ends on the update that reaches
 * it.
 */
using System;
using System.Linq;
using CommonUI.Editor.UI;


namespace CommonUI.Action
{
    public class ScaleActionEx : ActionBase
    {
        public const String ACTIONTYPE = "ScaleActionEx";

        private float mTargetX = 0;
        private float mTargetY = 0;

        private int mTransitions = 0;

        private float mStartX = 0;
        private float mStartY = 0;

        private float mTotalTime = 0;
        private float mCurrentTime = 0;

        private int mCurrentCycle = 0;

        private bool mReverse = false;

        public ScaleActionEx()
        {


        }

        public int TransitionsType
        {
            get { return mTransitions; }

            set { mTransitions = value; }
        }

        public float ScaleX
        {
            get { return mTargetX; }
            set { mTargetX = value; }
        }

        public float ScaleY
        {
            get { return mTargetY; }
            set { mTargetY = value; }
        }

        public float Duration
        {
            get { return mTotalTime; }

            set { mTotalTime = value; }
        }

        public override void onUpdate(IActionCompment unit, float deltaTime)
        {
            // Once the clock equals Duration the action stops changing the unit; a zero Duration
            // makes this true from the first update.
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

            float dex = mTargetX - mStartX;
            float dey = mTargetY - mStartY;

            float ratio = 0f;

            if (reverse)
            {
                ratio = Transitions.GetTransitionValue(mTransitions, 1 - percent);
            }
            else
            {
                ratio = Transitions.GetTransitionValue(mTransitions, percent);
            }

            // Both axes move by the same ratio; with start 1 and target 2 on X, a ratio of 0.25
            // gives 1.25.
            float rex = mStartX + ratio * dex;
            float rey = mStartY + ratio * dey;

            if (unit is IRotateable)
            {
                IRotateable ur = (IRotateable)unit;
                ur.SetScaleX(rex);
                ur.SetScaleY(rey);
            }
            else
            {
                unit.ScaleX = rex;
                unit.ScaleY = rey;
            }
            if (preTime < mTotalTime && mCurrentTime >= mTotalTime)
            {
                // 完成一次转换
                mIsEnd = true;
            }
        }

        public override void onStart(IActionCompment unit)
        {
            // Needs to run before onUpdate, because the start scale fields default to 0 and the
            // tween would otherwise grow from nothing.
            if (unit is IRotateable)
            {
                IRotateable ur = (IRotateable)unit;
                mStartX = ur.GetScaleX();
                mStartY = ur.GetScaleY();
            }
            else
            {
                mStartX = unit.ScaleX;
                mStartY = unit.ScaleY;
            }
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
