/*
 * Binds OnDamageHpChanged for Lua with a parameterless constructor and a readable, writable
 * integer HP. reg names AbstractTriggerEvent as the base, so Clone works on these objects and they
 * fit UnitTriggerTemplate.Event.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonAI_Zone_UnitTriggers_OnDamageHpChanged : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggers.OnDamageHpChanged o;
			o=new CommonAI.Zone.UnitTriggers.OnDamageHpChanged();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HP(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggers.OnDamageHpChanged self=(CommonAI.Zone.UnitTriggers.OnDamageHpChanged)checkSelf(l);
			pushValue(l,self.HP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The new HP comes from index 2 and is read as an int. Nothing here checks its sign or range
	/// before assigning.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HP(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggers.OnDamageHpChanged self=(CommonAI.Zone.UnitTriggers.OnDamageHpChanged)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.HP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// HP is registered per-instance with both accessors; the last argument links this type to the
	/// AbstractTriggerEvent binding.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.UnitTriggers.OnDamageHpChanged");
		addMember(l,"HP",get_HP,set_HP,true);
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.UnitTriggers.OnDamageHpChanged),typeof(CommonAI.Zone.UnitTriggers.AbstractTriggerEvent));
	}
}
