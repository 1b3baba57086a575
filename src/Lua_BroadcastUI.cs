/*
 * Exposes BroadcastUI to Lua as a no-argument constructor plus Init and Show. Each instance
 * wrapper resolves the object from slot 1 with checkSelf, and the metatable names MFUIFormBase as
 * its parent.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;
public class Lua_BroadcastUI : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			BroadcastUI o;
			o=new BroadcastUI();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes no results; an exception from Init, or a self that is not a BroadcastUI, is reported
	/// as a Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			BroadcastUI self=(BroadcastUI)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			BroadcastUI self=(BroadcastUI)checkSelf(l);
			self.Show();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"BroadcastUI");
		addMember(l,Init);
		addMember(l,Show);
		createTypeMetatable(l,constructor, typeof(BroadcastUI),typeof(MFUIFormBase));
	}
}
