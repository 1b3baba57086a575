/*
 * Exposes XSangoVirtualUnit to Lua scripts through SLua, so that script code can construct units,
 * call their combat, buff, listener and status methods, and read or write selected fields and
 * static constants. Each static wrapper receives the raw Lua state pointer, reads its arguments
 * from fixed stack slots, calls the matching C# member and pushes the results back, returning how
 * many values Lua should see. Exceptions are turned into Lua errors inside each wrapper instead of
 * crossing into native code. Nothing is visible to Lua until reg runs, which builds the type
 * table, attaches the wrappers under their names and installs the constructor.
 */
using System;
using SLua;
using XSangoCommon.Plugin;
/// <summary>
/// Holds only static callbacks and the registration routine; it keeps no state of its own, so all
/// unit state lives in the wrapped XSangoVirtualUnit instances that Lua holds references to.
/// </summary>
public class Lua_XSangoCommon_Plugin_XSangoVirtualUnit : LuaObject {
	/// <summary>
	/// The empty instance constructor plays no part in the binding, since Lua reaches the members
	/// only through the static callbacks.
	/// </summary>
	public Lua_XSangoCommon_Plugin_XSangoVirtualUnit()
	{
	}
	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a
	/// function pointer under ahead-of-time compilation, where a plain delegate could not be
	/// marshalled; the same attribute marks every callback below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Runs when Lua calls the class table. Slot 1 holds that table, passed in by the call
			// metamethod, so the three constructor arguments sit in slots 2 to 4; for example,
			// XSangoVirtualUnit(unit, info, props) in Lua maps to a1, a2 and a3 here.
			XSangoVirtualUnit o;
			CommonAI.Zone.Instance.InstanceUnit a1;
			// checkType raises an error if the value in the slot cannot be converted to the
			// requested type, and the catch below reports it, so a wrong argument order in a
			// script surfaces as a Lua error instead of a half-built unit.
			checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
			CommonAI.Zone.UnitInfo a2;
			checkType<CommonAI.Zone.UnitInfo>(l,3,out a2);
			XSangoUnitProperties a3;
			checkType<XSangoUnitProperties>(l,4,out a3);
			o=new XSangoVirtualUnit(a1,a2,a3);
			// The new object is pushed as userdata, and the 1 returned tells Lua that exactly one
			// value, the unit, is the result of the call.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error whose message is the full exception text, including
			// the managed stack trace, so the script sees why the C# call failed; the 0 after it
			// only satisfies the compiler's need for a return value.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int TryLaunchSkill(IntPtr l) {
		try {
			// Method calls made with colon syntax put the receiving unit in slot 1; checkSelf
			// reads and casts it, so calling with a dot and no receiver, or on another type, fails
			// here and goes to the catch.
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			CommonAI.Zone.SkillTemplate a1;
			checkType<CommonAI.Zone.SkillTemplate>(l,2,out a1);
			// The boolean or other result of TryLaunchSkill is pushed as the single return value;
			// a1 is whatever SkillTemplate object the script passed in slot 2.
			var ret=self.TryLaunchSkill(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int TryAddBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
			CommonAI.Zone.Instance.InstanceUnit a2;
			checkType<CommonAI.Zone.Instance.InstanceUnit>(l,3,out a2);
			CommonAI.Zone.BuffTemplate a3;
			checkType<CommonAI.Zone.BuffTemplate>(l,4,out a3);
			// a3 is passed by reference, so TryAddBuff may replace the BuffTemplate it was given.
			// Both the call's result and the final a3 are pushed, which is why the wrapper returns
			// 2.
			var ret=self.TryAddBuff(a1,a2,ref a3);
			pushValue(l,ret);
			// Lua has no out or ref parameters, so the possibly changed template comes back as a
			// second result; a script writes ok, buff = unit:TryAddBuff(src, dst, tmpl) to receive
			// both.
			pushValue(l,a3);
			return 2;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int TrySummonUnit(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
			CommonAI.Zone.SummonUnit a2;
			checkType<CommonAI.Zone.SummonUnit>(l,3,out a2);
			CommonAI.Zone.UnitInfo a3;
			checkType<CommonAI.Zone.UnitInfo>(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			// Both a3 and a4 are by-reference arguments; after the call their current values are
			// pushed behind the result, giving Lua three results in the order result, UnitInfo,
			// string.
			var ret=self.TrySummonUnit(a1,a2,ref a3,ref a4);
			pushValue(l,ret);
			pushValue(l,a3);
			pushValue(l,a4);
			// The count must match the three pushValue calls above; returning fewer would drop the
			// updated UnitInfo or string from what the script receives.
			return 3;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnUnitDead(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
			// OnUnitDead returns nothing, so no value is pushed and the wrapper returns 0; a
			// script that assigns its result gets nil.
			self.OnUnitDead(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnHit(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			XSangoCommon.Plugin.XSangoVirtualUnit a1;
			// The attacker in slot 2 is read as an XSangoVirtualUnit, not as the broader
			// InstanceUnit used by other wrappers, so scripts must pass a wrapped virtual unit
			// here.
			checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,2,out a1);
			CommonAI.Zone.Instance.Formula.AttackSource a2;
			checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l,3,out a2);
			var ret=self.OnHit(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnTriggerStart(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
			CommonAI.Zone.Instance.InstanceUnit.TriggerState a2;
			checkType<CommonAI.Zone.Instance.InstanceUnit.TriggerState>(l,3,out a2);
			CommonAI.Zone.Instance.InstanceUnit a3;
			checkType<CommonAI.Zone.Instance.InstanceUnit>(l,4,out a3);
			self.OnTriggerStart(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CalBuffEffect(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			XSangoCommon.Plugin.XSangoVirtualUnit a1;
			checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,2,out a1);
			CommonAI.Zone.Instance.Formula.AttackSource a2;
			checkType<CommonAI.Zone.Instance.Formula.AttackSource>(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			// The integer in slot 4 is converted with checkType, which rejects a value Lua cannot
			// present as an Int32; the computed result goes back as one value.
			var ret=self.CalBuffEffect(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CalHPLockEffect(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The single integer argument and the single result map straight through; no clamping
			// or checking of the value happens in the wrapper.
			var ret=self.CalHPLockEffect(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ChangeMoveSpeedRate(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.ChangeMoveSpeedRate(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ChangeLaunchSkillInterval(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.ChangeLaunchSkillInterval(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int UpdateLaunchSkillInterval(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			self.UpdateLaunchSkillInterval();
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetRebirthTimes(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Two integers are read from slots 2 and 3 in that order and passed positionally, so
			// swapping them in a script swaps them in the C# call.
			self.SetRebirthTimes(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int IsRealDead(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			// Takes no arguments beyond the receiver; the result of IsRealDead is pushed as one
			// value.
			var ret=self.IsRealDead();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Update(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			// Update is exposed so script code can drive the unit's per-frame work itself; the
			// wrapper adds no timing or guard around the call.
			self.Update();
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int AddSceneListener(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			XSangoCommon.Plugin.XSGListenerAdapter.ListenerType a1;
			// checkEnum converts the Lua value in slot 2 into the ListenerType enum, so scripts
			// pass the enum's underlying number or a bound enum value rather than a name string.
			checkEnum(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			// Three arguments from slots 2 to 4 go to AddSceneListener in order; the integer in
			// slot 3 is what RemoveSceneListener later receives from a script to take a single
			// listener off again.
			self.AddSceneListener(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveSceneListener(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.RemoveSceneListener(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ClearSceneListener(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			// Takes only the receiver; the wrapper passes nothing else and returns no values.
			self.ClearSceneListener();
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetMustCritNextAction(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			self.SetMustCritNextAction();
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetPhyDamage(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			XSangoCommon.Plugin.XSangoVirtualUnit a2;
			checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,3,out a2);
			XSangoCommon.Plugin.XSangoVirtualUnit a3;
			checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,4,out a3);
			// The integer in slot 2 is followed by two XSangoVirtualUnit arguments in slots 3 and
			// 4; GetMagicDamage and GetRecValue below read the same three slots with the same
			// types.
			var ret=self.GetPhyDamage(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetMagicDamage(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			XSangoCommon.Plugin.XSangoVirtualUnit a2;
			checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,3,out a2);
			XSangoCommon.Plugin.XSangoVirtualUnit a3;
			checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,4,out a3);
			var ret=self.GetMagicDamage(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetRecValue(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			XSangoCommon.Plugin.XSangoVirtualUnit a2;
			checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,3,out a2);
			XSangoCommon.Plugin.XSangoVirtualUnit a3;
			checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,4,out a3);
			var ret=self.GetRecValue(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnBuffBegin(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit.BuffState a1;
			checkType<CommonAI.Zone.Instance.InstanceUnit.BuffState>(l,2,out a1);
			XSangoCommon.Plugin.XSangoVirtualUnit a2;
			checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,3,out a2);
			// The BuffState in slot 2 comes from the InstanceUnit nested type, while slot 3 must
			// again be an XSangoVirtualUnit.
			self.OnBuffBegin(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnBuffUpdate(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit.BuffState a1;
			checkType<CommonAI.Zone.Instance.InstanceUnit.BuffState>(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// OnBuffUpdate takes the buff state and an integer from slot 3; as with the other
			// event hooks nothing is returned.
			self.OnBuffUpdate(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnBuffEnd(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit.BuffState a1;
			checkType<CommonAI.Zone.Instance.InstanceUnit.BuffState>(l,2,out a1);
			self.OnBuffEnd(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int IsContainBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The integer in slot 2 is the key passed to IsContainBuff; AddToBuffRemoveList,
			// RemoveTargetBuff and RemoveBuff below take a single integer the same way.
			var ret=self.IsContainBuff(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int AddToBuffRemoveList(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// AddToBuffRemoveList and SettleBuffRemoveList are exposed as separate calls, so a
			// script controls when entries queued by the first are processed by the second.
			self.AddToBuffRemoveList(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SettleBuffRemoveList(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			self.SettleBuffRemoveList();
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveTargetBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.RemoveTargetBuff(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.RemoveBuff(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CanAddBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			CommonAI.Zone.BuffTemplate a1;
			checkType<CommonAI.Zone.BuffTemplate>(l,2,out a1);
			// A BuffTemplate object, not an integer key, is expected in slot 2 here.
			var ret=self.CanAddBuff(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int UpdateUnitBattleStatus(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			self.UpdateUnitBattleStatus();
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasStunStatus(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			// This and the following Has... wrappers take no arguments and each push one result
			// from the matching C# method.
			var ret=self.HasStunStatus();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasFrozenBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			var ret=self.HasFrozenBuff();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasNOPOWERBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			var ret=self.HasNOPOWERBuff();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasNOMOVEBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			var ret=self.HasNOMOVEBuff();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasNOCONTROLBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			var ret=self.HasNOCONTROLBuff();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasSCOFFBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			var ret=self.HasSCOFFBuff();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasSilenceBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			var ret=self.HasSilenceBuff();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasInvincibleBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			var ret=self.HasInvincibleBuff();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasFearBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			var ret=self.HasFearBuff();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveFearBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			self.RemoveFearBuff();
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetScoffBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			// GetScoffBuff takes no argument, while GetMarkBuff below needs an integer in slot 2;
			// both push the returned object, which Lua receives as userdata or nil.
			var ret=self.GetScoffBuff();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetMarkBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			var ret=self.GetMarkBuff(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HasVertigoBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			var ret=self.HasVertigoBuff();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnHaloBuffBegin(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			XSangoCommon.Zone.XSangoUnit a1;
			checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out a1);
			// The halo hooks take an XSangoCommon.Zone.XSangoUnit, a different type from the
			// XSangoVirtualUnit used by the damage wrappers, so the right unit object must be
			// passed.
			self.OnHaloBuffBegin(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int FreshHaloBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			self.FreshHaloBuff();
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveHaloBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.RemoveHaloBuff(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnHaloBuffEnd(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			XSangoCommon.Zone.XSangoUnit a1;
			checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out a1);
			self.OnHaloBuffEnd(a1);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int PurgeAllDebuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			self.PurgeAllDebuff();
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int FormatLog(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Object[] a2;
			// checkParams gathers every argument from slot 3 to the top of the stack into an
			// object array, giving Lua a variable argument list that matches a params parameter;
			// with only a format string the array is empty.
			checkParams(l,3,out a2);
			self.FormatLog(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mInfo(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			// Field getters are called with the unit in slot 1 and push the field's current value;
			// mInfo, mUnit and mProp have no setter registered, so Lua can read but not replace
			// them.
			pushValue(l,self.mInfo);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mUnit(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.mUnit);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mProp(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.mProp);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_mMirrorProp(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.mMirrorProp);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_mMirrorProp(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			XSangoUnitProperties v;
			// When a script assigns unit.mMirrorProp = v, SLua calls this setter with the unit in
			// slot 1 and the new value in slot 2; the value must convert to XSangoUnitProperties
			// or the assignment raises an error.
			checkType(l,2,out v);
			self.mMirrorProp=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasStunBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.hasStunBuff);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasStunBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Boolean v;
			// The boolean flags are plain field writes with no side effects in the wrapper, so
			// setting one from Lua changes only that field and does not itself add or remove a
			// buff.
			checkType(l,2,out v);
			self.hasStunBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasNOMOVEBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.hasNOMOVEBuff);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasNOMOVEBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.hasNOMOVEBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasNOPOWERBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.hasNOPOWERBuff);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasNOPOWERBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.hasNOPOWERBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasNOCONTROLBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.hasNOCONTROLBuff);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasNOCONTROLBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.hasNOCONTROLBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasSCOFFBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.hasSCOFFBuff);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasSCOFFBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.hasSCOFFBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasSilenceBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.hasSilenceBuff);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasSilenceBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.hasSilenceBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasInvincibleBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.hasInvincibleBuff);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasInvincibleBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.hasInvincibleBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hasFearBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.hasFearBuff);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hasFearBuff(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.hasFearBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsLockHP(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.IsLockHP);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsLockHP(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// IsLockHP follows the same pattern: the value from slot 2 is stored directly into the
			// field.
			self.IsLockHP=v;
			return 0;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_NORMAL_ATTACK_MP(IntPtr l) {
		try {
			// Static constants need no receiver, so checkSelf is skipped and the value is read
			// from the class; these getters are registered as non-instance members and are reached
			// through the class table.
			pushValue(l,XSangoVirtualUnit.NORMAL_ATTACK_MP);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_NORMAL_HIT_MP(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.NORMAL_HIT_MP);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_KILL_REWARD_MP(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.KILL_REWARD_MP);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_HIT_COEFFICIENT_1(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.HIT_COEFFICIENT_1);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_HIT_COEFFICIENT_2(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.HIT_COEFFICIENT_2);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PHY_DEFENCE_CONST1(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.PHY_DEFENCE_CONST1);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PHY_DEFENCE_CONST2(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.PHY_DEFENCE_CONST2);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MAG_DEFENCE_CONST1(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.MAG_DEFENCE_CONST1);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MAG_DEFENCE_CONST2(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.MAG_DEFENCE_CONST2);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PERPER(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.PERPER);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CRIT_CONST1(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.CRIT_CONST1);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CRIT_CONST2(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.CRIT_CONST2);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CRIT_CONST3(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.CRIT_CONST3);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CRIT_CONST4(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.CRIT_CONST4);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PHY_DAMAGE(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.PHY_DAMAGE);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ARMOR_EF(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.ARMOR_EF);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MAGIC_DAMAGE(IntPtr l) {
		try {
			pushValue(l,XSangoVirtualUnit.MAGIC_DAMAGE);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_XSGScene(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			// XSGScene and the following Is... and Max... members are read-only from Lua; each
			// getter pushes the value the property returns at the moment of access.
			pushValue(l,self.XSGScene);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsImmunityInvincible(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.IsImmunityInvincible);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsImmunityDamage(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.IsImmunityDamage);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsImmunityPhysicDamage(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.IsImmunityPhysicDamage);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsImmunityMagicDamage(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.IsImmunityMagicDamage);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MaxArmorLimit(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.MaxArmorLimit);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MaxResistLimit(IntPtr l) {
		try {
			XSangoVirtualUnit self=(XSangoVirtualUnit)checkSelf(l);
			pushValue(l,self.MaxResistLimit);
			return 1;
		}
		catch(Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable starts the table for the full C# type name; the members added after it
		// attach to that table until createTypeMetatable finishes it, so the order of these calls
		// matters.
		getTypeTable(l,"XSangoCommon.Plugin.XSangoVirtualUnit");
		// Method wrappers are added by delegate alone, and SLua uses the method name as the Lua
		// key, so renaming a wrapper changes the name scripts must call.
		addMember(l,TryLaunchSkill);
		addMember(l,TryAddBuff);
		addMember(l,TrySummonUnit);
		addMember(l,OnUnitDead);
		addMember(l,OnHit);
		addMember(l,OnTriggerStart);
		addMember(l,CalBuffEffect);
		addMember(l,CalHPLockEffect);
		addMember(l,ChangeMoveSpeedRate);
		addMember(l,ChangeLaunchSkillInterval);
		addMember(l,UpdateLaunchSkillInterval);
		addMember(l,SetRebirthTimes);
		addMember(l,IsRealDead);
		addMember(l,Update);
		addMember(l,AddSceneListener);
		addMember(l,RemoveSceneListener);
		addMember(l,ClearSceneListener);
		addMember(l,SetMustCritNextAction);
		addMember(l,GetPhyDamage);
		addMember(l,GetMagicDamage);
		addMember(l,GetRecValue);
		addMember(l,OnBuffBegin);
		addMember(l,OnBuffUpdate);
		addMember(l,OnBuffEnd);
		addMember(l,IsContainBuff);
		addMember(l,AddToBuffRemoveList);
		addMember(l,SettleBuffRemoveList);
		addMember(l,RemoveTargetBuff);
		addMember(l,RemoveBuff);
		addMember(l,CanAddBuff);
		addMember(l,UpdateUnitBattleStatus);
		addMember(l,HasStunStatus);
		addMember(l,HasFrozenBuff);
		addMember(l,HasNOPOWERBuff);
		addMember(l,HasNOMOVEBuff);
		addMember(l,HasNOCONTROLBuff);
		addMember(l,HasSCOFFBuff);
		addMember(l,HasSilenceBuff);
		addMember(l,HasInvincibleBuff);
		addMember(l,HasFearBuff);
		addMember(l,RemoveFearBuff);
		addMember(l,GetScoffBuff);
		addMember(l,GetMarkBuff);
		addMember(l,HasVertigoBuff);
		addMember(l,OnHaloBuffBegin);
		addMember(l,FreshHaloBuff);
		addMember(l,RemoveHaloBuff);
		addMember(l,OnHaloBuffEnd);
		addMember(l,PurgeAllDebuff);
		addMember(l,FormatLog);
		// Named members take a getter, a setter or null, and a flag; true marks an instance member
		// read from an object, false a static member read from the class table.
		addMember(l,"mInfo",get_mInfo,null,true);
		addMember(l,"mUnit",get_mUnit,null,true);
		addMember(l,"mProp",get_mProp,null,true);
		// Only mMirrorProp, the has... buff flags and IsLockHP are given setters, so these are the
		// only fields a script can assign through this binding.
		addMember(l,"mMirrorProp",get_mMirrorProp,set_mMirrorProp,true);
		addMember(l,"hasStunBuff",get_hasStunBuff,set_hasStunBuff,true);
		addMember(l,"hasNOMOVEBuff",get_hasNOMOVEBuff,set_hasNOMOVEBuff,true);
		addMember(l,"hasNOPOWERBuff",get_hasNOPOWERBuff,set_hasNOPOWERBuff,true);
		addMember(l,"hasNOCONTROLBuff",get_hasNOCONTROLBuff,set_hasNOCONTROLBuff,true);
		addMember(l,"hasSCOFFBuff",get_hasSCOFFBuff,set_hasSCOFFBuff,true);
		addMember(l,"hasSilenceBuff",get_hasSilenceBuff,set_hasSilenceBuff,true);
		addMember(l,"hasInvincibleBuff",get_hasInvincibleBuff,set_hasInvincibleBuff,true);
		addMember(l,"hasFearBuff",get_hasFearBuff,set_hasFearBuff,true);
		addMember(l,"IsLockHP",get_IsLockHP,set_IsLockHP,true);
		// The constants are registered with false, matching their getters, which read the static
		// fields without any receiver.
		addMember(l,"NORMAL_ATTACK_MP",get_NORMAL_ATTACK_MP,null,false);
		addMember(l,"NORMAL_HIT_MP",get_NORMAL_HIT_MP,null,false);
		addMember(l,"KILL_REWARD_MP",get_KILL_REWARD_MP,null,false);
		addMember(l,"HIT_COEFFICIENT_1",get_HIT_COEFFICIENT_1,null,false);
		addMember(l,"HIT_COEFFICIENT_2",get_HIT_COEFFICIENT_2,null,false);
		addMember(l,"PHY_DEFENCE_CONST1",get_PHY_DEFENCE_CONST1,null,false);
		addMember(l,"PHY_DEFENCE_CONST2",get_PHY_DEFENCE_CONST2,null,false);
		addMember(l,"MAG_DEFENCE_CONST1",get_MAG_DEFENCE_CONST1,null,false);
		addMember(l,"MAG_DEFENCE_CONST2",get_MAG_DEFENCE_CONST2,null,false);
		addMember(l,"PERPER",get_PERPER,null,false);
		addMember(l,"CRIT_CONST1",get_CRIT_CONST1,null,false);
		addMember(l,"CRIT_CONST2",get_CRIT_CONST2,null,false);
		addMember(l,"CRIT_CONST3",get_CRIT_CONST3,null,false);
		addMember(l,"CRIT_CONST4",get_CRIT_CONST4,null,false);
		addMember(l,"PHY_DAMAGE",get_PHY_DAMAGE,null,false);
		addMember(l,"ARMOR_EF",get_ARMOR_EF,null,false);
		addMember(l,"MAGIC_DAMAGE",get_MAGIC_DAMAGE,null,false);
		addMember(l,"XSGScene",get_XSGScene,null,true);
		addMember(l,"IsImmunityInvincible",get_IsImmunityInvincible,null,true);
		addMember(l,"IsImmunityDamage",get_IsImmunityDamage,null,true);
		addMember(l,"IsImmunityPhysicDamage",get_IsImmunityPhysicDamage,null,true);
		addMember(l,"IsImmunityMagicDamage",get_IsImmunityMagicDamage,null,true);
		addMember(l,"MaxArmorLimit",get_MaxArmorLimit,null,true);
		addMember(l,"MaxResistLimit",get_MaxResistLimit,null,true);
		// createTypeMetatable completes the type table, attaches the constructor as the call
		// handler for the class and links the table to the C# type, so a unit constructed from Lua
		// is recognized by checkSelf in the wrappers above.
		createTypeMetatable(l,constructor, typeof(XSangoVirtualUnit));
	}
}
