/*
 * Binds XSGValidateHPEvent to Lua so scripts can create the event, inspect it and change its HP
 * values. The object holds an integer mask and six integer HP fields (hitHP, absorbHP, reboundHP,
 * lockHP, modifyHP and setHP), each with its own getter and setter. It also has six read-only
 * IsMASK_ properties and the methods IsMask and Add, which take an HPChange as an integer. reg
 * registers all of these on the type table and names CommonAI.Zone.ObjectEvent as the base type,
 * so members bound for that type, if it is registered too, are also reachable on this object from
 * Lua.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_XSangoCommon_Plugin_XSGValidateHPEvent : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent o;
			// Creates an event for Lua whose fields start at their C# defaults.
			o=new XSangoCommon.Plugin.XSGValidateHPEvent();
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
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			XSangoCommon.Plugin.XSGValidateHPEvent.HPChange a1;
			// The HPChange comes in as the integer at slot 2, matching the values that the
			// HPChange enum table publishes.
			checkEnum(l,2,out a1);
			var ret=self.IsMask(a1);
			// Whatever IsMask returns is pushed as one value, so the callback returns 1.
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			// Any exception from the conversion or from IsMask is reported to Lua as an error
			// carrying its text.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			XSangoCommon.Plugin.XSGValidateHPEvent.HPChange a1;
			checkEnum(l,2,out a1);
			int a2;
			// Add takes the HPChange from slot 2 and the integer from slot 3, in that order. A
			// script that passes them the other way round gets a conversion error or the wrong
			// change kind.
			checkType(l,3,out a2);
			self.Add(a1,a2);
			// Add pushes nothing back, so Lua receives no result and must read fields or IsMASK_
			// properties to see its effect.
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
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			// mask is exposed as a plain integer, so Lua can read the whole value at once.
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
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			int v;
			// The whole mask is replaced with the integer from slot 2; this binding does not check
			// it against the HPChange values.
			checkType(l,2,out v);
			self.mask=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hitHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.hitHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hitHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			int v;
			// Each HP setter converts slot 2 to an int. A Lua value that cannot be converted
			// becomes a Lua error, and the field stays as it was.
			checkType(l,2,out v);
			self.hitHP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_absorbHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.absorbHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_absorbHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.absorbHP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_reboundHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.reboundHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_reboundHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.reboundHP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lockHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.lockHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_lockHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.lockHP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_modifyHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.modifyHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_modifyHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// modifyHP and setHP are separate fields, each with its own setter; writing one leaves
			// the other as it is.
			self.modifyHP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_setHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.setHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_setHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.setHP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Hit(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			// The IsMASK_ getters push whatever their property returns. Nothing in this class
			// writes them.
			pushValue(l,self.IsMASK_Hit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Absorb(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.IsMASK_Absorb);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Rebound(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.IsMASK_Rebound);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Lock(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.IsMASK_Lock);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_Modify(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.IsMASK_Modify);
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
			XSangoCommon.Plugin.XSGValidateHPEvent self=(XSangoCommon.Plugin.XSGValidateHPEvent)checkSelf(l);
			pushValue(l,self.IsMASK_Set);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"XSangoCommon.Plugin.XSGValidateHPEvent");
		addMember(l,IsMask);
		addMember(l,Add);
		// mask and the HP fields are registered with both a getter and a setter, so scripts can
		// assign them directly as well as through Add.
		addMember(l,"mask",get_mask,set_mask,true);
		addMember(l,"hitHP",get_hitHP,set_hitHP,true);
		addMember(l,"absorbHP",get_absorbHP,set_absorbHP,true);
		addMember(l,"reboundHP",get_reboundHP,set_reboundHP,true);
		addMember(l,"lockHP",get_lockHP,set_lockHP,true);
		addMember(l,"modifyHP",get_modifyHP,set_modifyHP,true);
		addMember(l,"setHP",get_setHP,set_setHP,true);
		// A null setter makes each IsMASK_ property read-only from Lua.
		addMember(l,"IsMASK_Hit",get_IsMASK_Hit,null,true);
		addMember(l,"IsMASK_Absorb",get_IsMASK_Absorb,null,true);
		addMember(l,"IsMASK_Rebound",get_IsMASK_Rebound,null,true);
		addMember(l,"IsMASK_Lock",get_IsMASK_Lock,null,true);
		addMember(l,"IsMASK_Modify",get_IsMASK_Modify,null,true);
		addMember(l,"IsMASK_Set",get_IsMASK_Set,null,true);
		// The extra type argument names ObjectEvent as the base type for Lua lookups, so the event
		// can be handled wherever that base type is bound.
		createTypeMetatable(l,constructor, typeof(XSangoCommon.Plugin.XSGValidateHPEvent),typeof(CommonAI.Zone.ObjectEvent));
	}
}
