/*
 * Binds the HTML text box type to Lua in the same pattern as the plain text box: wrappers read
 * self and arguments from the Lua stack, call the object and push results. reg registers a
 * constructor, the setSize and Dispose methods and two read-only properties.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_UI_UITextBoxHtml : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UITextBoxHtml o;
			o=new CommonUI.UI.UITextBoxHtml();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setSize(IntPtr l) {
		try {
			CommonUI.UI.UITextBoxHtml self=(CommonUI.UI.UITextBoxHtml)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			// The two floats come from slots 2 and 3, so box:setSize(100, 40) gives a1 = 100 and
			// a2 = 40.
			checkType(l,3,out a2);
			self.setSize(a1,a2);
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
			CommonUI.UI.UITextBoxHtml self=(CommonUI.UI.UITextBoxHtml)checkSelf(l);
			self.Dispose();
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
			CommonUI.UI.UITextBoxHtml self=(CommonUI.UI.UITextBoxHtml)checkSelf(l);
			pushValue(l,self.RichTextLayer);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DisplayText(IntPtr l) {
		try {
			CommonUI.UI.UITextBoxHtml self=(CommonUI.UI.UITextBoxHtml)checkSelf(l);
			pushValue(l,self.DisplayText);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.UI.UITextBoxHtml");
		addMember(l,setSize);
		addMember(l,Dispose);
		addMember(l,"RichTextLayer",get_RichTextLayer,null,true);
		addMember(l,"DisplayText",get_DisplayText,null,true);
		// UICompment is again the base type, as for the plain text box.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UITextBoxHtml),typeof(CommonUI.UI.UICompment));
	}
}
