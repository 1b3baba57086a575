/*
 * Exposes the UI text box type to Lua scripts through SLua. Each static wrapper takes the receiver
 * and any argument off the Lua stack, calls the matching member of CommonUI.UI.UITextBox, and
 * pushes any result back, returning how many values it left for Lua. reg builds the type table
 * from these wrappers and must run before scripts can construct or use a text box. Every wrapper
 * turns a managed exception into a Lua error carrying the exception text, so script callers get an
 * error instead of an exception crossing into native code.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_UI_UITextBox : LuaObject {
	/// <summary>
	/// The attribute marks the method as a native callback so the Lua C API can call it under
	/// ahead-of-time compilation; the int it returns is the count of values pushed for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UITextBox o;
			o=new CommonUI.UI.UITextBox();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// e.ToString() carries the exception type, message and stack trace into the Lua error;
			// the return 0 after it only gives the method its required int.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextColor(IntPtr l) {
		try {
			// checkSelf reads stack slot 1, the object that a colon call such as
			// box:SetTextColor(c) passes implicitly; the cast throws for any other type, and the
			// catch reports that as a Lua error.
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			uint a1;
			// The first real argument sits in slot 2 because slot 1 holds self; a value that can't
			// be read as uint fails here and ends in the catch.
			checkType(l,2,out a1);
			self.SetTextColor(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFontSize(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.SetFontSize(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBorderTimes(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.SetBorderTimes(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBorderColor(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			uint a1;
			checkType(l,2,out a1);
			self.SetBorderColor(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetExceptSize(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			CommonUI.Gemo.Size2D a1;
			// Size2D is read as one object from slot 2, so the script passes a Size2D value, not
			// two numbers.
			checkType(l,2,out a1);
			self.SetExceptSize(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Text(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			pushValue(l,self.Text);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Text(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Text=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DisplayText(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			// DisplayText is registered with a null setter in reg, so scripts can read it but have
			// no setter to call.
			pushValue(l,self.DisplayText);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TextColor(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			pushValue(l,self.TextColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FontSize(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			pushValue(l,self.FontSize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BorderTimes(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			pushValue(l,self.BorderTimes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BorderColor(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			pushValue(l,self.BorderColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ExceptSize(IntPtr l) {
		try {
			CommonUI.UI.UITextBox self=(CommonUI.UI.UITextBox)checkSelf(l);
			pushValue(l,self.ExceptSize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the table that the addMember calls fill, and createTypeMetatable
		// closes it, so new members go between the two.
		getTypeTable(l,"CommonUI.UI.UITextBox");
		addMember(l,SetTextColor);
		addMember(l,SetFontSize);
		addMember(l,SetBorderTimes);
		addMember(l,SetBorderColor);
		addMember(l,SetExceptSize);
		// Property entries take a name, a getter, a setter or null for read-only, and true to mark
		// an instance member.
		addMember(l,"Text",get_Text,set_Text,true);
		addMember(l,"DisplayText",get_DisplayText,null,true);
		addMember(l,"TextColor",get_TextColor,null,true);
		addMember(l,"FontSize",get_FontSize,null,true);
		addMember(l,"BorderTimes",get_BorderTimes,null,true);
		addMember(l,"BorderColor",get_BorderColor,null,true);
		addMember(l,"ExceptSize",get_ExceptSize,null,true);
		// UICompment is passed as base type, linking this binding to that type's binding.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UITextBox),typeof(CommonUI.UI.UICompment));
	}
}
