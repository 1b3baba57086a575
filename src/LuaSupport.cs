using System.Collections;
using SLua;
using UnityEngine;

/// <summary>
/// Calls from C# into the game's Lua (XSanguoLuaEngine.Lua). A module is a global table, or else
/// the table its script returns (require); a class is the table its script returns. Method calls on
/// a class pass the class table as self (class:method(...)); static calls do not (class.method(...)).
/// Each call answers the function's first result, or null when the module holds no such function;
/// a module that no script holds throws require's error, as the callers that wrap a Lua-only screen in a
/// try expect.
/// </summary>
public class LuaSupport
{
    public static object CallLuaModuleMethod(string module, string method, params object[] args)
    {
        LuaTable table = XSanguoLuaEngine.Lua.getTable(module);
        if (table == null)
            table = Require(module);
        return Call(table, module, method, false, args);
    }

    public static object CallLuaClassMethod(string className, string method, params object[] args)
    {
        return Call(Require(className), className, method, true, args);
    }

    /// <summary>
    /// Same call as CallLuaClassMethod; its callers take the result (a form or a table) as the
    /// object the method made.
    /// </summary>
    public static object CallLuaClassMethodT(string className, string method, params object[] args)
    {
        return CallLuaClassMethod(className, method, args);
    }

    public static object CallLuaClassStaticMethod(string className, string method, params object[] args)
    {
        return Call(Require(className), className, method, false, args);
    }

    /// <summary>
    /// Runs a C# coroutine for a script and calls the script's function when it ends.
    /// </summary>
    public static void RunCoroutine(IEnumerator routine, LuaFunction onEnd)
    {
        UnitySingleton.Instance.StartCoroutine(Run(routine, onEnd));
    }

    static IEnumerator Run(IEnumerator routine, LuaFunction onEnd)
    {
        yield return UnitySingleton.Instance.StartCoroutine(routine);
        if (onEnd != null)
            onEnd.call();
    }

    static LuaTable Require(string module)
    {
        return XSanguoLuaEngine.Lua.getFunction("require").call(module) as LuaTable;
    }

    static object Call(LuaTable table, string owner, string method, bool withSelf, object[] args)
    {
        LuaFunction function = table == null ? null : table[method] as LuaFunction;
        if (function == null)
        {
            Debuger.LogError("Lua function not found: " + owner + "." + method);
            return null;
        }
        if (args == null)
            args = new object[0];
        if (!withSelf)
            return function.call(args);
        object[] selfArgs = new object[args.Length + 1];
        selfArgs[0] = table;
        args.CopyTo(selfArgs, 1);
        return function.call(selfArgs);
    }
}
