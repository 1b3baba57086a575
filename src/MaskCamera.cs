/*
 * Keeps one static counter shared by all callers, and Fresh adds to it. For example, +1, +1, -1
 * leaves 1 and the panel stays visible, while reaching 0 or below hides it.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

/*镜头视角切换*/

public class MaskCamera:NGUIExtraPanel<MaskCamera>{

	/*static*/
    public static MaskCamera Show()
    {
        return CreateShow(true, "MaskCamera", false);
    }
    static int showCount = 0;
    public void Fresh( int num )
    {
        showCount += num;

        if (Util.BattleMgr.isShowLog) {
          Debug.Log("MaskCamera num="+num);
          Debug.Log("MaskCamera showCount="+showCount);
        }

        if( showCount > 0 )
        {
            Get().Visible = true;
            return;
        }
        Get().Visible = false;
    }
}
