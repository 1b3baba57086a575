/*
 * Binds ScreenViewLuaProxy for Lua. The constructor wrapper reads a string from slot 2 and a
 * LuaTable from slot 3, leaving slot 1 unread, and pushes the new proxy as its single result.
 * CreateView forwards a ScreenView and pushes what it returns. reg registers both, with
 * ScreenViewProxy<ScreenViewLua> as the parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ScreenViewLuaProxy : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			string a1;
			checkType(l,2,out a1);
			SLua.LuaTable a2;
			checkType(l,3,out a2);
			ScreenViewLuaProxy o;
			o=new ScreenViewLuaProxy(a1,a2);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateView(IntPtr l) {
		try {
			ScreenViewLuaProxy self=(ScreenViewLuaProxy)checkSelf(l);
			ScreenView a1;
			checkType(l,2,out a1);
			var ret=self.CreateView(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ScreenViewLuaProxy");
		addMember(l,CreateView);
		createTypeMetatable(l,constructor, typeof(ScreenViewLuaProxy),typeof(ScreenViewProxy<ScreenViewLua>));
	}
}
