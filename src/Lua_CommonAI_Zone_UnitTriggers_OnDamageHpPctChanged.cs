/*
 * Binds OnDamageHpPctChanged for Lua with a parameterless constructor and a readable, writable
 * float Percent. reg names AbstractTriggerEvent as the base, so Clone works on these objects and
 * they can be stored in UnitTriggerTemplate.Event.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonAI_Zone_UnitTriggers_OnDamageHpPctChanged : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggers.OnDamageHpPctChanged o;
			o=new CommonAI.Zone.UnitTriggers.OnDamageHpPctChanged();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Percent(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggers.OnDamageHpPctChanged self=(CommonAI.Zone.UnitTriggers.OnDamageHpPctChanged)checkSelf(l);
			pushValue(l,self.Percent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The Lua number at index 2 is read as a float, so it is stored at single precision. Nothing
	/// here clamps or rescales it: 50 and 0.5 are stored exactly as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Percent(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggers.OnDamageHpPctChanged self=(CommonAI.Zone.UnitTriggers.OnDamageHpPctChanged)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.Percent=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Percent is registered per-instance with both accessors, under AbstractTriggerEvent as base.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.UnitTriggers.OnDamageHpPctChanged");
		addMember(l,"Percent",get_Percent,set_Percent,true);
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.UnitTriggers.OnDamageHpPctChanged),typeof(CommonAI.Zone.UnitTriggers.AbstractTriggerEvent));
	}
}
