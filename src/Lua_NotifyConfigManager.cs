/*
 * Binds NotifyConfigManager for Lua. It exposes a constructor, three methods that update or remove
 * notifications, and GetAllSettingConfig, which returns a value. Each method wrapper needs the
 * manager object in slot 1 and reads its arguments from slot 2 onward.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_NotifyConfigManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			NotifyConfigManager o;
			o=new NotifyConfigManager();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateFixtimeNotifications(IntPtr l) {
		try {
			NotifyConfigManager self=(NotifyConfigManager)checkSelf(l);
			self.UpdateFixtimeNotifications();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 is read as an int and slot 3 as a 64-bit long, so the second argument accepts a wider
	/// range than the first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateNotification(IntPtr l) {
		try {
			NotifyConfigManager self=(NotifyConfigManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			long a2;
			checkType(l,3,out a2);
			self.UpdateNotification(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveNotification(IntPtr l) {
		try {
			NotifyConfigManager self=(NotifyConfigManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.RemoveNotification(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The only wrapper here that returns something. Whatever GetAllSettingConfig builds is pushed
	/// as one Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAllSettingConfig(IntPtr l) {
		try {
			NotifyConfigManager self=(NotifyConfigManager)checkSelf(l);
			var ret=self.GetAllSettingConfig();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Adds the four methods to the type table, then creates the metatable with the constructor.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"NotifyConfigManager");
		addMember(l,UpdateFixtimeNotifications);
		addMember(l,UpdateNotification);
		addMember(l,RemoveNotification);
		addMember(l,GetAllSettingConfig);
		createTypeMetatable(l,constructor, typeof(NotifyConfigManager));
	}
}
