/*
 * Exposes DictParam to Lua scripts: reg builds the type table, attaches each wrapper as an
 * instance member and installs constructor as the creation hook, after which calls from Lua land
 * in these static callbacks. Each method callback reads the receiver from stack slot 1 with
 * checkSelf, reads the remaining arguments by stack index, calls the DictParam member of the same
 * name, pushes any result and returns how many values it pushed. A managed exception is caught and
 * raised as a Lua error through luaL_error, so the calling script sees the exception text as a Lua
 * error.
 */
using System;
using SLua;
using System.Collections.Generic;
using LuaInterface;

public class Lua_DictParam : LuaObject {
	public Lua_DictParam():base() {
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// argc counts every value on the Lua stack, including slot 1, so a call with no user
			// arguments gives argc 1 and takes the parameterless branch.
			int argc = LuaDLL.lua_gettop(l);
			DictParam o;
			if(argc==1){
				o=new DictParam();
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(LuaTable))){
				LuaTable t;
				checkType(l,2,out t);
				o=new DictParam(t);
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(string))){
				string kv_str;
				checkType(l,2,out kv_str);
				o=new DictParam(kv_str);
				pushValue(l,o);
				return 1;
			}
			// Reached only when no branch matched, for example a number at slot 2, so Lua gets
			// this fixed message instead of an object.
			LuaDLL.luaL_error(l, "New object failed.");
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int Parse(IntPtr l) {
		try {
			DictParam self=(DictParam)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The result of DictParam.Parse is pushed as the single Lua return value, which is why
			// the callback returns 1.
			var ret=self.Parse(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int HasKey(IntPtr l) {
		try {
			DictParam self=(DictParam)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.HasKey(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetString(IntPtr l) {
		try {
			DictParam self=(DictParam)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			// Slots 2 and 3 are the key and the second argument in call order; this wrapper only
			// converts them and forwards to DictParam.GetString.
			var ret=self.GetString(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetInt(IntPtr l) {
		try {
			DictParam self=(DictParam)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.GetInt(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetInt64(IntPtr l) {
		try {
			DictParam self=(DictParam)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The second argument is read as a 32-bit int even though the call goes to GetInt64,
			// so Lua passes it as an int-typed value.
			int a2;
			checkType(l,3,out a2);
			var ret=self.GetInt64(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetBool(IntPtr l) {
		try {
			DictParam self=(DictParam)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			var ret=self.GetBool(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetFloat(IntPtr l) {
		try {
			DictParam self=(DictParam)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			var ret=self.GetFloat(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetDouble(IntPtr l) {
		try {
			DictParam self=(DictParam)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			double a2;
			checkType(l,3,out a2);
			var ret=self.GetDouble(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_data(IntPtr l) {
		try {
			DictParam self=(DictParam)checkSelf(l);
			// Pushes the data member as the one result of the property read.
			pushValue(l,self.data);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_data(IntPtr l) {
		try {
			DictParam self=(DictParam)checkSelf(l);
			System.Collections.Generic.Dictionary<System.String,System.Object> v;
			// The value at slot 2 becomes the whole new dictionary reference; no entries are
			// merged into the old one.
			checkType(l,2,out v);
			self.data=v;
			// A setter pushes nothing, so it reports zero results.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// getTypeTable opens the type table that the addMember calls fill and createTypeMetatable then
	/// finishes, so every member must be added between those two calls.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"DictParam");
		addMember(l,Parse);
		addMember(l,HasKey);
		addMember(l,GetString);
		addMember(l,GetInt);
		addMember(l,GetInt64);
		addMember(l,GetBool);
		addMember(l,GetFloat);
		addMember(l,GetDouble);
		// true marks data as an instance property, routing reads to get_data and assignments to
		// set_data.
		addMember(l,"data",get_data,set_data,true);
		createTypeMetatable(l,constructor, typeof(DictParam));
	}
}
