/*
 * Exposes UnitySingleton, a MonoBehaviour subclass, to Lua with three instance methods and a
 * static Instance getter. No constructor is registered, so scripts can only work with an existing
 * object, such as the one Instance returns.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
public class Lua_UnitySingleton : LuaObject {

	static public void reg(IntPtr l) {
		getTypeTable(l, "UnitySingleton");
		addMember(l, new LuaCSFunction(OnDestroy));
		addMember(l, new LuaCSFunction(FixedUpdate));
		addMember(l, new LuaCSFunction(needDeffer));
		// The false flag marks Instance as static, so it is read from the type table rather than
		// from an object. The null setter makes it read-only.
		addMember(l, "Instance", new LuaCSFunction(get_Instance), (LuaCSFunction)null, false);
		createTypeMetatable(l, (LuaCSFunction)null, typeof(UnitySingleton), typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDestroy(IntPtr l) {
		try {
			UnitySingleton obj = (UnitySingleton)checkSelf(l);
			obj.OnDestroy();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FixedUpdate(IntPtr l) {
		try {
			UnitySingleton obj = (UnitySingleton)checkSelf(l);
			obj.FixedUpdate();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int needDeffer(IntPtr l) {
		try {
			UnitySingleton obj = (UnitySingleton)checkSelf(l);
			System.Boolean o = obj.needDeffer();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			// Casting to UnityEngine.Object selects the pushValue overload for Unity objects.
			pushValue(l, (UnityEngine.Object)UnitySingleton.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
}
