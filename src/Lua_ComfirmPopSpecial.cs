/*
 * Binds ComfirmPopSpecial for Lua, including two overloaded entry points. Each overloaded binding
 * counts the values on the stack and uses matchType to pick the C# overload whose parameter types
 * fit. When none fits, it raises a Lua error rather than calling anything.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ComfirmPopSpecial : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// argc counts the type table in slot 1, so constructor arguments are read from slot 2;
			// a call with a string and a function gives argc 3 and takes the first form.
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(string),typeof(ComfirmPopSpecial.ComfirmAction))){
				string a1;
				checkType(l,2,out a1);
				ComfirmPopSpecial.ComfirmAction a2;
				LuaDelegation.checkDelegate(l,3,out a2);
				ComfirmPopSpecial o;
				o=new ComfirmPopSpecial(a1,a2);
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(string),typeof(ComfirmPopSpecial.ComfirmAction),typeof(bool),typeof(string),typeof(string),typeof(string))){
				string a1;
				checkType(l,2,out a1);
				string a2;
				checkType(l,3,out a2);
				ComfirmPopSpecial.ComfirmAction a3;
				LuaDelegation.checkDelegate(l,4,out a3);
				bool a4;
				checkType(l,5,out a4);
				string a5;
				checkType(l,6,out a5);
				string a6;
				checkType(l,7,out a6);
				string a7;
				checkType(l,8,out a7);
				ComfirmPopSpecial o;
				o=new ComfirmPopSpecial(a1,a2,a3,a4,a5,a6,a7);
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Popup_s(IntPtr l) {
		try {
			// Popup is static, so its arguments start at slot 1 and argc equals the number Lua
			// passed: six selects the long form, two the short one.
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(string),typeof(string),typeof(ComfirmPopSpecial.ComfirmAction),typeof(bool),typeof(string),typeof(string))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				ComfirmPopSpecial.ComfirmAction a3;
				LuaDelegation.checkDelegate(l,3,out a3);
				bool a4;
				checkType(l,4,out a4);
				string a5;
				checkType(l,5,out a5);
				string a6;
				checkType(l,6,out a6);
				var ret=ComfirmPopSpecial.Popup(a1,a2,a3,a4,a5,a6);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(ComfirmPopSpecial.ComfirmAction))){
				string a1;
				checkType(l,1,out a1);
				ComfirmPopSpecial.ComfirmAction a2;
				LuaDelegation.checkDelegate(l,2,out a2);
				var ret=ComfirmPopSpecial.Popup(a1,a2);
				pushValue(l,ret);
				return 1;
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
	static public int Init(IntPtr l) {
		try {
			ComfirmPopSpecial self=(ComfirmPopSpecial)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ComfirmPopSpecial");
		// Popup_s is registered as a static Popup, while Init needs a form instance.
		addMember(l,Popup_s);
		addMember(l,Init);
		createTypeMetatable(l,constructor, typeof(ComfirmPopSpecial),typeof(MFUIFormBase));
	}
}
