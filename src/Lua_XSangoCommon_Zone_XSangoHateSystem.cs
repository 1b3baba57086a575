/*
 * Exposes the C# hate-system object XSangoCommon.Zone.XSangoHateSystem to Lua scripts through
 * SLua. Each static method is a native callback that follows the same path: it takes the target
 * object from the Lua stack, reads any further arguments from the following stack slots, and calls
 * the matching C# member. It then pushes any result back and returns how many values it pushed.
 * Any exception is turned into a Lua error carrying the exception text, so a script sees a failure
 * rather than a crash. None of the callbacks works until reg has run against a Lua state, because
 * reg builds the type table and metatable that route Lua calls to them.
 */
using System;
using System.Collections.Generic;
using SLua;
using LuaInterface;

/// <summary>
/// Holds no state of its own; every callback works only on the Lua stack and the object it pulls
/// from it, so one set of callbacks serves all Lua states and instances.
/// </summary>
public class Lua_XSangoCommon_Zone_XSangoHateSystem : LuaObject {
	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua code call this static method under
	/// ahead-of-time compilation; every callback in the class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem o;
			CommonAI.Zone.Instance.InstanceUnit a1;
			// Reads the unit from slot 2, so slot 1 is skipped and a script passes the owning unit
			// as the first argument it supplies to the constructor call. A value of the wrong type
			// makes checkType throw, which the catch turns into a Lua error.
			checkType<CommonAI.Zone.Instance.InstanceUnit>(l, 2,out a1);
			o=new XSangoCommon.Zone.XSangoHateSystem(a1);
			// The new hate system goes back to Lua as the single result, which is why the method
			// returns 1.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error with the full exception text, including its stack
			// trace. The return 0 after it only matters if that call returns.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHated(IntPtr l) {
		try {
			// checkSelf takes the receiver from slot 1, so Lua must call this with colon syntax.
			// The cast throws if slot 1 holds some other type, and that throw ends up in the catch
			// as a Lua error.
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit v;
			// The unit comes from the C# hate system unchanged; if it is null, pushValue hands Lua
			// whatever SLua uses for null, usually nil.
			v=self.GetHated();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FreshHateList(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			self.FreshHateList();
			// Returns 0 because FreshHateList has no result to push, so the Lua caller receives no
			// values.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Compare(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			CommonAI.Zone.Helper.HateSystem.HateInfo a1;
			// Both HateInfo values sit after self, in slots 2 and 3, in the order Compare receives
			// them; swapping them in Lua swaps the arguments here.
			checkType<CommonAI.Zone.Helper.HateSystem.HateInfo>(l,2,out a1);
			CommonAI.Zone.Helper.HateSystem.HateInfo a2;
			checkType<CommonAI.Zone.Helper.HateSystem.HateInfo>(l,3,out a2);
			System.Int32 v;
			// The int result is pushed as a Lua number. Its sign convention is whatever Compare in
			// XSangoHateSystem defines.
			v=self.Compare(a1,a2);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitFirstTarget(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			self.InitFirstTarget();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setRealTimeFresh(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			// The bool is read from slot 2 with the non-generic checkType overload for primitive
			// values; a non-boolean argument throws and becomes a Lua error.
			checkType(l,2,out a1);
			self.setRealTimeFresh(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddAllianceUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			XSangoCommon.Zone.XSangoUnit a1;
			// The add, contain and remove wrappers for both the alliance and the enemy list read
			// one XSangoUnit from slot 2 in this same way.
			checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out a1);
			self.AddAllianceUnit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AllianceListContainUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			XSangoCommon.Zone.XSangoUnit a1;
			checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out a1);
			System.Boolean v;
			// The bool from AllianceListContainUnit is pushed as a Lua boolean, giving one result.
			v=self.AllianceListContainUnit(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveAllianceUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			XSangoCommon.Zone.XSangoUnit a1;
			checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out a1);
			self.RemoveAllianceUnit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddEnemyUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			XSangoCommon.Zone.XSangoUnit a1;
			checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out a1);
			self.AddEnemyUnit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EnemyListContainUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			XSangoCommon.Zone.XSangoUnit a1;
			checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out a1);
			System.Boolean v;
			v=self.EnemyListContainUnit(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveEnemyUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			XSangoCommon.Zone.XSangoUnit a1;
			checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out a1);
			self.RemoveEnemyUnit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAllianceUnitList(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Collections.Generic.List<XSangoCommon.Zone.XSangoUnit> v;
			// The list object returned by GetAllianceUnitList is pushed as is; this wrapper builds
			// no copy of its own.
			v=self.GetAllianceUnitList();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyUnitList(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Collections.Generic.List<XSangoCommon.Zone.XSangoUnit> v;
			v=self.GetEnemyUnitList();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetWeakestUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			// In each unit-picking wrapper the boolean in slot 2 is passed straight to the C#
			// method with no change; its meaning is set by XSangoHateSystem.
			checkType(l,2,out a1);
			XSangoCommon.Zone.XSangoUnit v;
			// The chosen unit, possibly null, is the only result pushed back to Lua.
			v=self.GetWeakestUnit(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFarestUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			XSangoCommon.Zone.XSangoUnit v;
			v=self.GetFarestUnit(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetClosestUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			XSangoCommon.Zone.XSangoUnit v;
			v=self.GetClosestUnit(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRandomUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			XSangoCommon.Zone.XSangoUnit v;
			v=self.GetRandomUnit(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMP1STUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			XSangoCommon.Zone.XSangoUnit v;
			v=self.GetMP1STUnit(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMPLastUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			XSangoCommon.Zone.XSangoUnit v;
			v=self.GetMPLastUnit(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMagic1STUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			XSangoCommon.Zone.XSangoUnit v;
			v=self.GetMagic1STUnit(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCombatValue1STUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			XSangoCommon.Zone.XSangoUnit v;
			v=self.GetCombatValue1STUnit(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAppointIndexUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			// GetAppointIndexUnit takes the boolean in slot 2 and an Int32 index in slot 3, in
			// that order. Any range checking on the index is left to the C# method.
			checkType(l,3,out a2);
			XSangoCommon.Zone.XSangoUnit v;
			v=self.GetAppointIndexUnit(a1,a2);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPowerUnitList(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Collections.Generic.List<XSangoCommon.Zone.XSangoUnit> v;
			// Like the other unit pickers, GetPowerUnitList gets the boolean from slot 2 as is,
			// and its resulting list is pushed as one value.
			v=self.GetPowerUnitList(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMagicUnitList(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Collections.Generic.List<XSangoCommon.Zone.XSangoUnit> v;
			v=self.GetMagicUnitList(a1);
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLastClosestUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit v;
			// Takes no argument beyond self and returns the InstanceUnit from GetLastClosestUnit
			// as one value.
			v=self.GetLastClosestUnit();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_targetInsUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			// Property getter, called when a script reads targetInsUnit; it pushes the field's
			// current value.
			pushValue(l,self.targetInsUnit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_targetInsUnit(IntPtr l) {
		try {
			XSangoCommon.Zone.XSangoHateSystem self=(XSangoCommon.Zone.XSangoHateSystem)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit v;
			// Property setter: the new value comes from slot 2 and is written directly to the
			// field. A value of the wrong type throws, becomes a Lua error, and leaves the field
			// unchanged.
			checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out v);
			self.targetInsUnit=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers the binding in one Lua state. The order matters: getTypeTable opens the table,
	/// addMember fills it, and createTypeMetatable must come last to complete the type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"XSangoCommon.Zone.XSangoHateSystem");
		// Each addMember call exposes a callback under the name of its method, so renaming a
		// wrapper changes the name scripts must use.
		addMember(l,GetHated);
		addMember(l,FreshHateList);
		addMember(l,Compare);
		addMember(l,InitFirstTarget);
		addMember(l,setRealTimeFresh);
		addMember(l,AddAllianceUnit);
		addMember(l,AllianceListContainUnit);
		addMember(l,RemoveAllianceUnit);
		addMember(l,AddEnemyUnit);
		addMember(l,EnemyListContainUnit);
		addMember(l,RemoveEnemyUnit);
		addMember(l,GetAllianceUnitList);
		addMember(l,GetEnemyUnitList);
		addMember(l,GetWeakestUnit);
		addMember(l,GetFarestUnit);
		addMember(l,GetClosestUnit);
		addMember(l,GetRandomUnit);
		addMember(l,GetMP1STUnit);
		addMember(l,GetMPLastUnit);
		addMember(l,GetMagic1STUnit);
		addMember(l,GetCombatValue1STUnit);
		addMember(l,GetAppointIndexUnit);
		addMember(l,GetPowerUnitList);
		addMember(l,GetMagicUnitList);
		addMember(l,GetLastClosestUnit);
		// Joins the getter and setter under one property name; the final true marks it as an
		// instance member rather than a static one.
		addMember(l,"targetInsUnit",get_targetInsUnit,set_targetInsUnit,true);
		// Attaches the constructor and names HateSystem as the parent type, so methods bound for
		// HateSystem are reached through this type's metatable as well.
		createTypeMetatable(l,constructor, typeof(XSangoCommon.Zone.XSangoHateSystem),typeof(CommonAI.Zone.Helper.HateSystem));
	}
}
