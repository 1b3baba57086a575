/*
 * Screen state for the PvE map. On entry it hides the main city root and shows a PvEUI; on exit it
 * closes that UI and clears the story map.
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

public class StatePvE : StateGameBase
{
	private PvEUI mPvEUI;

	public StatePvE() : base()
	{
	}

	public override void OnEnter()
	{
		base.OnEnter();
		Util.GetRoot("ConstMainCity").SetActive(false);
		// The first state argument, when present, is a bool flag; with no arguments it is false.
		mPvEUI = new PvEUI((args == null || args.Length == 0) ? false : (bool)args[0]);
		mPvEUI.Show();
	}

	public override void OnExit()
	{
		if (mPvEUI != null)
		{
			mPvEUI.Close();
			mPvEUI = null;
		}
		XSanguoUIEditor.Instance.CleanStoryMap();
		base.OnExit();
	}
}
