/*
 * Binds MFUIIcon58 for Lua through SLua, letting scripts construct the icon, call
 * SetHeadQualityImg and set its Hero and number display. Each callback takes self from index 1 and
 * arguments from index 2, returns the count of values pushed and turns C# exceptions into Lua
 * errors. reg fills the "MFUIIcon58" type table and then builds the metatable with MFUIQualityBox
 * as the base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIIcon58 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIIcon58 o;
			o=new MFUIIcon58();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetHeadQualityImg(IntPtr l) {
		try {
			MFUIIcon58 self=(MFUIIcon58)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			// The three integers come from indices 2, 3 and 4 in that order.
			self.SetHeadQualityImg(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Hero(IntPtr l) {
		try {
			MFUIIcon58 self=(MFUIIcon58)checkSelf(l);
			pushValue(l,self.Hero);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Hero(IntPtr l) {
		try {
			MFUIIcon58 self=(MFUIIcon58)checkSelf(l);
			HeroConfig v;
			checkType(l,2,out v);
			self.Hero=v;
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
			MFUIIcon58 self=(MFUIIcon58)checkSelf(l);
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NumText(IntPtr l) {
		try {
			MFUIIcon58 self=(MFUIIcon58)checkSelf(l);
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
			MFUIIcon58 self=(MFUIIcon58)checkSelf(l);
			// NumColor is read as a uint, unlike Num and NumFontSize, which are read as int.
			uint v;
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
			MFUIIcon58 self=(MFUIIcon58)checkSelf(l);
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
		getTypeTable(l,"MFUIIcon58");
		addMember(l,SetHeadQualityImg);
		addMember(l,"Hero",get_Hero,set_Hero,true);
		// Num, NumText, NumColor and NumFontSize register with null getters, so scripts can set
		// them but this binding offers no read access; only Hero can be read.
		addMember(l,"Num",null,set_Num,true);
		addMember(l,"NumText",null,set_NumText,true);
		addMember(l,"NumColor",null,set_NumColor,true);
		addMember(l,"NumFontSize",null,set_NumFontSize,true);
		// MFUIQualityBox as the base type lets members bound for that class be reached on an
		// MFUIIcon58.
		createTypeMetatable(l,constructor, typeof(MFUIIcon58),typeof(MFUIQualityBox));
	}
}
