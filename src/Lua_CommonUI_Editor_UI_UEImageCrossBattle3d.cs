/*
 * Binds a 3D image box variant to Lua with three instance methods: SetCamera, Visit and Dispose.
 * Its metatable names UEImageBoxEx as the parent, so the scale, rotation and anchor members come
 * through that type's bindings. Each wrapper takes self from slot 1 and returns no values to Lua.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UI_UEImageCrossBattle3d : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageCrossBattle3d o;
			o=new CommonUI.Editor.UI.UEImageCrossBattle3d();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCamera(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageCrossBattle3d self=(CommonUI.Editor.UI.UEImageCrossBattle3d)checkSelf(l);
			// The camera is read from slot 2 as a Unity Camera and handed to the object unchanged.
			UnityEngine.Camera a1;
			checkType(l,2,out a1);
			self.SetCamera(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Visit(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageCrossBattle3d self=(CommonUI.Editor.UI.UEImageCrossBattle3d)checkSelf(l);
			// Visit takes a Graphics object from slot 2, the same signature as the Visit bound for
			// UEImageBoxEx.
			CommonUI.Display.Graphics a1;
			checkType(l,2,out a1);
			self.Visit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			// Dispose takes no arguments beyond self and pushes nothing.
			CommonUI.Editor.UI.UEImageCrossBattle3d self=(CommonUI.Editor.UI.UEImageCrossBattle3d)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.UEImageCrossBattle3d");
		addMember(l,SetCamera);
		addMember(l,Visit);
		addMember(l,Dispose);
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.UEImageCrossBattle3d),typeof(CommonUI.Editor.UI.UEImageBoxEx));
	}
}
