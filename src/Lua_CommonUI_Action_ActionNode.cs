/*
 * Binds CommonUI.Action.ActionNode for Lua, with CommonUI.Node.DisplayNode as its base type. The
 * constructor takes either nothing or a string. The other callbacks manage the node's actions
 * (add, test, remove one, remove all) and its lifetime through Dispose. UserData lets Lua attach
 * any value to a node.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Action_ActionNode : LuaObject {
	/// <summary>
	/// matchType with no types after the start index matches only when nothing follows index 1, so
	/// a bare call uses the parameterless constructor. A single string argument selects the string
	/// overload. Anything else raises "New object failed."
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2)){
				CommonUI.Action.ActionNode o;
				o=new CommonUI.Action.ActionNode();
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(string))){
				string a1;
				checkType(l,2,out a1);
				CommonUI.Action.ActionNode o;
				o=new CommonUI.Action.ActionNode(a1);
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
	/// Takes no arguments and pushes whatever getData returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getData(IntPtr l) {
		try {
			CommonUI.Action.ActionNode self=(CommonUI.Action.ActionNode)checkSelf(l);
			var ret=self.getData();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Accepts any object that checkType can read as IAction from index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddAction(IntPtr l) {
		try {
			CommonUI.Action.ActionNode self=(CommonUI.Action.ActionNode)checkSelf(l);
			CommonUI.Action.IAction a1;
			checkType(l,2,out a1);
			self.AddAction(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the result of HasAction for the IAction at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasAction(IntPtr l) {
		try {
			CommonUI.Action.ActionNode self=(CommonUI.Action.ActionNode)checkSelf(l);
			CommonUI.Action.IAction a1;
			checkType(l,2,out a1);
			var ret=self.HasAction(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes two arguments in order: the action from index 2 and a bool from index 3, both passed
	/// unchanged to RemoveAction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveAction(IntPtr l) {
		try {
			CommonUI.Action.ActionNode self=(CommonUI.Action.ActionNode)checkSelf(l);
			CommonUI.Action.IAction a1;
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			self.RemoveAction(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveAllActions(IntPtr l) {
		try {
			CommonUI.Action.ActionNode self=(CommonUI.Action.ActionNode)checkSelf(l);
			self.RemoveAllActions();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Forwards to Dispose. This binding does not stop Lua from calling other members on the node
	/// afterwards.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			CommonUI.Action.ActionNode self=(CommonUI.Action.ActionNode)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UserData(IntPtr l) {
		try {
			CommonUI.Action.ActionNode self=(CommonUI.Action.ActionNode)checkSelf(l);
			pushValue(l,self.UserData);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads index 2 as a plain object, so a number, string, table or wrapped C# object can all be
	/// stored. get_UserData pushes the same value back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UserData(IntPtr l) {
		try {
			CommonUI.Action.ActionNode self=(CommonUI.Action.ActionNode)checkSelf(l);
			object v;
			checkType(l,2,out v);
			self.UserData=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Six methods and the per-instance UserData property are added, then the metatable is created
	/// with the two-way constructor and DisplayNode as base.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.ActionNode");
		addMember(l,getData);
		addMember(l,AddAction);
		addMember(l,HasAction);
		addMember(l,RemoveAction);
		addMember(l,RemoveAllActions);
		addMember(l,Dispose);
		addMember(l,"UserData",get_UserData,set_UserData,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Action.ActionNode),typeof(CommonUI.Node.DisplayNode));
	}
}
