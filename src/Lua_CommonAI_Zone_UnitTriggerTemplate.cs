/*
 * Lets Lua create and edit CommonAI.Zone.UnitTriggerTemplate objects. It provides a parameterless
 * constructor plus get/set pairs for Name, Event, BuffID and SkillID. Setters take self from index
 * 1 and the new value from index 2 and assign it directly; this layer does no range or null
 * checking. reg names TemplateBase as the base type, so these objects also pass where TemplateBase
 * is expected, such as TemplateManager.Add.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonAI_Zone_UnitTriggerTemplate : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggerTemplate o;
			o=new CommonAI.Zone.UnitTriggerTemplate();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Name(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggerTemplate self=(CommonAI.Zone.UnitTriggerTemplate)checkSelf(l);
			pushValue(l,self.Name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Name is read from the stack as a string and stored without checks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Name(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggerTemplate self=(CommonAI.Zone.UnitTriggerTemplate)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Event(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggerTemplate self=(CommonAI.Zone.UnitTriggerTemplate)checkSelf(l);
			pushValue(l,self.Event);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Accepts any AbstractTriggerEvent, so an OnAttackTrigger, OnDamageHpChanged or
	/// OnDamageHpPctChanged object built in Lua can be stored here. To give several templates
	/// separate events, call Clone on the event first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Event(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggerTemplate self=(CommonAI.Zone.UnitTriggerTemplate)checkSelf(l);
			CommonAI.Zone.UnitTriggers.AbstractTriggerEvent v;
			checkType(l,2,out v);
			self.Event=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BuffID(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggerTemplate self=(CommonAI.Zone.UnitTriggerTemplate)checkSelf(l);
			pushValue(l,self.BuffID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// BuffID and SkillID below are plain int assignments; the number given from Lua is read as an
	/// int before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_BuffID(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggerTemplate self=(CommonAI.Zone.UnitTriggerTemplate)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.BuffID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SkillID(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggerTemplate self=(CommonAI.Zone.UnitTriggerTemplate)checkSelf(l);
			pushValue(l,self.SkillID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SkillID(IntPtr l) {
		try {
			CommonAI.Zone.UnitTriggerTemplate self=(CommonAI.Zone.UnitTriggerTemplate)checkSelf(l);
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
	/// All four properties are registered as per-instance with both getter and setter, so Lua can
	/// read and write each one.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.UnitTriggerTemplate");
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"Event",get_Event,set_Event,true);
		addMember(l,"BuffID",get_BuffID,set_BuffID,true);
		addMember(l,"SkillID",get_SkillID,set_SkillID,true);
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.UnitTriggerTemplate),typeof(CommonAI.Zone.TemplateBase));
	}
}
