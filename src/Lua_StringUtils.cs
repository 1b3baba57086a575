/*
 * Publishes StringUtils to Lua, mostly as static helpers whose wrappers end in _s. Static calls
 * carry no receiver, so these wrappers read their first argument from slot 1 instead of slot 2.
 * Each one converts the Lua arguments to the C# parameter types, calls the helper and pushes its
 * single return value, so every successful call returns 1. Conversion failures and helper
 * exceptions become Lua errors carrying the exception text. The constructor wrapper takes no
 * arguments and pushes a new instance. reg registers it together with the ten static helpers and
 * gives no parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_StringUtils : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			StringUtils o;
			o=new StringUtils();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FormatMoney_s(IntPtr l) {
		try {
			long a1;
			// The argument is read as a long before FormatMoney sees it; a value that cannot be
			// converted throws and is reported as a Lua error.
			checkType(l,1,out a1);
			var ret=StringUtils.FormatMoney(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseIntArray_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=StringUtils.ParseIntArray(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseIntArrayFirst_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=StringUtils.ParseIntArrayFirst(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseNumberArray_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=StringUtils.ParseNumberArray(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseString_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=StringUtils.ParseString(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FormatIntArray_s(IntPtr l) {
		try {
			int[] a1;
			// The whole array comes from the single value in slot 1, so a script passes one
			// collection, not a run of separate numbers.
			checkType(l,1,out a1);
			var ret=StringUtils.FormatIntArray(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FormatDoubleDisplay_s(IntPtr l) {
		try {
			double a1;
			checkType(l,1,out a1);
			var ret=StringUtils.FormatDoubleDisplay(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UnitqueList_s(IntPtr l) {
		try {
			System.Collections.Generic.List<string> a1;
			// Two positional arguments: slot 1 carries the string list and slot 2 the bool, and
			// both reach UnitqueList in that order.
			checkType(l,1,out a1);
			bool a2;
			checkType(l,2,out a2);
			var ret=StringUtils.UnitqueList(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseIntList_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			// Same layout as UnitqueList: the string is read from slot 1 and the bool flag from
			// slot 2.
			bool a2;
			checkType(l,2,out a2);
			var ret=StringUtils.ParseIntList(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseListToString_s(IntPtr l) {
		try {
			System.Collections.Generic.List<string> a1;
			checkType(l,1,out a1);
			var ret=StringUtils.ParseListToString(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"StringUtils");
		addMember(l,FormatMoney_s);
		addMember(l,ParseIntArray_s);
		addMember(l,ParseIntArrayFirst_s);
		addMember(l,ParseNumberArray_s);
		addMember(l,ParseString_s);
		addMember(l,FormatIntArray_s);
		addMember(l,FormatDoubleDisplay_s);
		addMember(l,UnitqueList_s);
		addMember(l,ParseIntList_s);
		addMember(l,ParseListToString_s);
		// The constructor wrapper is registered here, but no base type is given, so StringUtils is
		// bound without a parent.
		createTypeMetatable(l,constructor, typeof(StringUtils));
	}
}
