/*
 * Binds the instance methods and fields of the ScreenView component for Lua. Each wrapper resolves
 * the view from stack index 1, reads any argument from index 2, and forwards the call. needLoad is
 * the only method here that pushes a result. No constructor is registered, so scripts work only
 * with views handed to them from C#.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ScreenView : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int doLoading(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			ScreenView.DelegateLoadProgress a1;
			// The Lua function at index 2 is wrapped as a DelegateLoadProgress before doLoading
			// receives it.
			LuaDelegation.checkDelegate(l,2,out a1);
			self.doLoading(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnEnter(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			self.OnEnter();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnExit(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			self.OnExit();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnAppPause(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			bool a1;
			// The pause flag is read as a bool from index 2.
			checkType(l,2,out a1);
			self.OnAppPause(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDispose(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			self.OnDispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int needLoad(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			// The result of needLoad is the one value returned to Lua.
			var ret=self.needLoad();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Enter(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			self.Enter();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Exit(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			self.Exit();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int End(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			self.End();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_args(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			pushValue(l,self.args);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_args(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			object[] v;
			// The whole args array is replaced by the one read from index 2.
			checkType(l,2,out v);
			self.args=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_state(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			// The state is pushed as its integer value, so Lua sees a number, and set_state reads
			// it back the same way with checkEnum.
			pushEnum(l,(int)self.state);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_state(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			ScreenView.State v;
			// A number outside the State enum is read through checkEnum without a range check
			// here.
			checkEnum(l,2,out v);
			self.state=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mHUDStack(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			pushValue(l,self.mHUDStack);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mHUDStack(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			System.Collections.Generic.List<MFUIFormBase> v;
			// The HUD list of MFUIFormBase is replaced as a whole by the list read from index 2.
			checkType(l,2,out v);
			self.mHUDStack=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_name(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			pushValue(l,self.name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isRunning(IntPtr l) {
		try {
			ScreenView self=(ScreenView)checkSelf(l);
			pushValue(l,self.isRunning);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ScreenView");
		addMember(l,doLoading);
		addMember(l,OnEnter);
		addMember(l,OnExit);
		addMember(l,OnAppPause);
		addMember(l,OnDispose);
		addMember(l,needLoad);
		addMember(l,Enter);
		addMember(l,Exit);
		addMember(l,End);
		addMember(l,"args",get_args,set_args,true);
		addMember(l,"state",get_state,set_state,true);
		addMember(l,"mHUDStack",get_mHUDStack,set_mHUDStack,true);
		// A null setter makes name and isRunning read-only from Lua, while true still marks them
		// as instance members.
		addMember(l,"name",get_name,null,true);
		addMember(l,"isRunning",get_isRunning,null,true);
		// The null constructor stops Lua from creating a ScreenView by calling the table.
		// MonoBehaviour is the base type for members not registered here.
		createTypeMetatable(l,null, typeof(ScreenView),typeof(UnityEngine.MonoBehaviour));
	}
}
