/*
 * Base class for full-screen Unity views driven by a navigation layer, which moves each view
 * through the State values. Enter marks the view running and hands its mHUDStack list to the form
 * manager. Exit pauses the view and tears those forms down. End stops the view and calls
 * OnDispose. Subclasses override the On* hooks, and override needLoad and doLoading when entering
 * needs a loading phase.
 */
using UnityEngine;
using System.Collections.Generic;
using CommonUI.Node;

public abstract class ScreenView : MonoBehaviour
{
	public object[] args;
	public State state;
	public List<MFUIFormBase> mHUDStack = new List<MFUIFormBase>();

	protected ScreenView()
	{
	}

	public new string name
	{
		get
		{
			return gameObject.name;
		}
	}

	public bool isRunning
	{
		get
		{
			return state == State.STATE_RUNNING;
		}
	}

	public virtual void doLoading(DelegateLoadProgress callback)
	{
		// The default reports completion at once. An override must eventually pass 1 or more, or
		// the layer never enters the view.
		callback(1f);
	}

	public virtual void OnEnter()
	{
	}

	public virtual void OnExit()
	{
	}

	public virtual void OnAppPause(bool pause)
	{
	}

	public virtual void OnDispose()
	{
	}

	public virtual bool needLoad()
	{
		return false;
	}

	public virtual void Enter()
	{
		state = State.STATE_RUNNING;
		MFUIFormManager.Instance.mHUDStack = mHUDStack;
		BuglyAgent.AddSceneData("State", name);
		OnEnter();
	}

	public virtual void Exit()
	{
		state = State.STATE_PAUSED;
		OnExit();
		foreach (MFUIFormBase form in mHUDStack)
		{
			DisplayNode node = form;
			if (node.Parent != null)
			{
				node.RemoveFromParent(true);
			}
			else
			{
				form.Dispose();
			}
		}
		mHUDStack.Clear();
	}

	public virtual void End()
	{
		state = State.STATE_STOP;
		OnDispose();
	}

	public delegate void DelegateLoadProgress(float progress);

	public enum State
	{
		STATE_INIT = 0,
		STATE_LOAD = 1,
		STATE_PAUSED = 2,
		STATE_RUNNING = 3,
		STATE_CLOSING = 4,
		STATE_STOP = 5,
	}
}
