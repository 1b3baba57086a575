/*
 * Binds the static UIEffects.ZoomInOut for Lua, reading its UICompment from slot 1. reg passes
 * null for the constructor, so no Lua constructor exists.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_UIEffects : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ZoomInOut_s(IntPtr l) {
		try {
			CommonUI.UI.UICompment a1;
			checkType(l,1,out a1);
			UIEffects.ZoomInOut(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIEffects");
		addMember(l,ZoomInOut_s);
		createTypeMetatable(l,null, typeof(UIEffects));
	}
}
