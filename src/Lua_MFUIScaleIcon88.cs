/*
 * Binds MFUIScaleIcon88 for Lua with a no-argument constructor and a write-only Num property,
 * under MFUIClickableQualityBox as its base type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIScaleIcon88 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIScaleIcon88 o;
			o=new MFUIScaleIcon88();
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
			MFUIScaleIcon88 self=(MFUIScaleIcon88)checkSelf(l);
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
		getTypeTable(l,"MFUIScaleIcon88");
		addMember(l,"Num",null,set_Num,true);
		// Passing constructor here lets Lua create the icon by calling the type table.
		createTypeMetatable(l,constructor, typeof(MFUIScaleIcon88),typeof(MFUIClickableQualityBox));
	}
}
