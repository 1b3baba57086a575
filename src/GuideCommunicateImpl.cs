/*
 * Tutorial callback tied to the guide key given to the constructor. When a tutorial ends, and only
 * if the key is non-empty and GuideUtil.need_guide returns true for it, it calls the Lua
 * GuideUtil.completeGuide with the key's integer constant. It then resets the tutorial system's
 * GuidingIndex to NONE and clears its tempData. Otherwise the end leaves both untouched, and the
 * other callbacks do nothing.
 */
using System;
using CommonUI.UI;
using UnityEngine;
using CommonUI.Node;
using CommonUI.Editor;
using CommonUI.Display;
using CommonUI.Action;
using CommonUI.Editor.UI;

class GuideCommunicateImpl : UETutoialSystem.ITutoialCommunicateInterface
{
    String guideIndex;

    public GuideCommunicateImpl(String guideIndex)
    {
        this.guideIndex = guideIndex;
    }

    public void OnTutoialBegin(UInt32 UIID)
    {
    }

    public void OnTutoialEnd()
    {
        if (!String.IsNullOrEmpty(guideIndex) && GuideUtil.need_guide(guideIndex))
        {
            LuaSupport.CallLuaModuleMethod("GuideUtil", "completeGuide", GuideUtil.GetGuideConstantsInt(guideIndex));
            UETutoialSystem.GetInstance().GuidingIndex = UETutoialSystem.GuidingIndexType.NONE;
            UETutoialSystem.GetInstance().tempData = null;
        }
    }

    public void OnStepFinish()
    {
    }

    public void OnTutoialClick()
    {
    }
}
