/*
 * Game state for the bag: on enter it builds and shows a new BagViewUI after the base enter, and
 * on exit it closes that UI before the base exit.
 */
using UnityEngine;

/// <summary>
/// 背包
/// </summary>
class StateBag : StateGameBase
{
    private BagViewUI mBagViewUI = null;

    public StateBag()
    {
    }

    override public void OnEnter()
    {
        base.OnEnter();
   
        mBagViewUI = new BagViewUI();
        mBagViewUI.Show();
    }

    override public void OnExit()
    {
        if (null != mBagViewUI)
        {
            mBagViewUI.Close();
        }

        base.OnExit();
    }
}
