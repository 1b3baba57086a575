/*
 * Makes CommonUI.Editor.UI.UECanvas usable from Lua through SLua. The constructor pushes a new
 * instance, and the onRead and Dispose wrappers read the instance and its arguments from the Lua
 * stack, then forward the call. Lua sees none of these until reg has run, and reg links the type
 * to the CommonUI.UI.UICanvas binding.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_Editor_UI_UECanvas : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvas o;
			o=new CommonUI.Editor.UI.UECanvas();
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
			// The instance sits in stack slot 1 and arguments start at slot 2, so the editor, the
			// XML node and the loader come from slots 2, 3 and 4.
			CommonUI.Editor.UI.UECanvas self=(CommonUI.Editor.UI.UECanvas)checkSelf(l);
			CommonUI.Editor.UIEditor a1;
			checkType<CommonUI.Editor.UIEditor>(l,2,out a1);
			System.Xml.XmlNode a2;
			checkType<System.Xml.XmlNode>(l,3,out a2);
			CommonUI.Editor.UIEditorLoader a3;
			checkType<CommonUI.Editor.UIEditorLoader>(l,4,out a3);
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
			CommonUI.Editor.UI.UECanvas self=(CommonUI.Editor.UI.UECanvas)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.UECanvas");
		addMember(l,onRead);
		addMember(l,Dispose);
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.UECanvas),typeof(CommonUI.UI.UICanvas));
	}
}
