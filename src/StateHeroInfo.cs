/*
 * A game state that, on entry, builds a HeroInfoUI from navigation arguments and shows it, then
 * closes it on exit.
 */
using CommonUI.Node;
using CommonUI.Display;
using XSanGo.Lang;

internal class StateHeroInfo : StateGameBase
{
    HeroInfoUI infoview = null;

    public StateHeroInfo()
    {
    }

    public override void OnEnter()
    {
        base.OnEnter();

        // NavToArgs must hold an object array: a HeroData first, then a value whose text parses as
        // a bool, or the casts or bool.Parse throw.
        object[] args = (object[])GameDataManager.Instance.roleData.extendData["NavToArgs"];
        infoview = new HeroInfoUI((HeroData)args[0], new HeroInfoUI.BaseClose(dn => { }), bool.Parse(args[1].ToString()));
        infoview.ShowWithEvent(()=>{});
    }

    public override void OnExit()
    {
        if (infoview != null)
        {
            infoview.Close();
        }
        base.OnExit();
    }
}
