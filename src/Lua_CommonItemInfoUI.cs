/*
 * Binds CommonItemInfoUI for Lua, with MFUIFormBase as its base type. Its constructor supports two
 * argument shapes. The other callbacks take self plus at most one argument, forward the call to
 * the form, and return nothing. This binding has the same setters as CommonFormationBuffUI plus
 * SetShowPrice and SetNumName.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonItemInfoUI : LuaObject {
	/// <summary>
	/// Two argument shapes are accepted: a single PropsItemData, or a PropsConfig, an int and a
	/// bool at stack positions 2, 3 and 4. For example, a call with a PropsConfig and a number but
	/// no bool matches neither branch and raises "New object failed."
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(PropsItemData))){
				PropsItemData a1;
				checkType(l,2,out a1);
				CommonItemInfoUI o;
				o=new CommonItemInfoUI(a1);
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(PropsConfig),typeof(int),typeof(bool))){
				PropsConfig a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				bool a3;
				checkType(l,4,out a3);
				CommonItemInfoUI o;
				o=new CommonItemInfoUI(a1,a2,a3);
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
	static public int Init(IntPtr l) {
		try {
			CommonItemInfoUI self=(CommonItemInfoUI)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			CommonItemInfoUI self=(CommonItemInfoUI)checkSelf(l);
			self.Show();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The Lua function at index 2 becomes an SLua.LuaFunction before it reaches the form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSureHandler(IntPtr l) {
		try {
			CommonItemInfoUI self=(CommonItemInfoUI)checkSelf(l);
			SLua.LuaFunction a1;
			checkType(l,2,out a1);
			self.SetSureHandler(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonText(IntPtr l) {
		try {
			CommonItemInfoUI self=(CommonItemInfoUI)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.SetButtonText(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRichText(IntPtr l) {
		try {
			CommonItemInfoUI self=(CommonItemInfoUI)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.SetRichText(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a bool from index 2 and forwards it unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetShowPrice(IntPtr l) {
		try {
			CommonItemInfoUI self=(CommonItemInfoUI)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.SetShowPrice(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a string from index 2 and forwards it unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetNumName(IntPtr l) {
		try {
			CommonItemInfoUI self=(CommonItemInfoUI)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.SetNumName(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Seven instance methods are added to the type table before the metatable is created with the
	/// constructor and the MFUIFormBase base.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonItemInfoUI");
		addMember(l,Init);
		addMember(l,Show);
		addMember(l,SetSureHandler);
		addMember(l,SetButtonText);
		addMember(l,SetRichText);
		addMember(l,SetShowPrice);
		addMember(l,SetNumName);
		createTypeMetatable(l,constructor, typeof(CommonItemInfoUI),typeof(MFUIFormBase));
	}
}
