/*
 * Binds OnAttackTrigger for Lua with a parameterless constructor and a readable, writable integer
 * SkillID. reg names AbstractTriggerEvent as the base, so Clone from that binding also works on
 * these objects. They can also be assigned to UnitTriggerTemplate.Event.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonAI_Zone_UnitTriggers_OnAttackTrigger : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggers.OnAttackTrigger o;
			o=new CommonAI.Zone.UnitTriggers.OnAttackTrigger();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SkillID(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggers.OnAttackTrigger self=(CommonAI.Zone.UnitTriggers.OnAttackTrigger)checkSelf(l);
			pushValue(l,self.SkillID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// self comes from index 1 and the new SkillID from index 2. Nothing is pushed back, so the
	/// callback returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SkillID(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggers.OnAttackTrigger self=(CommonAI.Zone.UnitTriggers.OnAttackTrigger)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.SkillID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// SkillID is registered per-instance with both accessors; the base-type argument links this
	/// metatable to AbstractTriggerEvent's.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.UnitTriggers.OnAttackTrigger");
		addMember(l,"SkillID",get_SkillID,set_SkillID,true);
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.UnitTriggers.OnAttackTrigger),typeof(CommonAI.Zone.UnitTriggers.AbstractTriggerEvent));
	}
}
