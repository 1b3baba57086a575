/*
 * Gives Lua a no-argument constructor for MFUIShadowIcon64, which inherits every bound member from
 * MFUIQualityBox's binding.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIShadowIcon64 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIShadowIcon64 o;
			o=new MFUIShadowIcon64();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIShadowIcon64");
		createTypeMetatable(l,constructor, typeof(MFUIShadowIcon64),typeof(MFUIQualityBox));
	}
}
