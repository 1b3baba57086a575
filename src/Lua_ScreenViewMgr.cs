/*
 * Gives Lua access to two static members of ScreenViewMgr. Scripts can read and replace instance,
 * while Instance is read-only because reg passes no setter for it. Neither getter reads a
 * receiver, and set_instance takes the new value from slot 2. The false flag in each addMember
 * call registers both as static properties, and ScreenViewLayer is named as the parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ScreenViewMgr : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_instance(IntPtr l) {
		try {
			pushValue(l,ScreenViewMgr.instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_instance(IntPtr l) {
		try {
			ScreenViewMgr v;
			checkType(l,2,out v);
			ScreenViewMgr.instance=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,ScreenViewMgr.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ScreenViewMgr");
		addMember(l,"instance",get_instance,set_instance,false);
		addMember(l,"Instance",get_Instance,null,false);
		createTypeMetatable(l,null, typeof(ScreenViewMgr),typeof(ScreenViewLayer));
	}
}
