/*
 * A game state that creates and shows a new HeroViewUI on entry, and closes it on exit if one was
 * created.
 */
using CommonUI.Node;
using CommonUI.Display;
using XSanGo.Lang;

class StateHeroView : StateGameBase
{
    private HeroViewUI mHeroViewUI;

    public StateHeroView()
    {
        
    }

    public override void OnEnter()
    {
        base.OnEnter();
        mHeroViewUI = new HeroViewUI();
        mHeroViewUI.Show();
    }

    public override void OnExit()
    {
        if (mHeroViewUI != null)
        {
            mHeroViewUI.Close();
        }

        base.OnExit();
    }
}
