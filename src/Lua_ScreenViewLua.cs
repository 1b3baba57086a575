/*
 * Exposes ScreenViewLua's methods to Lua scripts through SLua. Each wrapper takes the Lua state,
 * casts stack slot 1 to the receiver with checkSelf, converts any further arguments from slot 2
 * onward and forwards the call. Any exception, including a failed argument conversion, is raised
 * as a Lua error carrying the exception text. None of the wrapped methods return a value, so each
 * wrapper reports zero results. reg fills the type table with the six wrappers and builds the
 * metatable with ScreenView as parent type and no constructor.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ScreenViewLua : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLuaClass(IntPtr l) {
		try {
			ScreenViewLua self=(ScreenViewLua)checkSelf(l);
			SLua.LuaTable a1;
			checkType(l,2,out a1);
			self.SetLuaClass(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CallLua(IntPtr l) {
		try {
			ScreenViewLua self=(ScreenViewLua)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			object[] a2;
			// checkParams gathers every argument from slot 3 onward into one object array for
			// CallLua's variadic parameter.
			checkParams(l,3,out a2);
			self.CallLua(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnEnter(IntPtr l) {
		try {
			ScreenViewLua self=(ScreenViewLua)checkSelf(l);
			self.OnEnter();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnExit(IntPtr l) {
		try {
			ScreenViewLua self=(ScreenViewLua)checkSelf(l);
			self.OnExit();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnAppPause(IntPtr l) {
		try {
			ScreenViewLua self=(ScreenViewLua)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.OnAppPause(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDispose(IntPtr l) {
		try {
			ScreenViewLua self=(ScreenViewLua)checkSelf(l);
			self.OnDispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ScreenViewLua");
		addMember(l,SetLuaClass);
		addMember(l,CallLua);
		addMember(l,OnEnter);
		addMember(l,OnExit);
		addMember(l,OnAppPause);
		addMember(l,OnDispose);
		createTypeMetatable(l,null, typeof(ScreenViewLua),typeof(ScreenView));
	}
}
