/*
 * Lazily creates the single ScreenViewMgr component on a GameObject that is kept across scene
 * loads.
 */
using UnityEngine;

public class ScreenViewMgr : ScreenViewLayer
{
    static public ScreenViewMgr instance;
    static GameObject objroot;
    public ScreenViewMgr()
    {

    }

    static public ScreenViewMgr Instance
    {
        get
        {
            // If the holder object still exists but instance is null, a new component is added to
            // that existing object.
            if (instance == null)
            {
                if (objroot == null)
                {
                    objroot = new GameObject("ScreenViewMgr");
                    GameObject.DontDestroyOnLoad(objroot);
                }
                instance = objroot.AddComponent<ScreenViewMgr>();
            }
            return instance;
        }
    }
}
