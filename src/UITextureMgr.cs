using UnityEngine;

public class UITextureMgr
{

    /// <summary>
    /// Returned as is by Instancce. Nothing in this class assigns it.
    /// </summary>
    private static UITextureMgr _instance;
    public static UITextureMgr Instancce
    {
        get { return _instance; }
    }
 
}
