/*
 * Tutorial callback that, when a tutorial ends, sets the Lua flag DataManager.role.ShowChenXiao to
 * false, and on each tutorial click runs DataManager.role:GetGuideWordRandom() only while that
 * flag is true. The begin and step callbacks do nothing.
 */
using System;
using CommonUI.UI;
using UnityEngine;
using CommonUI.Node;
using CommonUI.Editor;
using CommonUI.Display;
using CommonUI.Action;
using CommonUI.Editor.UI;
using LuaInterface;

class GuideClickImpl : UETutoialSystem.ITutoialCommunicateInterface
{
    string guideIndex;

    public GuideClickImpl()
    {
        
    }

    public void OnTutoialBegin(UInt32 UIID)
    {
    }

    public void OnTutoialEnd()
    {
		XSanguoLuaEngine.Lua.doString("DataManager.role.ShowChenXiao=false");
    }

    public void OnStepFinish()
    {
    }

    public void OnTutoialClick()
    {
        // The null check guards the cast, since casting a null result to bool would throw.
        if(XSanguoLuaEngine.Lua.doString("return DataManager.role.ShowChenXiao") != null && (bool)XSanguoLuaEngine.Lua.doString("return DataManager.role.ShowChenXiao"))
        {
            XSanguoLuaEngine.Lua.doString("DataManager.role:GetGuideWordRandom()");
        }
    }

}
