/*
 * Game state that creates and shows a PvEBattlePrepareUI, built with 0, on enter, and closes it on
 * exit.
 */
using System;
using UnityEngine;
using CommonUI.UI;
using CommonUI.Editor.UI;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Layout;
using CommonUI.Gemo;
using CommonAI;
using CommonUI.Action;
using Object = UnityEngine.Object;

/// <summary>
/// 出征之前的准备界面
/// </summary>
public class StateBattlePrepare : StateGameBase
{
    private PvEBattlePrepareUI battlePrepareUI;
    public StateBattlePrepare() { }

    public override void OnEnter()
    {
        base.OnEnter();
        battlePrepareUI = new PvEBattlePrepareUI(0);
        battlePrepareUI.Show();
    }

    public override void OnExit()
    {
        // The field is cleared after Close, so a second OnExit does not close the form again.
        if (battlePrepareUI != null)
        {
            battlePrepareUI.Close();
            battlePrepareUI = null;
        }
        base.OnExit();
    }
}
