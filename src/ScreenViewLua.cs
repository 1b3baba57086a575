/*
 * Lets a Lua class drive a screen view. SetLuaClass creates one Lua instance through the class's
 * new function and points its base field back at this view. Each lifecycle override then calls the
 * Lua function of the same name, passing the instance as self; missing functions are skipped, and
 * OnEnter falls back to OnInit.
 */
using UnityEngine;
using SLua;

public class ScreenViewLua : ScreenView
{
    LuaTable luaTable;

    public ScreenViewLua()
    {

    }

    ~ScreenViewLua()
    {
        Dispose();
    }

    void Dispose()
    {
        if (luaTable != null)
        {
            luaTable = null;
        }
    }
    public void SetLuaClass(LuaTable luaClass)
    {
        LuaFunction newFunc = luaClass["new"] as LuaFunction;
        luaTable =  newFunc.call() as LuaTable;
        luaTable["base"] = this;
    }

    /// <summary>
    /// Does nothing before SetLuaClass has run, or when the table has no function with that name.
    /// </summary>
    public void CallLua(string func,params object[] args)
    {
        if (luaTable == null)
        {
            return;
        }

        var f = luaTable[func] as LuaFunction;
        if (f != null)
        {
            f.vcall(luaTable, args);
        }
    }

    public override void OnEnter()
    {
        var f = luaTable["OnEnter"] as LuaFunction;
        if (f == null)
        {
            f = luaTable["OnInit"] as LuaFunction;
        }
        if (f != null)
        {
            f.vcall(luaTable);
        }
    }

    public override void OnExit()
    {
        CallLua("OnExit");
    }

    private void Start()
    {
        
        CallLua("Start");
    }

    public override void OnAppPause(bool pause)
    {
        CallLua("OnAppPause",pause);
    }

    public override void OnDispose()
    {
        CallLua("OnDispose");
        Dispose();
    }
}


/// <summary>
/// Gives every view it creates its own instance of the stored Lua class.
/// </summary>
public class ScreenViewLuaProxy : ScreenViewProxy<ScreenViewLua>
{

    LuaTable luaClass;
    public ScreenViewLuaProxy(string name , LuaTable table):base(name)
    {
        luaClass = table;
    }


    public override ScreenView CreateView(ScreenView parent)
    {
        var node = base.CreateView(parent);
        var view = node as ScreenViewLua;
        view.SetLuaClass(luaClass);
        return view;
    }

}
