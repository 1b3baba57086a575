/*
 * Binds XSGValidateMPEvent to Lua in the same layout as the HP event, but for MP values. Scripts
 * can create the event, read or overwrite its integer mask and seven integer MP fields (attackMP,
 * hitMP, stealMP, killRewardMP, recoverMP, skillMP and setMP), and read seven IsMASK_ properties
 * that have no setter. IsMask and Add take an MPChange passed as an integer, and Add also takes an
 * int. reg puts every member on the type table and names CommonAI.Zone.ObjectEvent as the base
 * type, so Lua member lookups can continue into that type's bindings when it is registered.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_XSangoCommon_Plugin_XSGValidateMPEvent : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent o;
			// The new event's fields start at their C# defaults; Lua fills them in through the
			// setters or through Add.
			o=new XSangoCommon.Plugin.XSGValidateMPEvent();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsMask(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			XSangoCommon.Plugin.XSGValidateMPEvent.MPChange a1;
			// The MPChange arrives as an integer at slot 2. An MPChange enum table is not shown
			// among these bindings, so scripts must pass its numeric values.
			checkEnum(l,2,out a1);
			var ret=self.IsMask(a1);
			// The value returned by IsMask is pushed once, giving Lua a single result.
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			// Exceptions from argument conversion or from IsMask itself surface in Lua as an error
			// carrying the exception text.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			XSangoCommon.Plugin.XSGValidateMPEvent.MPChange a1;
			// Slot 2 holds the MPChange and slot 3 the integer, in the order Add declares them.
			checkEnum(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			self.Add(a1,a2);
			// Add returns nothing to Lua, so its effect has to be read back through the fields,
			// mask or IsMASK_ properties.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mask(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			// The mask is handed to Lua as a raw integer rather than as separate flags.
			pushValue(l,self.mask);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mask(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// The whole mask is overwritten with the slot 2 integer; this binding does not compare
			// it with the MPChange values.
			self.mask=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_attackMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.attackMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_attackMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// Each MP setter reads an int from slot 2 and assigns it straight to its field. A
			// conversion failure becomes a Lua error before anything is assigned.
			self.attackMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hitMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.hitMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hitMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.hitMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_stealMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.stealMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_stealMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// stealMP has its own getter and setter pair, like the other MP fields, and changing
			// it leaves the others as they are.
			self.stealMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_killRewardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.killRewardMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_killRewardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.killRewardMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_recoverMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.recoverMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_recoverMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.recoverMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_skillMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.skillMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_skillMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// skillMP and setMP are written independently of each other and of mask; no setter
			// here touches any other field.
			self.skillMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_setMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.setMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_setMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.setMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Attack(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			// Like every IsMASK_ getter in this class, this pushes the property's current value
			// and has no matching setter.
			pushValue(l,self.IsMASK_Attack);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Hit(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.IsMASK_Hit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Steal(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.IsMASK_Steal);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_KillReward(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.IsMASK_KillReward);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Recover(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.IsMASK_Recover);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Skill(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			pushValue(l,self.IsMASK_Skill);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Set(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateMPEvent self=(XSangoCommon.Plugin.XSGValidateMPEvent)checkSelf(l);
			// IsMASK_Set is registered once per event type, so the HP and MP events each expose
			// their own version.
			pushValue(l,self.IsMASK_Set);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"XSangoCommon.Plugin.XSGValidateMPEvent");
		addMember(l,IsMask);
		addMember(l,Add);
		// mask and the seven MP fields are registered with both accessors and true, so each is an
		// instance property read and written through an event object.
		addMember(l,"mask",get_mask,set_mask,true);
		addMember(l,"attackMP",get_attackMP,set_attackMP,true);
		addMember(l,"hitMP",get_hitMP,set_hitMP,true);
		addMember(l,"stealMP",get_stealMP,set_stealMP,true);
		addMember(l,"killRewardMP",get_killRewardMP,set_killRewardMP,true);
		addMember(l,"recoverMP",get_recoverMP,set_recoverMP,true);
		addMember(l,"skillMP",get_skillMP,set_skillMP,true);
		addMember(l,"setMP",get_setMP,set_setMP,true);
		// A null setter leaves each IsMASK_ property read-only from Lua.
		addMember(l,"IsMASK_Attack",get_IsMASK_Attack,null,true);
		addMember(l,"IsMASK_Hit",get_IsMASK_Hit,null,true);
		addMember(l,"IsMASK_Steal",get_IsMASK_Steal,null,true);
		addMember(l,"IsMASK_KillReward",get_IsMASK_KillReward,null,true);
		addMember(l,"IsMASK_Recover",get_IsMASK_Recover,null,true);
		addMember(l,"IsMASK_Skill",get_IsMASK_Skill,null,true);
		addMember(l,"IsMASK_Set",get_IsMASK_Set,null,true);
		// Naming ObjectEvent as the base type lets Lua look up members through it when they are
		// missing here, the same as for the HP event.
		createTypeMetatable(l,constructor, typeof(XSangoCommon.Plugin.XSGValidateMPEvent),typeof(CommonAI.Zone.ObjectEvent));
	}
}
