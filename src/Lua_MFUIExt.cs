/*
 * Publishes three static helpers of MFUIExt to Lua: two measuring calls that push their single
 * result back, and one label-positioning call that returns nothing. No self is read, so every
 * argument starts at index 1. The null constructor means Lua cannot create MFUIExt objects.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIExt : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StringWidth_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			var ret=MFUIExt.StringWidth(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StringSize_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			float a2;
			checkType(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			var ret=MFUIExt.StringSize(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AjustLabelPos_s(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel a1;
			checkType(l,1,out a1);
			CommonUI.Editor.UI.UELabel a2;
			checkType(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			CommonUI.Display.FontStyle a4;
			// The FontStyle comes in as an enum value, so Lua passes its numeric form.
			checkEnum(l,4,out a4);
			MFUIExt.AjustLabelPos(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIExt");
		addMember(l,StringWidth_s);
		addMember(l,StringSize_s);
		addMember(l,AjustLabelPos_s);
		// null in place of a constructor leaves the table callable for its static members only.
		createTypeMetatable(l,null, typeof(MFUIExt));
	}
}
