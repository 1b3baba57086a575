/*
 * Lets Lua read the AppConfig.Instance singleton through an Instance member on the AppConfig type
 * table, whose metatable names DictParam as its parent type.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;
public class Lua_AppConfig : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try{
			pushValue(l, AppConfig.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"AppConfig");
		// Passes get_Instance as the getter and null where a setter would go.
		addMember(l,"Instance",get_Instance,null,false);
		createTypeMetatable(l,null, typeof(AppConfig),typeof(DictParam));
	}
}
