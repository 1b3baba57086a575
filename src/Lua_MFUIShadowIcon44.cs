/*
 * Binds MFUIShadowIcon44 for Lua: a no-argument constructor plus SetJiaImage, with the remaining
 * members coming from MFUIQualityBox's binding.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIShadowIcon44 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIShadowIcon44 o;
			o=new MFUIShadowIcon44();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetJiaImage(IntPtr l) {
		try {
			MFUIShadowIcon44 self=(MFUIShadowIcon44)checkSelf(l);
			int a1;
			// The three ints are read from indexes 2, 3 and 4 in that order and passed through
			// unchanged.
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.SetJiaImage(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIShadowIcon44");
		addMember(l,SetJiaImage);
		createTypeMetatable(l,constructor, typeof(MFUIShadowIcon44),typeof(MFUIQualityBox));
	}
}
