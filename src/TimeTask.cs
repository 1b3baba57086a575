/*
 * Counts elapsed milliseconds toward a total and fires its callbacks once the total is reached.
 * Update adds a delta, while Pass sets the elapsed time outright. Both ignore non-positive input
 * and do nothing after completion until Reset clears the elapsed time and the flag.
 */
using UnityEngine;
using System;
using CommonLang;

/// <summary>
/// 定时(时间)任务
/// </summary>
public class TimeTask : ITime
{
    public Action mCallback;
    public Action<object> mDataCallback;
    private object mData;

    /// <summary>
    /// Latches true when elapsed time reaches the total, which blocks further Update and Pass work.
    /// </summary>
    private bool mIsMeet = false;
    private int mTotalTimeMS;
    private int mPassTimeMS;

    public TimeTask(int totalTimeTask, Action callback)
    {
        this.mTotalTimeMS = totalTimeTask;
        this.mCallback = callback;
    }

    public TimeTask(int totalTimeTask, object data, Action<object> callback)
    {
        this.mTotalTimeMS = totalTimeTask;
        this.mDataCallback = callback;
        this.mData = data;
    }

    public object Data
    {
        get { return mData; }
        set { mData = value; }
    }

    public int PassTimeMS
    { 
        get { return mPassTimeMS; } 
    }

    public bool IsOver ()
    {
        return this.mIsMeet;
    }

    public void Reset()
    {
		mPassTimeMS = 0;
        mIsMeet = false;
    }

    public bool Update(int deltaTimeMS)
    {
		if(!mIsMeet && deltaTimeMS > 0)
		{
			mPassTimeMS+=deltaTimeMS;
			// With a 1000 ms total, deltas of 400, 400 and 300 reach 1100 on the third call, which
			// fires the callbacks and returns true.
			mIsMeet = mPassTimeMS >= mTotalTimeMS;
			if(mIsMeet)
			{
				if(null != mCallback) mCallback();
				// Data is read when the task fires, so a value set later through the property is
				// what the callback gets.
				if(null != mDataCallback) mDataCallback(Data);
			}
			return mIsMeet;
		}
        return false;
    }

    public bool Pass(int passTimeMS)
    {
		if (!mIsMeet && passTimeMS > 0)
		{
            // Replaces rather than adds: Pass(600) then Pass(500) leaves 500 elapsed.
            mPassTimeMS = passTimeMS;
			mIsMeet = mPassTimeMS >= mTotalTimeMS;
			if (mIsMeet)
			{
				if (null != mCallback) mCallback();
				if (null != mDataCallback) mDataCallback(Data);
			}
			return mIsMeet;
		}
        return false;
    }
}
