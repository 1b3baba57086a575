/*
 * Gives Lua scripts the static role requests of RoleSession. Most wrappers read positional
 * arguments and turn the Lua function among them into the matching Callback_Role delegate. They
 * then call RoleSession and return nothing, so replies reach Lua only through that callback.
 * OnRoleInited_s is the exception: it takes an array of RoleView data and no callback. Errors from
 * argument checks or from RoleSession become Lua errors with the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_RoleSession : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			RoleSession o;
			o=new RoleSession();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnRoleInited_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.RoleView[] a1;
			// The RoleView array is built from the Lua value at index 1. A value that cannot be
			// converted raises an error before OnRoleInited runs.
			checkType(l,1,out a1);
			RoleSession.OnRoleInited(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetName_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			com.GardeVan.Protocol.Callback_Role_setSexAndName a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			// The argument order is string, int, string, then the callback at index 4.
			RoleSession.SetName(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Rename_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Role_rename a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			// Reads one string and then the rename callback.
			RoleSession.Rename(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RandomName_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Role_randomName a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			// The int at index 1 comes before the callback.
			RoleSession.RandomName(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LevelUp_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Role_levelUp a1;
			LuaDelegation.checkDelegate(l,1,out a1);
			// The callback is the only argument.
			RoleSession.LevelUp(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSalary_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Role_salary a1;
			LuaDelegation.checkDelegate(l,1,out a1);
			RoleSession.GetSalary(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setHeadImage_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Role_setHeadImage a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			RoleSession.setHeadImage(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setHeadBorder_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Role_setHeadImage a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			// Uses the same callback type as setHeadImage_s, so one Lua handler fits both.
			RoleSession.setHeadBorder(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int readActivityAnnounce_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Role_readActivityAnnounce a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			// readActivityAnnounce_s and completeGuide_s both read an int and then their callback.
			RoleSession.readActivityAnnounce(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int completeGuide_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Role_completeGuide a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			RoleSession.completeGuide(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getDuelStrategyConfig_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Role_getDuelStrategyConfig a1;
			LuaDelegation.checkDelegate(l,1,out a1);
			RoleSession.getDuelStrategyConfig(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getActivityAnnounce_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Role_getActivityAnnounce a1;
			LuaDelegation.checkDelegate(l,1,out a1);
			RoleSession.getActivityAnnounce(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getRoleHeros_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Role_getRoleHeros a1;
			LuaDelegation.checkDelegate(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			// The callback comes first and the string second here, the reverse of the other
			// wrappers in this class.
			RoleSession.getRoleHeros(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"RoleSession");
		// Names ending in _s lose the suffix and are added as static functions, so scripts call
		// RoleSession.SetName(...).
		addMember(l,OnRoleInited_s);
		addMember(l,SetName_s);
		addMember(l,Rename_s);
		addMember(l,RandomName_s);
		addMember(l,LevelUp_s);
		addMember(l,GetSalary_s);
		addMember(l,setHeadImage_s);
		addMember(l,setHeadBorder_s);
		addMember(l,readActivityAnnounce_s);
		addMember(l,completeGuide_s);
		addMember(l,getDuelStrategyConfig_s);
		addMember(l,getActivityAnnounce_s);
		addMember(l,getRoleHeros_s);
		// Registering constructor lets Lua call RoleSession() for a new instance, though each
		// member added above is static.
		createTypeMetatable(l,constructor, typeof(RoleSession));
	}
}
