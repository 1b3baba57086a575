/*
 * Binds the MFUISclAnnounce singleton for Lua. Scripts get the shared instance either by calling
 * getInstance or by reading the static Instance property, then call Show on it with an
 * AttributedString. No constructor is registered, so Lua cannot create instances itself.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUISclAnnounce : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getInstance_s(IntPtr l) {
		try {
			// Static, so it reads nothing from the stack and pushes the single result.
			var ret=MFUISclAnnounce.getInstance();
			pushValue(l,ret);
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
			MFUISclAnnounce self=(MFUISclAnnounce)checkSelf(l);
			CommonUI.Display.Text.AttributedString a1;
			checkType(l,2,out a1);
			self.Show(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,MFUISclAnnounce.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Instance(IntPtr l) {
		try {
			MFUISclAnnounce v;
			// The static setter reads its value from index 2, the same slot instance setters use.
			checkType(l,2,out v);
			MFUISclAnnounce.Instance=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUISclAnnounce");
		addMember(l,getInstance_s);
		addMember(l,Show);
		// false registers Instance as a static property of the type table, not of each object.
		addMember(l,"Instance",get_Instance,set_Instance,false);
		createTypeMetatable(l,null, typeof(MFUISclAnnounce),typeof(CommonUI.Editor.UI.UECanvas));
	}
}
