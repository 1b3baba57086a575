/*
 * Exposes XSGValidatePropertyEvent objects to Lua scripts through SLua. reg builds the type's Lua
 * table, adds the IsMask and Set methods, and binds each field or property to a getter/setter
 * pair. It then finishes with a metatable that uses constructor for creation and
 * CommonAI.Zone.ObjectEvent as the parent type. Each bound member has the same shape: read self
 * from stack index 1 and arguments from index 2 onward, touch the C# object, then push any result
 * and return how many values were pushed. Exceptions are turned into Lua errors so they never
 * leave a callback. The IsMASK_ members are getters only, and every other property is read-write.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Holds no fields: every callback below takes its object and arguments from the Lua stack passed
/// as l, so the class carries no state between calls.
/// </summary>
public class Lua_XSangoCommon_Plugin_XSGValidatePropertyEvent : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks this static method as a native callback of type LuaCSFunction.
	/// Ahead-of-time builds such as IL2CPP need this to hand the method to the Lua runtime, and
	/// every bound callback here carries the same attribute.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		// No Lua arguments are read, so calling the constructor with extra values still yields a
		// default-constructed event.
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent o;
			o=new XSangoCommon.Plugin.XSGValidatePropertyEvent();
			// Hands the new event to Lua. That Lua-side object is what later ev:IsMask, ev:Set and
			// property reads receive at index 1.
			pushValue(l,o);
			// Returning 1 tells Lua that exactly one value, the new event, is the result of the
			// call.
			return 1;
		}
		catch(Exception e) {
			// e.ToString() carries the exception type, message and C# stack trace, so the Lua
			// error shows where in the C# code the failure began.
			LuaDLL.luaL_error(l, e.ToString());
			// If control reaches this return, Lua is told that no results were pushed.
			return 0;
		}
	}
	/// <summary>
	/// Lua calls this as ev:IsMask(prop). The colon syntax puts ev at index 1 and the BaseProperty
	/// value at index 2, and the C# result is handed back as the single Lua return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsMask(IntPtr l) {
		try {
			// Calling with a dot, as in ev.IsMask(prop), shifts prop into index 1. This lookup or
			// the cast then fails, and the catch reports it as a Lua error.
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			XSangoCommon.Plugin.XSGValidatePropertyEvent.BaseProperty a1;
			// checkEnum takes the Lua value at index 2 as a BaseProperty member, the same selector
			// type that Set uses.
			checkEnum(l,2,out a1);
			// Whatever the C# IsMask returns is the only value handed back; this binding adds no
			// logic of its own.
			var ret=self.IsMask(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			// An exception thrown inside the C# IsMask also lands here, so Lua sees one error path
			// whether reading the arguments or the method itself failed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Bound as ev:Set(prop, value). For example, ev:Set(p, 120) leaves ev at index 1, p at index 2
	/// and 120 at index 3, which gives a1 = p and a2 = 120 before the C# Set is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Set(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			XSangoCommon.Plugin.XSGValidatePropertyEvent.BaseProperty a1;
			// Reads the selector the same way IsMask does, so a property value used with IsMask
			// can be passed unchanged to Set.
			checkEnum(l,2,out a1);
			int a2;
			// The value sits at index 3 because index 2 holds the selector; it is read into an
			// int.
			checkType(l,3,out a2);
			// Both arguments are read before this call, so a bad selector or value aborts the call
			// before the object is touched.
			self.Set(a1,a2);
			// Returns 0 because Set yields nothing to Lua; local r = ev:Set(p, 1) leaves r as nil.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter reached when Lua reads ev.HPMax. The object is taken from index 1 and its current
	/// HPMax is pushed as one number, so with HPMax at 3500 the read yields 3500.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HPMax(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			// An int is pushed by value, so a number already held in a Lua variable does not
			// follow later changes to HPMax on the C# side.
			pushValue(l,self.HPMax);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Runs for ev.HPMax = v in Lua. The object is at index 1 and the assigned value at index 2,
	/// which is why checkType reads index 2 here rather than index 3 as in Set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HPMax(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			// No range test is made in the binding: zero, negatives and any other int reach the
			// property unchanged, so any limit has to come from the C# side.
			checkType(l,2,out v);
			self.HPMax=v;
			// A setter returns 0 because an assignment produces no Lua values.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Follows the same read path as get_HPMax. reg pairs it with set_PhysicsAttack under the key
	/// "PhysicsAttack", so the Lua field name must match that string exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PhysicsAttack(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.PhysicsAttack);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// If checkType cannot produce an int from index 2, the assignment line is never reached and
	/// PhysicsAttack keeps its previous value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PhysicsAttack(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.PhysicsAttack=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This key uses the spelling Defense, while the magic counterpart bound further down is
	/// MagicDefence. Each Lua key is the exact string given in reg.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PhysicsDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.PhysicsDefense);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PhysicsDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.PhysicsDefense=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// MagicAttack is read and written only through this pair; nothing in this binding copies it
	/// into PhysicsAttack or any other member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MagicAttack(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.MagicAttack);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MagicAttack(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.MagicAttack=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The registered key is MagicDefence, so Lua code has to use that spelling to reach this
	/// getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MagicDefence(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.MagicDefence);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MagicDefence(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.MagicDefence=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// CriticalStrike, CriticalStrikeRate, CriticalStrikeDefense and CriticalStrikeDefenseRate are
	/// four separate int members, each with its own getter and setter. Writing one through this
	/// binding does not touch the others.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CriticalStrike(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.CriticalStrike);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CriticalStrike(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CriticalStrike=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Although named a rate, this value crosses the binding as an int, not a floating-point
	/// number, like every other Rate member here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CriticalStrikeRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.CriticalStrikeRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CriticalStrikeRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CriticalStrikeRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A read straight after ev.CriticalStrikeDefense = 40 reaches the same object, so it reflects
	/// whatever the C# member kept from that assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CriticalStrikeDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.CriticalStrikeDefense);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CriticalStrikeDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CriticalStrikeDefense=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CriticalStrikeDefenseRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.CriticalStrikeDefenseRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CriticalStrikeDefenseRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CriticalStrikeDefenseRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// RecoverHPStage and RecoverMPStage, bound further down, are independent keys; nothing in this
	/// binding links one to the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RecoverHPStage(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.RecoverHPStage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_RecoverHPStage(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.RecoverHPStage=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Because checkSelf runs first, reading HitRate from something that is not an
	/// XSGValidatePropertyEvent fails there. The failure is reported as a Lua error before any
	/// value is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HitRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.HitRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HitRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.HitRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DodgeRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.DodgeRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DodgeRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.DodgeRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// AttackSpeedRate and MoveSpeedRate are separate int keys with no shared state in this
	/// binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AttackSpeedRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.AttackSpeedRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AttackSpeedRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.AttackSpeedRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ReducePhysicsDefense and ReduceMagicDefense are plain read-write ints here; this binding
	/// never reads PhysicsDefense or MagicDefence when either is set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ReducePhysicsDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.ReducePhysicsDefense);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ReducePhysicsDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ReducePhysicsDefense=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ReduceMagicDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.ReduceMagicDefense);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ReduceMagicDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ReduceMagicDefense=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RecoverMPStage(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.RecoverMPStage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_RecoverMPStage(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.RecoverMPStage=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// MPMax, MPMaxReduceRate and MPExtra are bound as three separate ints. This getter returns
	/// MPMax alone and applies neither of the other two.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MPMax(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.MPMax);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MPMax(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.MPMax=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MPMaxReduceRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.MPMaxReduceRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MPMaxReduceRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.MPMaxReduceRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MPExtra(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.MPExtra);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MPExtra(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.MPExtra=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// KillRewardMP and DeadAwardMP are distinct keys, so a script has to read each one by its own
	/// name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_KillRewardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.KillRewardMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_KillRewardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.KillRewardMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The registered key is CricalStrikeDamageRate, spelled as here and not like the
	/// CriticalStrike members, so Lua code must use this spelling. The same holds for the AddRate
	/// and ReduceRate keys that follow.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CricalStrikeDamageRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.CricalStrikeDamageRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CricalStrikeDamageRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CricalStrikeDamageRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CricalStrikeDamageAddRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.CricalStrikeDamageAddRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CricalStrikeDamageAddRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CricalStrikeDamageAddRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CricalStrikeDamageReduceRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.CricalStrikeDamageReduceRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CricalStrikeDamageReduceRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CricalStrikeDamageReduceRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CureAllAddRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.CureAllAddRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CureAllAddRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CureAllAddRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MoveSpeedRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.MoveSpeedRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MoveSpeedRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.MoveSpeedRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// AbsorbHP, AbsorbPhyAtt and AbsorbMagAtt are three distinct int keys; this getter returns
	/// only AbsorbHP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AbsorbHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.AbsorbHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AbsorbHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.AbsorbHP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_StealMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.StealMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_StealMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.StealMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Lua receives ImmuneState as a single int, with no conversion or splitting done by this
	/// binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ImmuneState(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.ImmuneState);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ImmuneState(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ImmuneState=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ReboundPhyAtt(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.ReboundPhyAtt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ReboundPhyAtt(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ReboundPhyAtt=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AbsorbPhyAtt(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.AbsorbPhyAtt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AbsorbPhyAtt(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.AbsorbPhyAtt=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AbsorbMagAtt(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.AbsorbMagAtt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AbsorbMagAtt(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.AbsorbMagAtt=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AddAllSkillLv(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.AddAllSkillLv);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AddAllSkillLv(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.AddAllSkillLv=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// LaunchSkillInterval and LaunchSkillIntervalRate are separate int keys; this getter returns
	/// only the first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LaunchSkillInterval(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.LaunchSkillInterval);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LaunchSkillInterval(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.LaunchSkillInterval=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LaunchSkillIntervalRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.LaunchSkillIntervalRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LaunchSkillIntervalRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.LaunchSkillIntervalRate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The key is hurtPoro with a lower-case h, while its reader further down is IsMASK_HurtPoro.
	/// Lua keys are case-sensitive, so ev.HurtPoro would not reach this getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hurtPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.hurtPoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hurtPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.hurtPoro=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_defPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.defPoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_defPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.defPoro=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_magicHurtPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.magicHurtPoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_magicHurtPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.magicHurtPoro=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_magicDefPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.magicDefPoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_magicDefPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.magicDefPoro=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// curePoro and healPoro are separate keys, as are curePoro and CureAllAddRate; each is read
	/// and written on its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_curePoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.curePoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_curePoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.curePoro=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_healPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.healPoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_healPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.healPoro=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_combatValue(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.combatValue);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_combatValue(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.combatValue=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// rebirthTimeMS and rebirthTimes are two separate ints, and the MS suffix is part of the key
	/// that Lua must use.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rebirthTimeMS(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.rebirthTimeMS);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rebirthTimeMS(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.rebirthTimeMS=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rebirthTimes(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.rebirthTimes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rebirthTimes(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.rebirthTimes=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ChangeBuffLifetime(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.ChangeBuffLifetime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ChangeBuffLifetime(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ChangeBuffLifetime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DeadAwardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.DeadAwardMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DeadAwardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.DeadAwardMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes a Lua boolean, so Lua can test it directly with if ev.IsLaunchSkillAwardMP then
	/// rather than comparing it with a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsLaunchSkillAwardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsLaunchSkillAwardMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsLaunchSkillAwardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			// Reads a boolean at index 2. This and IsValidateChange are the only bool setters in
			// this binding.
			bool v;
			checkType(l,2,out v);
			self.IsLaunchSkillAwardMP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// First of the IsMASK_ getters. Each has no set_ counterpart and just pushes the named C#
	/// member, so ev.IsMASK_HPMax can be read but not assigned through this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_HPMax(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_HPMax);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_PhysicsAttack(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_PhysicsAttack);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_PhysicsDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_PhysicsDefense);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_MagicAttack(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_MagicAttack);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_MagicDefence(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_MagicDefence);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_CriticalStrike(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_CriticalStrike);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_CriticalStrikeRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_CriticalStrikeRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_CriticalStrikeDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_CriticalStrikeDefense);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_CriticalStrikeDefenseRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_CriticalStrikeDefenseRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_RecoverHPStage(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_RecoverHPStage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_HitRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_HitRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_DodgeRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_DodgeRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_AttackSpeedRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_AttackSpeedRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_ReducePhysicsDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_ReducePhysicsDefense);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_ReduceMagicDefense(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_ReduceMagicDefense);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_RecoverMPStage(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_RecoverMPStage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_MPMax(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_MPMax);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_MPMaxReduceRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_MPMaxReduceRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_MPExtra(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_MPExtra);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_KillRewardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_KillRewardMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_CricalStrikeDamageRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_CricalStrikeDamageRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_CricalStrikeDamageAddRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_CricalStrikeDamageAddRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_CricalStrikeDamageReduceRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_CricalStrikeDamageReduceRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_CureAllAddRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_CureAllAddRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_MoveSpeedRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_MoveSpeedRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_AbsorbHP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_AbsorbHP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_StealMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_StealMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_ImmuneState(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_ImmuneState);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_ReboundPhyAtt(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_ReboundPhyAtt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_AbsorbPhyAtt(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_AbsorbPhyAtt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_AbsorbMagAtt(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_AbsorbMagAtt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_AddAllSkillLv(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_AddAllSkillLv);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_LaunchSkillInterval(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_LaunchSkillInterval);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_LaunchSkillIntervalRate(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_LaunchSkillIntervalRate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The key is IsMASK_HurtPoro with a capital H, even though the matching stat key is hurtPoro.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_HurtPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_HurtPoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_DefPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_DefPoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_MagicHurtPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_MagicHurtPoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_MagicDefPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_MagicDefPoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_CurePoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_CurePoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_HealPoro(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_HealPoro);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_CombatValue(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_CombatValue);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_RebirthTimeMS(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_RebirthTimeMS);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_RebirthTimes(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_RebirthTimes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_ChangeBuffLifetime(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_ChangeBuffLifetime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_DeadAwardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_DeadAwardMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The last IsMASK_ getter. Its key repeats the Is prefix as IsMASK_IsLaunchSkillAwardMP, which
	/// Lua has to write in full.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMASK_IsLaunchSkillAwardMP(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsMASK_IsLaunchSkillAwardMP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// mask is the one member pushed as a long rather than an int or bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mask(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.mask);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Assigning ev.mask from Lua replaces the whole value in one step; this binding offers no way
	/// to change part of it other than writing the full long.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mask(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			// Reads index 2 into a long to match the type of mask.
			long v;
			checkType(l,2,out v);
			self.mask=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsValidateChange is read and written as a bool through this pair.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsValidateChange(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			pushValue(l,self.IsValidateChange);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsValidateChange(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGValidatePropertyEvent self=(XSangoCommon.Plugin.XSGValidatePropertyEvent)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsValidateChange=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Publishes the binding for the Lua state l. Until it runs, scripts in that state cannot
	/// create events or reach these members through this class.
	/// </summary>
	static public void reg(IntPtr l) {
		// getTypeTable pushes the table for this type's full name. Every addMember call below
		// writes into it and createTypeMetatable at the end completes it, so these calls keep this
		// order.
		getTypeTable(l,"XSangoCommon.Plugin.XSGValidatePropertyEvent");
		// Method bindings: IsMask and Set become callable from Lua as ev:IsMask(...) and
		// ev:Set(...).
		addMember(l,IsMask);
		addMember(l,Set);
		// Each line maps a Lua key to a getter and a setter. The trailing true marks the key as an
		// instance member, read and written on an event object rather than on the type table.
		addMember(l,"HPMax",get_HPMax,set_HPMax,true);
		addMember(l,"PhysicsAttack",get_PhysicsAttack,set_PhysicsAttack,true);
		addMember(l,"PhysicsDefense",get_PhysicsDefense,set_PhysicsDefense,true);
		addMember(l,"MagicAttack",get_MagicAttack,set_MagicAttack,true);
		addMember(l,"MagicDefence",get_MagicDefence,set_MagicDefence,true);
		addMember(l,"CriticalStrike",get_CriticalStrike,set_CriticalStrike,true);
		addMember(l,"CriticalStrikeRate",get_CriticalStrikeRate,set_CriticalStrikeRate,true);
		addMember(l,"CriticalStrikeDefense",get_CriticalStrikeDefense,set_CriticalStrikeDefense,true);
		addMember(l,"CriticalStrikeDefenseRate",get_CriticalStrikeDefenseRate,set_CriticalStrikeDefenseRate,true);
		addMember(l,"RecoverHPStage",get_RecoverHPStage,set_RecoverHPStage,true);
		addMember(l,"HitRate",get_HitRate,set_HitRate,true);
		addMember(l,"DodgeRate",get_DodgeRate,set_DodgeRate,true);
		addMember(l,"AttackSpeedRate",get_AttackSpeedRate,set_AttackSpeedRate,true);
		addMember(l,"ReducePhysicsDefense",get_ReducePhysicsDefense,set_ReducePhysicsDefense,true);
		addMember(l,"ReduceMagicDefense",get_ReduceMagicDefense,set_ReduceMagicDefense,true);
		addMember(l,"RecoverMPStage",get_RecoverMPStage,set_RecoverMPStage,true);
		addMember(l,"MPMax",get_MPMax,set_MPMax,true);
		addMember(l,"MPMaxReduceRate",get_MPMaxReduceRate,set_MPMaxReduceRate,true);
		addMember(l,"MPExtra",get_MPExtra,set_MPExtra,true);
		addMember(l,"KillRewardMP",get_KillRewardMP,set_KillRewardMP,true);
		addMember(l,"CricalStrikeDamageRate",get_CricalStrikeDamageRate,set_CricalStrikeDamageRate,true);
		addMember(l,"CricalStrikeDamageAddRate",get_CricalStrikeDamageAddRate,set_CricalStrikeDamageAddRate,true);
		addMember(l,"CricalStrikeDamageReduceRate",get_CricalStrikeDamageReduceRate,set_CricalStrikeDamageReduceRate,true);
		addMember(l,"CureAllAddRate",get_CureAllAddRate,set_CureAllAddRate,true);
		addMember(l,"MoveSpeedRate",get_MoveSpeedRate,set_MoveSpeedRate,true);
		addMember(l,"AbsorbHP",get_AbsorbHP,set_AbsorbHP,true);
		addMember(l,"StealMP",get_StealMP,set_StealMP,true);
		addMember(l,"ImmuneState",get_ImmuneState,set_ImmuneState,true);
		addMember(l,"ReboundPhyAtt",get_ReboundPhyAtt,set_ReboundPhyAtt,true);
		addMember(l,"AbsorbPhyAtt",get_AbsorbPhyAtt,set_AbsorbPhyAtt,true);
		addMember(l,"AbsorbMagAtt",get_AbsorbMagAtt,set_AbsorbMagAtt,true);
		addMember(l,"AddAllSkillLv",get_AddAllSkillLv,set_AddAllSkillLv,true);
		addMember(l,"LaunchSkillInterval",get_LaunchSkillInterval,set_LaunchSkillInterval,true);
		addMember(l,"LaunchSkillIntervalRate",get_LaunchSkillIntervalRate,set_LaunchSkillIntervalRate,true);
		// From hurtPoro through rebirthTimes the keys begin in lower case, while their IsMASK_
		// readers below capitalise the part after the prefix, as in hurtPoro and IsMASK_HurtPoro.
		// Each key must be written exactly as registered.
		addMember(l,"hurtPoro",get_hurtPoro,set_hurtPoro,true);
		addMember(l,"defPoro",get_defPoro,set_defPoro,true);
		addMember(l,"magicHurtPoro",get_magicHurtPoro,set_magicHurtPoro,true);
		addMember(l,"magicDefPoro",get_magicDefPoro,set_magicDefPoro,true);
		addMember(l,"curePoro",get_curePoro,set_curePoro,true);
		addMember(l,"healPoro",get_healPoro,set_healPoro,true);
		addMember(l,"combatValue",get_combatValue,set_combatValue,true);
		addMember(l,"rebirthTimeMS",get_rebirthTimeMS,set_rebirthTimeMS,true);
		addMember(l,"rebirthTimes",get_rebirthTimes,set_rebirthTimes,true);
		addMember(l,"ChangeBuffLifetime",get_ChangeBuffLifetime,set_ChangeBuffLifetime,true);
		addMember(l,"DeadAwardMP",get_DeadAwardMP,set_DeadAwardMP,true);
		// IsLaunchSkillAwardMP is the last read-write stat in this run, and its getter and setter
		// move a boolean instead of an int.
		addMember(l,"IsLaunchSkillAwardMP",get_IsLaunchSkillAwardMP,set_IsLaunchSkillAwardMP,true);
		// Passing null for the setter leaves IsMASK_HPMax, and every IsMASK_ key after it,
		// readable only; Lua can query them but cannot assign them through this binding.
		addMember(l,"IsMASK_HPMax",get_IsMASK_HPMax,null,true);
		addMember(l,"IsMASK_PhysicsAttack",get_IsMASK_PhysicsAttack,null,true);
		addMember(l,"IsMASK_PhysicsDefense",get_IsMASK_PhysicsDefense,null,true);
		addMember(l,"IsMASK_MagicAttack",get_IsMASK_MagicAttack,null,true);
		addMember(l,"IsMASK_MagicDefence",get_IsMASK_MagicDefence,null,true);
		addMember(l,"IsMASK_CriticalStrike",get_IsMASK_CriticalStrike,null,true);
		addMember(l,"IsMASK_CriticalStrikeRate",get_IsMASK_CriticalStrikeRate,null,true);
		addMember(l,"IsMASK_CriticalStrikeDefense",get_IsMASK_CriticalStrikeDefense,null,true);
		addMember(l,"IsMASK_CriticalStrikeDefenseRate",get_IsMASK_CriticalStrikeDefenseRate,null,true);
		addMember(l,"IsMASK_RecoverHPStage",get_IsMASK_RecoverHPStage,null,true);
		addMember(l,"IsMASK_HitRate",get_IsMASK_HitRate,null,true);
		addMember(l,"IsMASK_DodgeRate",get_IsMASK_DodgeRate,null,true);
		addMember(l,"IsMASK_AttackSpeedRate",get_IsMASK_AttackSpeedRate,null,true);
		addMember(l,"IsMASK_ReducePhysicsDefense",get_IsMASK_ReducePhysicsDefense,null,true);
		addMember(l,"IsMASK_ReduceMagicDefense",get_IsMASK_ReduceMagicDefense,null,true);
		addMember(l,"IsMASK_RecoverMPStage",get_IsMASK_RecoverMPStage,null,true);
		addMember(l,"IsMASK_MPMax",get_IsMASK_MPMax,null,true);
		addMember(l,"IsMASK_MPMaxReduceRate",get_IsMASK_MPMaxReduceRate,null,true);
		addMember(l,"IsMASK_MPExtra",get_IsMASK_MPExtra,null,true);
		addMember(l,"IsMASK_KillRewardMP",get_IsMASK_KillRewardMP,null,true);
		addMember(l,"IsMASK_CricalStrikeDamageRate",get_IsMASK_CricalStrikeDamageRate,null,true);
		addMember(l,"IsMASK_CricalStrikeDamageAddRate",get_IsMASK_CricalStrikeDamageAddRate,null,true);
		addMember(l,"IsMASK_CricalStrikeDamageReduceRate",get_IsMASK_CricalStrikeDamageReduceRate,null,true);
		addMember(l,"IsMASK_CureAllAddRate",get_IsMASK_CureAllAddRate,null,true);
		addMember(l,"IsMASK_MoveSpeedRate",get_IsMASK_MoveSpeedRate,null,true);
		addMember(l,"IsMASK_AbsorbHP",get_IsMASK_AbsorbHP,null,true);
		addMember(l,"IsMASK_StealMP",get_IsMASK_StealMP,null,true);
		addMember(l,"IsMASK_ImmuneState",get_IsMASK_ImmuneState,null,true);
		addMember(l,"IsMASK_ReboundPhyAtt",get_IsMASK_ReboundPhyAtt,null,true);
		addMember(l,"IsMASK_AbsorbPhyAtt",get_IsMASK_AbsorbPhyAtt,null,true);
		addMember(l,"IsMASK_AbsorbMagAtt",get_IsMASK_AbsorbMagAtt,null,true);
		addMember(l,"IsMASK_AddAllSkillLv",get_IsMASK_AddAllSkillLv,null,true);
		addMember(l,"IsMASK_LaunchSkillInterval",get_IsMASK_LaunchSkillInterval,null,true);
		addMember(l,"IsMASK_LaunchSkillIntervalRate",get_IsMASK_LaunchSkillIntervalRate,null,true);
		addMember(l,"IsMASK_HurtPoro",get_IsMASK_HurtPoro,null,true);
		addMember(l,"IsMASK_DefPoro",get_IsMASK_DefPoro,null,true);
		addMember(l,"IsMASK_MagicHurtPoro",get_IsMASK_MagicHurtPoro,null,true);
		addMember(l,"IsMASK_MagicDefPoro",get_IsMASK_MagicDefPoro,null,true);
		addMember(l,"IsMASK_CurePoro",get_IsMASK_CurePoro,null,true);
		addMember(l,"IsMASK_HealPoro",get_IsMASK_HealPoro,null,true);
		addMember(l,"IsMASK_CombatValue",get_IsMASK_CombatValue,null,true);
		addMember(l,"IsMASK_RebirthTimeMS",get_IsMASK_RebirthTimeMS,null,true);
		addMember(l,"IsMASK_RebirthTimes",get_IsMASK_RebirthTimes,null,true);
		addMember(l,"IsMASK_ChangeBuffLifetime",get_IsMASK_ChangeBuffLifetime,null,true);
		addMember(l,"IsMASK_DeadAwardMP",get_IsMASK_DeadAwardMP,null,true);
		addMember(l,"IsMASK_IsLaunchSkillAwardMP",get_IsMASK_IsLaunchSkillAwardMP,null,true);
		// mask is bound read-write and carries a long, unlike the int stats above it.
		addMember(l,"mask",get_mask,set_mask,true);
		// IsValidateChange is the only bool besides IsLaunchSkillAwardMP, and it is also
		// read-write.
		addMember(l,"IsValidateChange",get_IsValidateChange,set_IsValidateChange,true);
		// Finishes the type. constructor handles creation from Lua, and naming
		// CommonAI.Zone.ObjectEvent as the parent lets lookups of keys not bound here fall back to
		// that type's bindings.
		createTypeMetatable(l,constructor, typeof(XSangoCommon.Plugin.XSGValidatePropertyEvent),typeof(CommonAI.Zone.ObjectEvent));
	}
}
