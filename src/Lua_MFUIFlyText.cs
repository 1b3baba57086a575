/*
 * Lets Lua create a fly-text object from a string and two floats, show it on a DisplayNode with a
 * completion callback and an int, and set its color. Only a setter is registered for TextColor, so
 * Lua can write the color through this binding but not read it back.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIFlyText : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			string a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			MFUIFlyText o;
			o=new MFUIFlyText(a1,a2,a3);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			MFUIFlyText self=(MFUIFlyText)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			System.Action a2;
			// The Lua function at index 3 is converted into a System.Action before Show receives
			// it.
			LuaDelegation.checkDelegate(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.Show(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TextColor(IntPtr l) {
		try {
			MFUIFlyText self=(MFUIFlyText)checkSelf(l);
			uint v;
			checkType(l,2,out v);
			self.TextColor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIFlyText");
		addMember(l,Show);
		addMember(l,"TextColor",null,set_TextColor,true);
		// UECanvas is named as the base type of this binding, and constructor runs when Lua calls
		// the MFUIFlyText table.
		createTypeMetatable(l,constructor, typeof(MFUIFlyText),typeof(CommonUI.Editor.UI.UECanvas));
	}
}
