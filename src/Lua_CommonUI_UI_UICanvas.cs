/*
 * Exposes UICanvas to Lua with a no-argument constructor and a Visit call that forwards a Graphics
 * object to the canvas.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_UI_UICanvas : LuaObject {
	public Lua_CommonUI_UI_UICanvas() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UICanvas o;
			o=new CommonUI.UI.UICanvas();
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
			CommonUI.UI.UICanvas self=(CommonUI.UI.UICanvas)checkSelf(l);
			CommonUI.Display.Graphics a1;
			// The Graphics target comes from index 2 because checkSelf has already taken the
			// canvas from index 1.
			checkType<CommonUI.Display.Graphics>(l,2,out a1);
			self.Visit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.UI.UICanvas");
		addMember(l,Visit);
		// UICompment is named as parent, so the size, location, image and layout members bound for
		// UICompment are also reachable on a canvas.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UICanvas),typeof(CommonUI.UI.UICompment));
	}
}
