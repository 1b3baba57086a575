/*
 * Moves a unit back and forth between the position it had at onStart and TargetX, TargetY, taking
 * one Duration per leg. The underscore fields keep the two end points, while mStartX, mStartY,
 * mTargetX and mTargetY hold the current leg. At the end of each leg mOnTarget flips and ResetMove
 * loads the leg in the other direction. mIsEnd is never set here, so the action does not end on
 * its own.
 */
using System;
using System.Linq;
using CommonUI.Action;


public class MoveRoundAction : CommonUI.Action.ActionBase
{
    public const String ACTIONTYPE = "MoveRoundAction";

    private float mTargetX = 0;
    private float mTargetY = 0;

    private int mTransitions = 0;

    private float mStartX = 0;
    private float mStartY = 0;

    private float mTotalTime = 0;
    private float mCurrentTime = 0;


    private float _mStartX = 0;
    private float _mStartY = 0;
    private float _mTargetX = 0;
    private float _mTargetY = 0;

    private bool mOnTarget = false;
    
    public MoveRoundAction()
    {


    }

    public float Duration
    {
        get { return mTotalTime; }

        set { mTotalTime = value; }
    }

    public int TransitionsType
    {
        get { return mTransitions; }

        set { mTransitions = value; }
    }

    public float TargetX
    {

        set { 
            _mTargetX = value;
            mTargetX = value;
        }

        get { return mTargetX; }
    }

    public float TargetY
    {

        set
        {
            _mTargetY = value;
            mTargetY = value;
        }

        get { return mTargetY; }
    }

    public override void onUpdate(IActionCompment unit, Single deltaTime)
    {
        if (deltaTime == 0)
        {
            return;
        }

        float preTime = mCurrentTime;
        // The clock is clamped at Duration, so time past the end of a leg is dropped rather than
        // carried into the next leg.
        mCurrentTime = System.Math.Min(mTotalTime, mCurrentTime + deltaTime);
        float percent = mCurrentTime / mTotalTime;

        float dx = mTargetX - mStartX;
        float dy = mTargetY - mStartY;

        float ratio = 0f;

        ratio = Transitions.GetTransitionValue(mTransitions, percent);

        float rx = mStartX + ratio * dx;
        float ry = mStartY + ratio * dy;

        unit.X = rx;
        unit.Y = ry;

        if (preTime < mTotalTime && mCurrentTime >= mTotalTime)
        {
            mOnTarget = !mOnTarget;
            ResetMove();
        }

    }
    private void ResetMove()
    {
        mCurrentTime = 0;

        // Example: with start (0, 0) and target (100, 0), the first leg ends at (100, 0),
        // mOnTarget becomes true, and the next leg runs back to (0, 0).
        if (mOnTarget)
        {
            mTargetX = _mStartX;
            mTargetY = _mStartY;
            mStartX = _mTargetX;
            mStartY = _mTargetY;
        }
        else
        {
            mTargetX = _mTargetX;
            mTargetY = _mTargetY;
            mStartX = _mStartX;
            mStartY = _mStartY;
        }
    }

    public override void onStart(IActionCompment unit)
    {
        // Records the starting position both for the current leg and in the saved fields that
        // ResetMove swaps in.
        mStartX = unit.X;
        mStartY = unit.Y;

        _mStartX = mStartX;
        _mStartY = mStartY;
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
