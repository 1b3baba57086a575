/*
 * Binds MoveAction for Lua in the same shape as the fade and scale wrappers. reg registers
 * GetActionType, a static ACTIONTYPE getter and the read-write TargetX and TargetY properties,
 * then links the metatable to TweenAction so inherited members resolve. Every instance callback
 * takes the object from stack slot 1 via checkSelf and converts a value argument from slot 2.
 * Exceptions are reported back to Lua as errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Action_MoveAction : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Action.MoveAction o;
			o=new CommonUI.Action.MoveAction();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetActionType(IntPtr l) {
		try {
			CommonUI.Action.MoveAction self=(CommonUI.Action.MoveAction)checkSelf(l);
			var ret=self.GetActionType();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Calls no checkSelf, because ACTIONTYPE belongs to the class, so Lua reads it from the type
	/// table without an instance. In reg it is registered with a null setter, making it read-only,
	/// and with the flag false, marking it static.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ACTIONTYPE(IntPtr l) {
		try {
			pushValue(l,CommonUI.Action.MoveAction.ACTIONTYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TargetX(IntPtr l) {
		try {
			CommonUI.Action.MoveAction self=(CommonUI.Action.MoveAction)checkSelf(l);
			pushValue(l,self.TargetX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Returns 0 because a setter pushes nothing. checkType rejects a non-numeric slot 2 with an
	/// error before TargetX is touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TargetX(IntPtr l) {
		try {
			CommonUI.Action.MoveAction self=(CommonUI.Action.MoveAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.TargetX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TargetY(IntPtr l) {
		try {
			CommonUI.Action.MoveAction self=(CommonUI.Action.MoveAction)checkSelf(l);
			pushValue(l,self.TargetY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TargetY(IntPtr l) {
		try {
			CommonUI.Action.MoveAction self=(CommonUI.Action.MoveAction)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.TargetY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Action.MoveAction");
		addMember(l,GetActionType);
		addMember(l,"ACTIONTYPE",get_ACTIONTYPE,null,false);
		addMember(l,"TargetX",get_TargetX,set_TargetX,true);
		addMember(l,"TargetY",get_TargetY,set_TargetY,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Action.MoveAction),typeof(CommonUI.Action.TweenAction));
	}
}
