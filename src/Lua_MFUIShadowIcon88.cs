/*
 * Binds MFUIShadowIcon88 for Lua with a no-argument constructor and four properties for the count
 * label: Num, NumText, NumColor and NumFontSize. All four have setters only, so scripts can assign
 * them but reading them does not go through this binding. The rest of the members come from
 * MFUIQualityBox's binding.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIShadowIcon88 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIShadowIcon88 o;
			o=new MFUIShadowIcon88();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Num(IntPtr l) {
		try {
			MFUIShadowIcon88 self=(MFUIShadowIcon88)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// Num takes an int and NumText takes a string; they are separate properties of the C#
			// object.
			self.Num=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NumText(IntPtr l) {
		try {
			MFUIShadowIcon88 self=(MFUIShadowIcon88)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.NumText=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NumColor(IntPtr l) {
		try {
			MFUIShadowIcon88 self=(MFUIShadowIcon88)checkSelf(l);
			uint v;
			// NumColor is read as a uint, so the Lua number must fit that range as checkType
			// converts it.
			checkType(l,2,out v);
			self.NumColor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NumFontSize(IntPtr l) {
		try {
			MFUIShadowIcon88 self=(MFUIShadowIcon88)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.NumFontSize=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIShadowIcon88");
		// Each null getter makes the property write-only from Lua.
		addMember(l,"Num",null,set_Num,true);
		addMember(l,"NumText",null,set_NumText,true);
		addMember(l,"NumColor",null,set_NumColor,true);
		addMember(l,"NumFontSize",null,set_NumFontSize,true);
		createTypeMetatable(l,constructor, typeof(MFUIShadowIcon88),typeof(MFUIQualityBox));
	}
}
