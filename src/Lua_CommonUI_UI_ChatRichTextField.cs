/*
 * Wraps ChatRichTextField for Lua with a no-argument constructor, Dispose and Draw calls, a
 * read-only RichTextLayer and a read-write Bounds rectangle. Each callback takes the field from
 * argument 1 through checkSelf and returns the count of values it pushed: 1 for a getter and 0
 * otherwise.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_UI_ChatRichTextField : LuaObject {
	public Lua_CommonUI_UI_ChatRichTextField() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.ChatRichTextField o;
			o=new CommonUI.UI.ChatRichTextField();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			CommonUI.UI.ChatRichTextField self=(CommonUI.UI.ChatRichTextField)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Draw(IntPtr l) {
		try {
			CommonUI.UI.ChatRichTextField self=(CommonUI.UI.ChatRichTextField)checkSelf(l);
			CommonUI.Display.Graphics a1;
			// The Graphics object sits at index 2 because index 1 holds the field itself. A value
			// of another type fails checkType and becomes a Lua error before Draw runs.
			checkType<CommonUI.Display.Graphics>(l,2,out a1);
			self.Draw(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RichTextLayer(IntPtr l) {
		try {
			CommonUI.UI.ChatRichTextField self=(CommonUI.UI.ChatRichTextField)checkSelf(l);
			pushValue(l,self.RichTextLayer);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Bounds(IntPtr l) {
		try {
			CommonUI.UI.ChatRichTextField self=(CommonUI.UI.ChatRichTextField)checkSelf(l);
			pushValue(l,self.Bounds);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Bounds(IntPtr l) {
		try {
			CommonUI.UI.ChatRichTextField self=(CommonUI.UI.ChatRichTextField)checkSelf(l);
			CommonUI.Gemo.Rectangle2D v;
			// The new rectangle must come from Lua as a Rectangle2D at index 2, and it is passed
			// to the Bounds setter unchanged.
			checkType<CommonUI.Gemo.Rectangle2D>(l,2,out v);
			self.Bounds=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.UI.ChatRichTextField");
		addMember(l,Dispose);
		addMember(l,Draw);
		// No setter is passed for RichTextLayer, so this binding only lets Lua read it.
		addMember(l,"RichTextLayer",get_RichTextLayer,null,true);
		addMember(l,"Bounds",get_Bounds,set_Bounds,true);
		// DisplayNode is given as the parent type, so its bound members can also be reached from a
		// ChatRichTextField object.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.ChatRichTextField),typeof(CommonUI.Node.DisplayNode));
	}
}
