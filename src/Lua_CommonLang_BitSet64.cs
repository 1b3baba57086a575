/*
 * Exposes CommonLang.BitSet64 to Lua with a parameterless constructor, Get and Set taking an int
 * position, and a read/write Mask property of type ulong. Each instance callback unwraps self from
 * index 1 and reads its arguments from index 2 on.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonLang_BitSet64 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonLang.BitSet64 o;
			o=new CommonLang.BitSet64();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads an int from index 2, passes it to Get, and pushes the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Get(IntPtr l) {
		try {
			CommonLang.BitSet64 self=(CommonLang.BitSet64)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.Get(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The position comes first (index 2) and the value second (index 3). For example, set:Set(3,
	/// true) in Lua becomes self.Set(3, true). Nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Set(IntPtr l) {
		try {
			CommonLang.BitSet64 self=(CommonLang.BitSet64)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			self.Set(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Mask(IntPtr l) {
		try {
			CommonLang.BitSet64 self=(CommonLang.BitSet64)checkSelf(l);
			pushValue(l,self.Mask);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a ulong from index 2 and replaces Mask with it in one assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Mask(IntPtr l) {
		try {
			CommonLang.BitSet64 self=(CommonLang.BitSet64)checkSelf(l);
			ulong v;
			checkType(l,2,out v);
			self.Mask=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Get and Set are added as methods and Mask as a per-instance property with both accessors.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonLang.BitSet64");
		addMember(l,Get);
		addMember(l,Set);
		addMember(l,"Mask",get_Mask,set_Mask,true);
		createTypeMetatable(l,constructor, typeof(CommonLang.BitSet64));
	}
}
