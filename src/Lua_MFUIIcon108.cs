/*
 * Binds MFUIIcon108 for Lua through SLua with the same stack rules as the other icon wrappers:
 * self at index 1, arguments from index 2, a return value equal to the number of results pushed,
 * and exceptions reported as Lua errors. reg fills the "MFUIIcon108" type table and then builds
 * its metatable with MFUIQualityBox as the base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIIcon108 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIIcon108 o;
			o=new MFUIIcon108();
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
			MFUIIcon108 self=(MFUIIcon108)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.SetHeadQualityImg(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetItem(IntPtr l) {
		try {
			MFUIIcon108 self=(MFUIIcon108)checkSelf(l);
			Item a1;
			// The Item at index 2 is converted before SetItem runs, so a wrong type fails here
			// without touching the icon.
			checkType(l,2,out a1);
			self.SetItem(a1);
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
			MFUIIcon108 self=(MFUIIcon108)checkSelf(l);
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
			MFUIIcon108 self=(MFUIIcon108)checkSelf(l);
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
			MFUIIcon108 self=(MFUIIcon108)checkSelf(l);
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
		getTypeTable(l,"MFUIIcon108");
		addMember(l,SetHeadQualityImg);
		addMember(l,SetItem);
		addMember(l,"Hero",get_Hero,set_Hero,true);
		// Num has no getter, so scripts can assign it but not read it; Hero is both readable and
		// writable.
		addMember(l,"Num",null,set_Num,true);
		createTypeMetatable(l,constructor, typeof(MFUIIcon108),typeof(MFUIQualityBox));
	}
}
