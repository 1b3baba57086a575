/*
 * Makes CommonUI.Editor.UI.UEGauge usable from Lua with the same pattern as the other editor
 * controls. The constructor pushes a new gauge, onRead forwards an editor, an XML node and a
 * loader read from stack slots 2 to 4, and Dispose forwards with no arguments. reg has to run
 * before script can construct or use the type.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_Editor_UI_UEGauge : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEGauge o;
			o=new CommonUI.Editor.UI.UEGauge();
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
			CommonUI.Editor.UI.UEGauge self=(CommonUI.Editor.UI.UEGauge)checkSelf(l);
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
			// A failed argument check, such as a wrong type in slot 3, ends up here and reaches
			// the script as a Lua error.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEGauge self=(CommonUI.Editor.UI.UEGauge)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.UEGauge");
		addMember(l,onRead);
		addMember(l,Dispose);
		// The base binding is CommonUI.UI.UIGauge rather than UECanvas, so gauge objects inherit
		// the runtime gauge members.
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.UEGauge),typeof(CommonUI.UI.UIGauge));
	}
}
