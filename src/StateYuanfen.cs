/*
 * A game state that creates a YuanfenUI on entry without showing it; exit only runs the base exit.
 */
using CommonUI.Node;
using CommonUI.Display;
using XSanGo.Lang;

class StateYuanfen : StateGameBase
{
    private YuanfenUI mYuanfenUI;

    public StateYuanfen()
    {
        
    }

    public override void OnEnter()
    {
        base.OnEnter();
        mYuanfenUI = new YuanfenUI();
    }

    public override void OnExit()
    {
        if (mYuanfenUI != null)
        {
        }

        base.OnExit();
    }
}
