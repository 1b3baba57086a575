/*
 * Binds MFUITextIcon80 for Lua: a no-argument constructor, SetDesc with a string and a uint, and a
 * write-only Num. Everything else is inherited from MFUIQualityBox's binding.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUITextIcon80 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUITextIcon80 o;
			o=new MFUITextIcon80();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDesc(IntPtr l) {
		try {
			MFUITextIcon80 self=(MFUITextIcon80)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			uint a2;
			// The second argument is read as a uint from index 3, after the string at index 2.
			checkType(l,3,out a2);
			self.SetDesc(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Num(IntPtr l) {
		try {
			MFUITextIcon80 self=(MFUITextIcon80)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Num=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUITextIcon80");
		addMember(l,SetDesc);
		addMember(l,"Num",null,set_Num,true);
		createTypeMetatable(l,constructor, typeof(MFUITextIcon80),typeof(MFUIQualityBox));
	}
}
