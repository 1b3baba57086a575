/*
 * Screen state whose Start and OnDestroy hooks are empty.
 */
using UnityEngine;

class StateRunTime : ScreenView
{
    void Start()
    {

    }

    void OnDestroy()
    {

    }
}
