/*
 * Binds XSangoCommon.Plugin.XSangoBuffProperties to Lua through SLua. Scripts can construct it,
 * serialize it with WriteExternal and ReadExternal, and read or write twelve properties. Each
 * static function is a Lua C callback that works on the Lua stack. The object is at index 1 and an
 * argument, if any, is at index 2. The return value is the number of results pushed. reg ties
 * these callbacks to Lua names under the type's table and then builds the metatable, so every
 * callback must exist before reg runs. Enum-typed properties cross into Lua as plain integers,
 * which matches the enum tables registered by the companion classes.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_XSangoCommon_Plugin_XSangoBuffProperties : LuaObject {
	public Lua_XSangoCommon_Plugin_XSangoBuffProperties()
	{
	}
	/// <summary>
	/// Called when Lua invokes the type as a constructor. It builds a default XSangoBuffProperties,
	/// pushes it as the single result and returns 1. The attribute keeps the static method callable
	/// from native Lua code on ahead-of-time runtimes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties o;
			o=new XSangoCommon.Plugin.XSangoBuffProperties();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Turns any managed exception into a Lua error that carries the full exception text.
			// luaL_error does not return normally, so the return 0 that follows only completes the
			// method's return paths.
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Serializes the object into a CommonLang.IO.IOutputStream given as the second Lua argument.
	/// The call looks like obj:WriteExternal(stream), so argument 1 is the object itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WriteExternal(IntPtr l) {
		try {
			// checkSelf reads stack index 1 as the wrapped object. If that slot does not hold an
			// XSangoBuffProperties, the cast throws and the catch block reports it as a Lua error.
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			CommonLang.IO.IOutputStream a1;
			// Reads argument 2 as an IOutputStream. If the argument has the wrong type, the
			// failure is raised here, before anything is written.
			checkType<CommonLang.IO.IOutputStream>(l,2,out a1);
			self.WriteExternal(a1);
			// Returns 0 because the call pushes no results back to Lua.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Mirror of WriteExternal. It fills this object from an IInputStream at stack index 2. Reading
	/// back a value written by WriteExternal is expected to restore the same property values, but
	/// that depends on the two methods' implementations.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReadExternal(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			CommonLang.IO.IInputStream a1;
			checkType<CommonLang.IO.IInputStream>(l,2,out a1);
			self.ReadExternal(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Getter for BuffType. It pushes the enum's underlying integer, which is one of the values
	/// listed in the XSangoBuffType Lua table, such as 101 for eVERTIGO.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BuffType(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			// pushEnum sends the integer rather than an object, so Lua code compares the result
			// against the registered enum constants.
			pushEnum(l,(int)self.BuffType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Setter for BuffType. Lua passes the new value at index 2, and the setter returns 0 because
	/// it produces no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_BuffType(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			XSangoCommon.Plugin.XSangoBuffProperties.XSangoBuffType v;
			// checkEnum takes the Lua number and converts it to XSangoBuffType, so a script may
			// pass 203 for eHPMAX.
			checkEnum<XSangoCommon.Plugin.XSangoBuffProperties.XSangoBuffType>(l,2,out v);
			self.BuffType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BuffPropType(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushEnum(l,(int)self.BuffPropType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// BuffPropType uses the attack property enum, so valid inputs are 0 (None), 1 (MAGIC) and 2
	/// (PHYSICAL), as registered by the XSangoAttackPropType binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_BuffPropType(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			XSangoCommon.Plugin.XSangoAttackProperties.XSangoAttackPropType v;
			checkEnum<XSangoCommon.Plugin.XSangoAttackProperties.XSangoAttackPropType>(l,2,out v);
			self.BuffPropType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsDispelable(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushValue(l,self.IsDispelable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Boolean setters all follow this pattern: read a Lua boolean from index 2 with checkType,
	/// then assign it. The same pattern applies to IsDebuff, IsHaloBuff, IsSuperposition,
	/// IsFromMaster, IsChangeLifetime and IsPercent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsDispelable(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsDispelable=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsDebuff(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushValue(l,self.IsDebuff);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsDebuff(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsDebuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsHaloBuff(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushValue(l,self.IsHaloBuff);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsHaloBuff(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsHaloBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EffectValue(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushValue(l,self.EffectValue);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// EffectValue is stored as an int, so checkType reads the Lua number at index 2 as an integer
	/// before assigning it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EffectValue(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.EffectValue=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EffectTimes(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushValue(l,self.EffectTimes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// EffectTimes follows the same integer read-and-assign path as EffectValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EffectTimes(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.EffectTimes=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TriggerType(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushEnum(l,(int)self.TriggerType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// TriggerType accepts the integers registered for XSGTriggerType, which are 0 for eNormal and
	/// 1 for eOnUnitDead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TriggerType(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			XSangoCommon.Plugin.XSangoBuffProperties.XSGTriggerType v;
			checkEnum<XSangoCommon.Plugin.XSangoBuffProperties.XSGTriggerType>(l,2,out v);
			self.TriggerType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsSuperposition(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushValue(l,self.IsSuperposition);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsSuperposition(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsSuperposition=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsFromMaster(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushValue(l,self.IsFromMaster);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsFromMaster(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsFromMaster=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsChangeLifetime(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushValue(l,self.IsChangeLifetime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsChangeLifetime(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsChangeLifetime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsPercent(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			pushValue(l,self.IsPercent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsPercent(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSangoBuffProperties self=(XSangoCommon.Plugin.XSangoBuffProperties)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsPercent=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Registers this binding. Member additions must happen between getTypeTable, which opens the
	/// type's table, and createTypeMetatable, which finalizes it.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"XSangoCommon.Plugin.XSangoBuffProperties");
		// Registers a method under the name of the delegate passed in, so Lua calls it as
		// obj:WriteExternal(stream).
		addMember(l,WriteExternal);
		addMember(l,ReadExternal);
		// Each property entry pairs a getter and a setter under the Lua-visible name. The final
		// true marks it as an instance member accessed through an object rather than the type.
		addMember(l,"BuffType",get_BuffType,set_BuffType,true);
		addMember(l,"BuffPropType",get_BuffPropType,set_BuffPropType,true);
		addMember(l,"IsDispelable",get_IsDispelable,set_IsDispelable,true);
		addMember(l,"IsDebuff",get_IsDebuff,set_IsDebuff,true);
		addMember(l,"IsHaloBuff",get_IsHaloBuff,set_IsHaloBuff,true);
		addMember(l,"EffectValue",get_EffectValue,set_EffectValue,true);
		addMember(l,"EffectTimes",get_EffectTimes,set_EffectTimes,true);
		addMember(l,"TriggerType",get_TriggerType,set_TriggerType,true);
		addMember(l,"IsSuperposition",get_IsSuperposition,set_IsSuperposition,true);
		addMember(l,"IsFromMaster",get_IsFromMaster,set_IsFromMaster,true);
		addMember(l,"IsChangeLifetime",get_IsChangeLifetime,set_IsChangeLifetime,true);
		addMember(l,"IsPercent",get_IsPercent,set_IsPercent,true);
		// Completes the metatable, attaches the constructor callback and associates it with the C#
		// type, so Lua can create and recognize instances.
		createTypeMetatable(l,constructor, typeof(XSangoCommon.Plugin.XSangoBuffProperties));
	}
}
