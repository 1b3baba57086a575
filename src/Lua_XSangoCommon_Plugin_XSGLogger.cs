/*
 * Exposes XSangoCommon.Plugin.XSGLogger to Lua through SLua. Each static callback receives the Lua
 * state, reads its arguments from the Lua stack, calls the matching C# member and returns how many
 * values it pushed. reg must run on a Lua state before scripts can use the type, since it builds
 * the table that maps Lua names to these callbacks. Instance methods take the logger from stack
 * slot 1 and their arguments from slot 2 onward, while LogEnable and Instance are bound as static
 * members.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_XSangoCommon_Plugin_XSGLogger : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLogger o;
			o=new XSangoCommon.Plugin.XSGLogger();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The exception text becomes a Lua error, and the return after it only satisfies the
			// compiler.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BindLog(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLogger self=(XSangoCommon.Plugin.XSGLogger)checkSelf(l);
			CommonLang.Log.Logger a1;
			checkType(l,2,out a1);
			self.BindLog(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BindWaringError(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLogger self=(XSangoCommon.Plugin.XSGLogger)checkSelf(l);
			System.Action<string> a1;
			// Both Lua functions become Action<string> delegates. The one at slot 2 is passed
			// first and the one at slot 3 second, so swapping them in the Lua call swaps which
			// callback the logger gets.
			LuaDelegation.checkDelegate(l,2,out a1);
			System.Action<string> a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			self.BindWaringError(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Log(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLogger self=(XSangoCommon.Plugin.XSGLogger)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.Log(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LogWarning(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLogger self=(XSangoCommon.Plugin.XSGLogger)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.LogWarning(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LogError(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLogger self=(XSangoCommon.Plugin.XSGLogger)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.LogError(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LogEnable(IntPtr l) {
		try {
			pushValue(l,XSangoCommon.Plugin.XSGLogger.LogEnable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LogEnable(IntPtr l) {
		try {
			bool v;
			// This static setter reads no self, but it still takes the new value from slot 2.
			checkType(l,2,out v);
			XSangoCommon.Plugin.XSGLogger.LogEnable=v;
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
			pushValue(l,XSangoCommon.Plugin.XSGLogger.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"XSangoCommon.Plugin.XSGLogger");
		addMember(l,BindLog);
		addMember(l,BindWaringError);
		addMember(l,Log);
		addMember(l,LogWarning);
		addMember(l,LogError);
		// false marks LogEnable as static, so it acts on the class rather than on one logger;
		// Instance gets a null setter, so Lua can only read it.
		addMember(l,"LogEnable",get_LogEnable,set_LogEnable,false);
		addMember(l,"Instance",get_Instance,null,false);
		// Attaching constructor here lets Lua call the type to create a logger.
		createTypeMetatable(l,constructor, typeof(XSangoCommon.Plugin.XSGLogger));
	}
}
