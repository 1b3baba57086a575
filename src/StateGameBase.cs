/*
 * Base screen state that enables the main camera's BlurBackground component on enter and disables
 * it on exit.
 */
using UnityEngine;

public class StateGameBase : ScreenView
{
    public StateGameBase() 
    {  
    }

    public override void OnEnter()
    {
        Camera.main.GetComponent<BlurBackground>().enabled = true;
    }

    public override void OnExit()
    {
        Camera.main.GetComponent<BlurBackground>().enabled = false;
    }
}
