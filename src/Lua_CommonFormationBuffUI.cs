/*
 * Binds CommonFormationBuffUI for Lua, with MFUIFormBase registered as its base type. The
 * constructor chooses between two overloads based on the type of the argument given. The other
 * callbacks take self plus at most one argument, forward the call to the form, and push nothing.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonFormationBuffUI : LuaObject {
	/// <summary>
	/// Arguments are matched from stack index 2. The branches are tried in order, a
	/// FormationBuffItem first and then a FormationBuffConfig, and the first match builds the form.
	/// Any other call, including one with no argument, raises "New object failed."
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(FormationBuffItem))){
				FormationBuffItem a1;
				checkType(l,2,out a1);
				CommonFormationBuffUI o;
				o=new CommonFormationBuffUI(a1);
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(FormationBuffConfig))){
				FormationBuffConfig a1;
				checkType(l,2,out a1);
				CommonFormationBuffUI o;
				o=new CommonFormationBuffUI(a1);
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
			CommonFormationBuffUI self=(CommonFormationBuffUI)checkSelf(l);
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
			CommonFormationBuffUI self=(CommonFormationBuffUI)checkSelf(l);
			self.Show();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The Lua function at index 2 is converted to an SLua.LuaFunction before it is handed to the
	/// form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSureHandler(IntPtr l) {
		try {
			CommonFormationBuffUI self=(CommonFormationBuffUI)checkSelf(l);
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
	/// <summary>
	/// SetButtonText and SetRichText both read a string from index 2 and pass it on unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonText(IntPtr l) {
		try {
			CommonFormationBuffUI self=(CommonFormationBuffUI)checkSelf(l);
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
			CommonFormationBuffUI self=(CommonFormationBuffUI)checkSelf(l);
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
	/// These five methods are added to the type table, then the metatable is created with the
	/// two-overload constructor and MFUIFormBase as base.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonFormationBuffUI");
		addMember(l,Init);
		addMember(l,Show);
		addMember(l,SetSureHandler);
		addMember(l,SetButtonText);
		addMember(l,SetRichText);
		createTypeMetatable(l,constructor, typeof(CommonFormationBuffUI),typeof(MFUIFormBase));
	}
}
