/*
 * Screen state whose enter and exit hooks do nothing at all.
 */
using UnityEngine;

public class StateEmpty : ScreenView
{
    public StateEmpty() 
    {  
    }

    public override void OnEnter()
    {
    }

    public override void OnExit()
    {
    }
}
