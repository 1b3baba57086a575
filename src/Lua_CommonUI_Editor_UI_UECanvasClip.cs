/*
 * Makes CommonUI.Editor.UI.UECanvasClip usable from Lua. It adds a constructor and a Visit wrapper
 * that reads a Graphics argument from slot 2, and reg registers both.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_Editor_UI_UECanvasClip : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasClip o;
			o=new CommonUI.Editor.UI.UECanvasClip();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Visit(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasClip self=(CommonUI.Editor.UI.UECanvasClip)checkSelf(l);
			CommonUI.Display.Graphics a1;
			checkType<CommonUI.Display.Graphics>(l,2,out a1);
			self.Visit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.UECanvasClip");
		addMember(l,Visit);
		// UECanvas is passed as the base type, so a clip object also gets the onRead and Dispose
		// members registered by that binding.
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.UECanvasClip),typeof(CommonUI.Editor.UI.UECanvas));
	}
}
