/*
 * Binds the editor scroll pan to Lua with onRead and Dispose. Other members resolve through the
 * UIScrollPan parent given to createTypeMetatable. UEScrollPanEx names this type as its own
 * parent, so these two methods are also reachable on extended pans.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UI_UEScrollPan : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEScrollPan o;
			o=new CommonUI.Editor.UI.UEScrollPan();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onRead(IntPtr l) {
		try {
			// onRead reads the editor, the XML node and the loader from slots 2, 3 and 4, calls
			// the C# method and returns nothing.
			CommonUI.Editor.UI.UEScrollPan self=(CommonUI.Editor.UI.UEScrollPan)checkSelf(l);
			CommonUI.Editor.UIEditor a1;
			checkType(l,2,out a1);
			System.Xml.XmlNode a2;
			checkType(l,3,out a2);
			CommonUI.Editor.UIEditorLoader a3;
			checkType(l,4,out a3);
			self.onRead(a1,a2,a3);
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
			// Dispose takes only self and reports zero results.
			CommonUI.Editor.UI.UEScrollPan self=(CommonUI.Editor.UI.UEScrollPan)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.UEScrollPan");
		addMember(l,onRead);
		addMember(l,Dispose);
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.UEScrollPan),typeof(CommonUI.UI.UIScrollPan));
	}
}
