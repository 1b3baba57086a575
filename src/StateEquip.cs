/*
 * Screen state that, on each enter, runs the base enter (which enables camera blur) and then
 * creates and shows a new EquipViewUI. On exit it closes that view before the base turns blur off.
 */
using MFUI;
using CommonUI.UI;
using UnityEngine;
using CommonUI.Node;
using CommonUI.Action;
using CommonUI.Editor.UI;

class StateEquip : StateGameBase
{
    private GameObject bg;
    private EquipViewUI mEquipViewUI;
    public StateEquip() : base()
    {
    }

    public override void OnEnter()
    {
        base.OnEnter();
        mEquipViewUI = new EquipViewUI();
        mEquipViewUI.Show();
    }

    public override void OnExit()
    {
        // Null only if exit runs before any enter.
        if (mEquipViewUI != null)
        {
            mEquipViewUI.Close();
        }
        base.OnExit();
    }
}
