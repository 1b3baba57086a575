/*
 * Exposes the Scheduler component to Lua. Scripts create the shared instance, reach it through the
 * static Instance property, and then schedule or unschedule work on it. schedule pushes back a
 * value of the same SchedulerEvent type that unschedule reads.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Scheduler : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateInstance_s(IntPtr l) {
		try {
			Scheduler.CreateInstance();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int schedule(IntPtr l) {
		try {
			// The Lua function at index 2 becomes a Func<bool>, followed by a float at index 3 and
			// a uint at index 4.
			Scheduler self=(Scheduler)checkSelf(l);
			System.Func<bool> a1;
			LuaDelegation.checkDelegate(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			uint a3;
			checkType(l,4,out a3);
			var ret=self.schedule(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int unschedule(IntPtr l) {
		try {
			Scheduler self=(Scheduler)checkSelf(l);
			Scheduler.SchedulerEvent a1;
			checkType(l,2,out a1);
			self.unschedule(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,Scheduler.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Scheduler");
		addMember(l,CreateInstance_s);
		addMember(l,schedule);
		addMember(l,unschedule);
		// false registers Instance as a static property, and the null setter makes it read-only.
		addMember(l,"Instance",get_Instance,null,false);
		// With a null constructor, calling the Scheduler table creates nothing. MonoBehaviour is
		// named as the base type for lookups this table does not answer.
		createTypeMetatable(l,null, typeof(Scheduler),typeof(UnityEngine.MonoBehaviour));
	}
}
