/*
 * Exposes three static ResManLua loading calls to Lua through SLua. Each wrapper reads its
 * arguments starting at slot 1, since no receiver is involved, and hands a Lua callback function
 * to ResManLua. None of them pushes a result, and reg registers all three on the ResManLua type
 * table.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using LuaInterface;
using com.GardeVan.Protocol;

public class Lua_ResManLua : SLua.LuaObject {
    public Lua_ResManLua() {
    }
    /// <summary>
    /// Reads a path string from slot 1, a Lua function from slot 2 and a GameObject from slot 3,
    /// forwards them to LoadGameObject, and returns nothing on the stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int LoadGameObject_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l, 1, out a1);
            SLua.LuaFunction a2;
            checkType(l, 2, out a2);
            UnityEngine.GameObject a3;
            checkType(l, 3, out a3);
            ResManLua.LoadGameObject(a1,a2,a3);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int LoadGameObjectConstant_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l, 1, out a1);
            SLua.LuaFunction a2;
            checkType(l, 2, out a2);
            UnityEngine.GameObject a3;
            checkType(l, 3, out a3);
            ResManLua.LoadGameObjectConstant(a1,a2,a3);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Takes only the string and the Lua function, with no GameObject argument, before passing them
    /// to PreLoadGameObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int PreLoadGameObject_s(IntPtr l) {
        try {
            System.String a1;
            checkType(l, 1, out a1);
            SLua.LuaFunction a2;
            checkType(l, 2, out a2);
            ResManLua.PreLoadGameObject(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l,"ResManLua");
        addMember(l,LoadGameObject_s);
        addMember(l,LoadGameObjectConstant_s);
        addMember(l,PreLoadGameObject_s);
        createTypeMetatable(l,null, typeof(ResManLua));
    }
}
