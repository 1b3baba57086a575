/*
 * Binds ColorUtil.toRGBA for Lua: four ints from slots 1 to 4 go in and its one result comes back.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ColorUtil : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int toRGBA_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			int a4;
			checkType(l,4,out a4);
			var ret=ColorUtil.toRGBA(a1,a2,a3,a4);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ColorUtil");
		addMember(l,toRGBA_s);
		// No constructor is given, so Lua can only use the static call.
		createTypeMetatable(l,null, typeof(ColorUtil));
	}
}
