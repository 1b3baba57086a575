/*
 * Screen state that deactivates the ConstMainCity root on enter and shows a new MainFormationUI.
 * On exit, it runs the base exit first and then closes that form.
 */
using UnityEngine;
using CommonUI.UI;
using CommonUI.Node;
using CommonUI.Editor;
using CommonUI.Action;
using CommonUI.Editor.UI;

public class StateFormation : ScreenView
{
	private MainFormationUI formationUI;
	public StateFormation() : base() { }

	public override void OnEnter()
	{
        base.OnEnter();
        Util.GetRoot("ConstMainCity").SetActive(false);

		formationUI = new MainFormationUI();
        formationUI.Show();
	}

	public override void OnExit()
	{
        base.OnExit();
        if (formationUI != null)
            formationUI.Close();
	}
}
