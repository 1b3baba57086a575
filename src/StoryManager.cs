/*
 * Connects C# game events to a story written in Lua. StoryManager holds at most one StoryScript at
 * a time. Loading an id that is already loaded returns the existing script; loading any other id
 * stops the old one and asks Lua's Story.LoadStory for a new table. Each StoryScript forwards
 * events to Lua functions of the same name and skips any the table does not define.
 */
using System;
using SLua;

public class StoryScript
{
    public int storyId;
    public LuaTable luaStory;
    public Action finishCallback;
    public StoryScript(int storyId, LuaTable luaStory)
    {
        this.storyId = storyId;
        this.luaStory = luaStory;
        // Storing this object under "obj" lets the Lua side call back into it, for example to
        // reach OnStoryFinish.
        this.luaStory["obj"] = this;
    }

    /// <summary>
    /// A missing or non-function entry returns null instead of throwing, so every event hook is
    /// optional on the Lua side.
    /// </summary>
    public object CallFunc(string func, params object[] p){
        LuaFunction f = this.luaStory[func] as LuaFunction;
        if (f == null)
        {
            return null;
        }
        return f.call(p);
    }

    public void OnStageStart()
    {
        this.CallFunc("OnStageStart");
    }

    public void OnStageEnd()
    {
        this.CallFunc("OnStageEnd");
    }

    /// <summary>
    /// Without a Lua preload function the callback runs at once, so the caller always continues.
    /// </summary>
    public void PreloadStoryRes(Action callback)
    {
        LuaFunction f = this.luaStory["PreloadStoryRes"] as LuaFunction;
        if (f == null)
        {
            callback();
            return;
        }
        f.vcall(callback);
    }

    public void OnEnterStoryScene(string tips)
    {
        this.CallFunc("OnEnterStoryScene", tips);
    }

    public void OnEnterScene(int sceneIndex)
    {
        this.CallFunc("OnEnterScene", sceneIndex);
    }


    public void OnBattleEnd(bool isWin)
    {
        this.CallFunc("OnBattleEnd", isWin);
    }

    public void On1V1Over(bool isWin)
    {
        this.CallFunc("On1V1Over", isWin);
    }


    public void StopStory()
    {
        this.CallFunc("StopStory");
    }

    /// <summary>
    /// The callback is cleared before it is invoked, so finishing fires only once even if Lua calls
    /// this again.
    /// </summary>
    public void OnStoryFinish()
    {
        if (this.finishCallback != null)
        {
            Action cb = this.finishCallback;
            finishCallback = null;
            cb();
        }
    }
}

class StoryManager
{


    private static StoryManager _instance;
    public static StoryManager Instance
    {
        get{
            if (_instance == null)
            {
                _instance = new StoryManager();
            }
            return _instance;
        }
    }

    public StoryScript currentStory = null;
    /// <summary>
    /// Stops the Lua story and forgets it; OnStoryStop stays set for the next load.
    /// </summary>
    public void Dispose()
    {
        if (this.currentStory != null)
        {
            this.currentStory.StopStory();
            this.currentStory = null;
        }
    }

    public Action OnStoryStop;
    public StoryScript LoadStory(int storyId)
    {
        if (this.currentStory != null)
        {
            if (this.currentStory.storyId == storyId)
            {
                return this.currentStory;
            }
            else
            {
                this.currentStory.StopStory();
                this.currentStory = null;
            }
        }

        // The id is spliced into Lua source as decimal text, so 12 becomes "return
        // Story.LoadStory(12)". Any non-table result returns null, and because the old story is
        // already cleared, currentStory stays null.
        object result = XSanguoLuaEngine.Lua.doString("return Story.LoadStory(" + storyId.ToString() + ")");
        if (result == null || !(result is LuaTable))
        {
            return null;
        }
        this.currentStory = new StoryScript(storyId, result as LuaTable);
        // The handler is copied at load time, so changing OnStoryStop later does not affect a
        // story that is already loaded.
        this.currentStory.finishCallback = this.OnStoryStop;
        return this.currentStory;
    }
}
