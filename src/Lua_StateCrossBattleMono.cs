/*
 * Exposes StateCrossBattleMono to Lua. GetTest returns one value, mousePush is a read-write bool,
 * and s is a delegate field that scripts can assign, add to or remove from. Every wrapper reads
 * the component from slot 1 and, where there is one, the new value from slot 2. reg registers both
 * properties as instance members and links the metatable to MonoBehaviour as the parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_StateCrossBattleMono : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTest(IntPtr l) {
		try {
			StateCrossBattleMono self=(StateCrossBattleMono)checkSelf(l);
			var ret=self.GetTest();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mousePush(IntPtr l) {
		try {
			StateCrossBattleMono self=(StateCrossBattleMono)checkSelf(l);
			pushValue(l,self.mousePush);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mousePush(IntPtr l) {
		try {
			StateCrossBattleMono self=(StateCrossBattleMono)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.mousePush=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_s(IntPtr l) {
		try {
			StateCrossBattleMono self=(StateCrossBattleMono)checkSelf(l);
			pushValue(l,self.s);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_s(IntPtr l) {
		try {
			StateCrossBattleMono self=(StateCrossBattleMono)checkSelf(l);
			StateCrossBattleMono.SimpleDelegate v;
			// checkDelegate converts the Lua value into a SimpleDelegate and returns an operation
			// code. Code 0 replaces the field, 1 appends with += and 2 detaches with -=. Any other
			// code leaves s unchanged, yet the call still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.s=v;
			else if(op==1) self.s+=v;
			else if(op==2) self.s-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"StateCrossBattleMono");
		addMember(l,GetTest);
		addMember(l,"mousePush",get_mousePush,set_mousePush,true);
		addMember(l,"s",get_s,set_s,true);
		createTypeMetatable(l,null, typeof(StateCrossBattleMono),typeof(UnityEngine.MonoBehaviour));
	}
}
