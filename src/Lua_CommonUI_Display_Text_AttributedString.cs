/*
 * Exposes AttributedString to Lua. Its constructor and Append pick a C# overload at call time by
 * checking the argument count and types. reg binds Append, ToString and the read-only instance
 * properties Runs and Length, and creates a metatable with no parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Display_Text_AttributedString : LuaObject {
	/// <summary>
	/// Slot 1 is the class table, so arguments start at slot 2. No extra arguments selects the
	/// empty constructor; a string followed by a TextAttribute selects the two-argument one, as in
	/// AttributedString("Hi", attr). Any other shape raises the New object failed error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2)){
				CommonUI.Display.Text.AttributedString o;
				o=new CommonUI.Display.Text.AttributedString();
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(CommonUI.Display.Text.TextAttribute))){
				string a1;
				checkType(l,2,out a1);
				CommonUI.Display.Text.TextAttribute a2;
				checkType(l,3,out a2);
				CommonUI.Display.Text.AttributedString o;
				o=new CommonUI.Display.Text.AttributedString(a1,a2);
				pushValue(l,o);
				return 1;
			}
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Tries the (string, TextAttribute) overload before the (AttributedString) one, checking types
	/// before calling checkSelf. A call matching neither, such as one passing a bare number,
	/// reaches the no-match error. Both branches return 0, so Append gives Lua no value back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Append(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(string),typeof(CommonUI.Display.Text.TextAttribute))){
				CommonUI.Display.Text.AttributedString self=(CommonUI.Display.Text.AttributedString)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				CommonUI.Display.Text.TextAttribute a2;
				checkType(l,3,out a2);
				self.Append(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(CommonUI.Display.Text.AttributedString))){
				CommonUI.Display.Text.AttributedString self=(CommonUI.Display.Text.AttributedString)checkSelf(l);
				CommonUI.Display.Text.AttributedString a1;
				checkType(l,2,out a1);
				self.Append(a1);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ToString(IntPtr l) {
		try {
			CommonUI.Display.Text.AttributedString self=(CommonUI.Display.Text.AttributedString)checkSelf(l);
			var ret=self.ToString();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Runs and Length are registered with null setters in reg, so Lua can read them but not assign
	/// them through this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Runs(IntPtr l) {
		try {
			CommonUI.Display.Text.AttributedString self=(CommonUI.Display.Text.AttributedString)checkSelf(l);
			pushValue(l,self.Runs);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Length(IntPtr l) {
		try {
			CommonUI.Display.Text.AttributedString self=(CommonUI.Display.Text.AttributedString)checkSelf(l);
			pushValue(l,self.Length);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Display.Text.AttributedString");
		addMember(l,Append);
		addMember(l,ToString);
		addMember(l,"Runs",get_Runs,null,true);
		addMember(l,"Length",get_Length,null,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Display.Text.AttributedString));
	}
}
