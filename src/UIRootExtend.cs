/*
 * Sets UIRoot.manualHeight at Awake so that a 1024x616 layout keeps its full width on screens
 * taller than that ratio.
 */
using UnityEngine;

public class UIRootExtend : MonoBehaviour {

    private UIRoot _UIRoot;
    int ManualWidth = 1024;
    int ManualHeight = 616;

	void Awake () {

        _UIRoot = GetComponent<UIRoot>();

        // E.g. a 2048x1536 screen gives 768, while wider screens keep 616.
        if ((((float)Screen.height) / Screen.width) > ((((float)ManualHeight) / ManualWidth)))
        {
            _UIRoot.manualHeight = Mathf.RoundToInt(((float)ManualWidth) / Screen.width * Screen.height);    
        }
        else
        {
            
            _UIRoot.manualHeight = ManualHeight;
        }
    }
}
