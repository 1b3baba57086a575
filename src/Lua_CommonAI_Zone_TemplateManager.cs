/*
 * Exposes CommonAI.Zone.TemplateManager to Lua through SLua. Each static callback reads its
 * arguments from the Lua stack, calls the matching manager member, and pushes any result back. The
 * callback's return value is how many values it left on the stack. reg builds the type table from
 * these callbacks, so it has to run before Lua scripts use the type. Every callback catches
 * exceptions and re-raises them as a Lua error whose message is the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonAI_Zone_TemplateManager : LuaObject {
	/// <summary>
	/// Called from Lua with no arguments; builds a manager with the parameterless constructor and
	/// pushes it as the single return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonAI.Zone.TemplateManager o;
			o=new CommonAI.Zone.TemplateManager();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static binding: there is no self on the stack, so the factory argument is read from index 1
	/// rather than 2. Nothing is pushed, hence the return of 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setFactory_s(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceZoneFactory a1;
			checkType(l,1,out a1);
			CommonAI.Zone.TemplateManager.setFactory(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Instance callbacks unwrap self from index 1 with checkSelf and read arguments from index 2
	/// on. checkType here accepts any object registered as a TemplateBase subtype, such as
	/// UnitTriggerTemplate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add(IntPtr l) {
		try {
			CommonAI.Zone.TemplateManager self=(CommonAI.Zone.TemplateManager)checkSelf(l);
			CommonAI.Zone.TemplateBase a1;
			checkType(l,2,out a1);
			self.Add(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads an integer id from index 2 and pushes whatever getUnit returns; how an unknown id is
	/// handled is decided by TemplateManager itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getUnit(IntPtr l) {
		try {
			CommonAI.Zone.TemplateManager self=(CommonAI.Zone.TemplateManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.getUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getSkill, getSpell, getBuff, getItem and getTrigger below follow the same pattern as
	/// getUnit: integer id in, one pushed value out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getSkill(IntPtr l) {
		try {
			CommonAI.Zone.TemplateManager self=(CommonAI.Zone.TemplateManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.getSkill(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getSpell(IntPtr l) {
		try {
			CommonAI.Zone.TemplateManager self=(CommonAI.Zone.TemplateManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.getSpell(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getBuff(IntPtr l) {
		try {
			CommonAI.Zone.TemplateManager self=(CommonAI.Zone.TemplateManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.getBuff(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getItem(IntPtr l) {
		try {
			CommonAI.Zone.TemplateManager self=(CommonAI.Zone.TemplateManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.getItem(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getTrigger(IntPtr l) {
		try {
			CommonAI.Zone.TemplateManager self=(CommonAI.Zone.TemplateManager)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.getTrigger(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads the static Factory property, so it needs no self and works on the type table itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Factory(IntPtr l) {
		try {
			pushValue(l,CommonAI.Zone.TemplateManager.Factory);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Units(IntPtr l) {
		try {
			CommonAI.Zone.TemplateManager self=(CommonAI.Zone.TemplateManager)checkSelf(l);
			pushValue(l,self.Units);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Skills(IntPtr l) {
		try {
			CommonAI.Zone.TemplateManager self=(CommonAI.Zone.TemplateManager)checkSelf(l);
			pushValue(l,self.Skills);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable opens the table, the addMember calls fill it, and createTypeMetatable closes it
	/// with the constructor. Factory is registered as static (false) and Units and Skills as
	/// per-instance (true). All three pass null as setter, so Lua can read them but not assign
	/// them.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.TemplateManager");
		addMember(l,setFactory_s);
		addMember(l,Add);
		addMember(l,getUnit);
		addMember(l,getSkill);
		addMember(l,getSpell);
		addMember(l,getBuff);
		addMember(l,getItem);
		addMember(l,getTrigger);
		addMember(l,"Factory",get_Factory,null,false);
		addMember(l,"Units",get_Units,null,true);
		addMember(l,"Skills",get_Skills,null,true);
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.TemplateManager));
	}
}
