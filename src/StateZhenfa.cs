/*
 * Game state for the formation screen: entering hides the "ConstMainCity" root and opens a new
 * ZhenfaUI, and exiting clears unused formation heroes, hides the formation and closes that UI
 * before the base exit.
 */
using UnityEngine;
using CommonUI.UI;

public class StateZhenfa : StateGameBase
{
    ZhenfaUI mZhenfaUI;

    public StateZhenfa()
        : base()
    {
    }

    public override void OnEnter()
    {
        base.OnEnter();
        Util.GetRoot("ConstMainCity").SetActive(false);

        mZhenfaUI = new ZhenfaUI();
        mZhenfaUI.Show();
    }

    public override void OnExit()
    {
        if (mZhenfaUI != null)
        {
            Formation3DManager.Instance.DisposeUnusedHeros();
            Formation3DManager.Instance.HideFormation();
            mZhenfaUI.Close();
            mZhenfaUI = null;
        }

        base.OnExit();
    }
}
