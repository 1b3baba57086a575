/*
 * Screen state for one stage's detail. On entry it hides the main city root and shows a stage
 * detail form, passing the first state argument as a bool, or false when there is none. On exit it
 * closes that form.
 */
using UnityEngine;
using CommonUI;
using CommonUI.Node;
using CommonUI.Layout;
using CommonUI.Action;
using CommonUI.Display;
using CommonUI.Events;
using CommonUI.Gemo;
using CommonUI.UI;
using CommonUI.Editor.UI;

public class StatePvEDetail : StateGameBase
{
	private MFUIPvEStageDetail mPvEUI;

	public StatePvEDetail() : base()
	{
	}

	public override void OnEnter()
	{
		base.OnEnter();
		Util.GetRoot("ConstMainCity").SetActive(false);
		mPvEUI = new MFUIPvEStageDetail((args == null || args.Length == 0) ? false : (bool)args[0]);
		mPvEUI.Show();
	}

	public override void OnExit()
	{
		if (mPvEUI != null)
		{
			mPvEUI.Close();
			mPvEUI = null;
		}
		base.OnExit();
	}
}
