/*
 * Exposes VersionInfo to Lua. It registers a constructor, the static method AppVersion under the
 * name AppVersion_s, and a read-only static version property.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_VersionInfo : LuaObject {

	static public void reg(IntPtr l) {
		getTypeTable(l, "VersionInfo");
		addMember(l, new LuaCSFunction(AppVersion_s));
		addMember(l, "version", new LuaCSFunction(get_version), (LuaCSFunction)null, false);
		createTypeMetatable(l, new LuaCSFunction(constructor), typeof(VersionInfo));
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var obj = new VersionInfo();
			pushValue(l, obj);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AppVersion_s(IntPtr l) {
		try {
			// AppVersion is static, so no self is read from slot 1, and the System.Version it
			// returns is the only value pushed.
			System.Version o = VersionInfo.AppVersion();
			pushValue(l, (object)o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_version(IntPtr l) {
		try {
			pushValue(l, VersionInfo.version);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
}
