/*
 * Exposes HeroMonsterConfig to Lua through SLua. Each static callback receives the Lua state
 * pointer, reads its arguments from the Lua stack, and calls into HeroMonsterConfig. It then
 * pushes any result back and returns how many values it pushed, which is what Lua uses as the
 * result count. Instance callbacks get their target object from stack slot 1 through checkSelf,
 * and setters take the new value from slot 2. Static lookups read their arguments from slot 1
 * onward. reg must run against a Lua state before any of this is reachable: it builds the type
 * table, attaches every callback, and ends by creating the metatable with constructor. Every
 * callback turns a .NET exception into a Lua error carrying the exception text.
 */
using System;
using UnityEngine;
using System.Security;

/// <summary>
/// Holds only static callbacks and an empty constructor. pushValue, checkSelf, checkType,
/// addMember, getTypeTable and createTypeMetatable are called unqualified because they come from
/// the SLua.LuaObject base class.
/// </summary>
public class Lua_HeroMonsterConfig : SLua.LuaObject
{
	/// <summary>
	/// The class keeps no fields, so there is nothing to set up here; all behaviour lives in the
	/// static callbacks below.
	/// </summary>
	public Lua_HeroMonsterConfig()
    {

    }

	/// <summary>
	/// The MonoPInvokeCallback attribute names the LuaCSFunction delegate type so that, in
	/// ahead-of-time builds, this static method can be handed to the Lua runtime as a native
	/// callback. The same attribute sits on every callback in the class.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l)
	{
		try
		{
			// Runs when Lua calls the type as a constructor. No stack slot is read, so any
			// arguments Lua passes are ignored and a default HeroMonsterConfig is built.
			HeroMonsterConfig o = new HeroMonsterConfig();
			// Pushes the new object onto the Lua stack. Returning 1 tells Lua that exactly one
			// result is waiting there.
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// luaL_error raises a Lua error whose text is e.ToString(), which includes the
			// exception type, message and stack trace, so a Lua pcall sees the full .NET failure.
			// The following return 0 means no results if control ever comes back here.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetUnitDimic(System.IntPtr l)
	{
		try
		{
			// checkSelf takes the receiver from stack slot 1, so Lua must pass the
			// HeroMonsterConfig as the first argument. If that value is some other type, the cast
			// throws InvalidCastException, which the catch below turns into a Lua error.
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			XSanguoUnitDimic o = self.GetUnitDimic();
			// The (object) cast makes the call use pushValue's object overload instead of a
			// type-specific one. The XSanguoUnitDimic result is therefore pushed the way SLua
			// pushes arbitrary .NET objects.
			SLua.LuaObject.pushValue(l, (object)o);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetXSangoProp(System.IntPtr l)
	{
		try
		{
			// Same shape as GetUnitDimic: only self is read, nothing from slot 2 onward.
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			XSangoCommon.Plugin.XSangoUnitProperties o = self.GetXSangoProp();
			// The XSangoUnitProperties result is pushed through the object overload, giving one
			// value back to Lua.
			SLua.LuaObject.pushValue(l, (object)o);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetQualitySpriteName(System.IntPtr l)
	{
		try
		{
			// Reads no argument beyond self from slot 1.
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			var ret = self.GetQualitySpriteName();
			// ret keeps the declared return type of GetQualitySpriteName because there is no cast.
			// Overload resolution picks pushValue by that type, unlike the object-cast pushes used
			// for the unit-data methods.
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetQualityAdvanceSpriteName(System.IntPtr l)
	{
		try
		{
			// Mirrors GetQualitySpriteName for the advance sprite: self from slot 1, one value
			// pushed with its own static type, and 1 returned.
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			var ret = self.GetQualityAdvanceSpriteName();
			SLua.LuaObject.pushValue(l, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int QueryHeroMonsterByID_s(System.IntPtr l)
	{
		try
		{
			// Static entry point with no receiver on the stack, so its single argument sits in
			// slot 1 rather than slot 2 as in the setters.
			System.Int32 a1;
			// checkType converts the Lua value in slot 1 into an Int32 before the lookup runs.
			SLua.LuaObject.checkType(l, 1, out a1);
			var ret = HeroMonsterConfig.QueryHeroMonsterByID(a1);
			// The lookup result is pushed as object, so a successful call always yields exactly
			// one value to Lua, whatever QueryHeroMonsterByID returned.
			SLua.LuaObject.pushValue(l, (object)ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int QueryHeroMonsterByTempID_s(System.IntPtr l)
	{
		try
		{
			// Same as QueryHeroMonsterByID_s, except the Int32 in slot 1 is handed to
			// QueryHeroMonsterByTempID.
			System.Int32 a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			var ret = HeroMonsterConfig.QueryHeroMonsterByTempID(a1);
			// One object result is pushed and reported, as with the ID lookup.
			SLua.LuaObject.pushValue(l, (object)ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int QueryHeroMonsterByBoss_s(System.IntPtr l)
	{
		try
		{
			// Reads 28 strings from consecutive stack slots: a1 comes from slot 1 and a28 from
			// slot 28. A Lua caller must list its arguments in exactly the order of
			// QueryHeroMonsterByBoss's parameters, since each one is matched purely by position.
			System.String a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			System.String a2;
			SLua.LuaObject.checkType(l, 2, out a2);
			System.String a3;
			SLua.LuaObject.checkType(l, 3, out a3);
			System.String a4;
			SLua.LuaObject.checkType(l, 4, out a4);
			System.String a5;
			SLua.LuaObject.checkType(l, 5, out a5);
			System.String a6;
			SLua.LuaObject.checkType(l, 6, out a6);
			System.String a7;
			SLua.LuaObject.checkType(l, 7, out a7);
			System.String a8;
			SLua.LuaObject.checkType(l, 8, out a8);
			System.String a9;
			SLua.LuaObject.checkType(l, 9, out a9);
			System.String a10;
			SLua.LuaObject.checkType(l, 10, out a10);
			System.String a11;
			SLua.LuaObject.checkType(l, 11, out a11);
			System.String a12;
			SLua.LuaObject.checkType(l, 12, out a12);
			System.String a13;
			SLua.LuaObject.checkType(l, 13, out a13);
			System.String a14;
			SLua.LuaObject.checkType(l, 14, out a14);
			System.String a15;
			SLua.LuaObject.checkType(l, 15, out a15);
			System.String a16;
			SLua.LuaObject.checkType(l, 16, out a16);
			System.String a17;
			SLua.LuaObject.checkType(l, 17, out a17);
			System.String a18;
			SLua.LuaObject.checkType(l, 18, out a18);
			System.String a19;
			SLua.LuaObject.checkType(l, 19, out a19);
			System.String a20;
			SLua.LuaObject.checkType(l, 20, out a20);
			System.String a21;
			SLua.LuaObject.checkType(l, 21, out a21);
			System.String a22;
			SLua.LuaObject.checkType(l, 22, out a22);
			System.String a23;
			SLua.LuaObject.checkType(l, 23, out a23);
			System.String a24;
			SLua.LuaObject.checkType(l, 24, out a24);
			System.String a25;
			SLua.LuaObject.checkType(l, 25, out a25);
			System.String a26;
			SLua.LuaObject.checkType(l, 26, out a26);
			System.String a27;
			SLua.LuaObject.checkType(l, 27, out a27);
			System.String a28;
			SLua.LuaObject.checkType(l, 28, out a28);
			// Every slot has been converted before this call, so QueryHeroMonsterByBoss receives
			// plain strings. Skipping or reordering any of the reads above would shift every later
			// argument by one position.
			var ret = HeroMonsterConfig.QueryHeroMonsterByBoss(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11,a12,a13,a14,a15,a16,a17,a18,a19,a20,a21,a22,a23,a24,a25,a26,a27,a28);
			// The boss lookup result is pushed as object, giving Lua one return value.
			SLua.LuaObject.pushValue(l, (object)ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetUnitDimics_s(System.IntPtr l)
	{
		try
		{
			// The single string argument comes from slot 1. This is the static GetUnitDimics,
			// distinct from the instance GetUnitDimic above, which takes no arguments.
			System.String a1;
			SLua.LuaObject.checkType(l, 1, out a1);
			// Whatever GetUnitDimics builds from the string is pushed as one object value.
			var ret = HeroMonsterConfig.GetUnitDimics(a1);
			SLua.LuaObject.pushValue(l, (object)ret);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Template(System.IntPtr l)
	{
		try
		{
			// Property getters are reached through the member names set up in reg. Each reads self
			// from slot 1 and pushes one value, so each returns 1.
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Template is pushed through the object overload because it is a
			// HeroMonsterTemplateConfig object, not a number or string.
			SLua.LuaObject.pushValue(l, (object)self.Template);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Template(System.IntPtr l)
	{
		try
		{
			// For setters, Lua supplies the object in slot 1 and the value being assigned in slot
			// 2.
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			HeroMonsterTemplateConfig v;
			// The generic checkType is used because the value must be read as a
			// HeroMonsterTemplateConfig object reference.
			SLua.LuaObject.checkType<HeroMonsterTemplateConfig>(l, 2, out v);
			self.Template = v;
			// Setters push nothing, so they report zero results.
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Depict(System.IntPtr l)
	{
		try
		{
			// Depict has a getter only. reg registers it with a null setter, so Lua can read it
			// but no callback exists for assigning it.
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.Depict);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_icon(System.IntPtr l)
	{
		try
		{
			// icon is read-only from Lua in the same way as Depict: there is a getter here, but
			// the null setter in reg leaves no way to assign it.
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.icon);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ID(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// ID is pushed with its own type, and set_ID below reads it back as an Int32.
			SLua.LuaObject.pushValue(l, self.ID);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ID(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// The new ID comes from slot 2; slot 1 is the object being changed.
			SLua.LuaObject.checkType(l, 2, out v);
			self.ID = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Class(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Class is pushed directly with its own type, with no object cast.
			SLua.LuaObject.pushValue(l, self.Class);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Class(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// Class is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Class = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Name(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Name is pushed directly with its own type.
			SLua.LuaObject.pushValue(l, self.Name);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Name(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.String v;
			// Name is read from slot 2 as a System.String, one of only two string properties here;
			// the other is Buff.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Name = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Color(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Color is pushed with its own type.
			SLua.LuaObject.pushValue(l, self.Color);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Color(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// Color travels as an Int32 from slot 2.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Color = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_QLevel(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// QLevel is pushed directly.
			SLua.LuaObject.pushValue(l, self.QLevel);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_QLevel(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// QLevel is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.QLevel = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Star(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Star is pushed with its declared type, the same way as the other scalar getters.
			SLua.LuaObject.pushValue(l, self.Star);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Star(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Star is the only numeric property whose setter converts slot 2 into a System.Byte
			// instead of an Int32.
			System.Byte v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.Star = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LV(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// LV is pushed directly.
			SLua.LuaObject.pushValue(l, self.LV);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LV(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// LV is read from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.LV = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MTemID(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// MTemID is pushed with its own type.
			SLua.LuaObject.pushValue(l, self.MTemID);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_MTemID(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// MTemID is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.MTemID = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Enmity(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Enmity is pushed directly.
			SLua.LuaObject.pushValue(l, self.Enmity);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Enmity(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// Enmity is read from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Enmity = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsSolo(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// IsSolo is pushed with its own declared type.
			SLua.LuaObject.pushValue(l, self.IsSolo);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsSolo(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// IsSolo is converted from slot 2 as an Int32, not as a bool.
			SLua.LuaObject.checkType(l, 2, out v);
			self.IsSolo = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Valor(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Valor is pushed directly.
			SLua.LuaObject.pushValue(l, self.Valor);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Valor(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// Valor is read from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Valor = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Sober(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Sober is pushed with its own type.
			SLua.LuaObject.pushValue(l, self.Sober);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Sober(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// Sober is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Sober = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_HP(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// HP is the first of a run of combat stats; each has a getter and setter pair of this
			// same shape.
			SLua.LuaObject.pushValue(l, self.HP);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_HP(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// HP is read from slot 2 as an Int32, like every stat setter through att_AS.
			SLua.LuaObject.checkType(l, 2, out v);
			self.HP = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_STR(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// STR is pushed directly.
			SLua.LuaObject.pushValue(l, self.STR);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_STR(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// STR is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.STR = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_INT(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// INT is pushed directly.
			SLua.LuaObject.pushValue(l, self.INT);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_INT(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// INT is read from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.INT = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_DEF(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// DEF is pushed directly.
			SLua.LuaObject.pushValue(l, self.DEF);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_DEF(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// DEF is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.DEF = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_RES(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// RES is pushed directly.
			SLua.LuaObject.pushValue(l, self.RES);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_RES(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// RES is read from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.RES = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_REC(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// REC is pushed directly.
			SLua.LuaObject.pushValue(l, self.REC);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_REC(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// REC is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.REC = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Crit(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Crit is pushed directly.
			SLua.LuaObject.pushValue(l, self.Crit);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Crit(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// Crit is read from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Crit = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CritRes(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// CritRes is pushed directly.
			SLua.LuaObject.pushValue(l, self.CritRes);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_CritRes(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// CritRes is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.CritRes = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Hit(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Hit is pushed directly.
			SLua.LuaObject.pushValue(l, self.Hit);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Hit(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// Hit is read from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Hit = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_EVD(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// EVD is pushed directly.
			SLua.LuaObject.pushValue(l, self.EVD);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_EVD(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// EVD is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.EVD = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_att_AS(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// att_AS is pushed directly, under the same Lua name, underscore included.
			SLua.LuaObject.pushValue(l, self.att_AS);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_att_AS(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// att_AS is the last of the Int32 stat setters before Buff.
			SLua.LuaObject.checkType(l, 2, out v);
			self.att_AS = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Buff(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// Buff is pushed with its own type, a string, unlike the numeric stats before it.
			SLua.LuaObject.pushValue(l, self.Buff);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Buff(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.String v;
			// Buff is read from slot 2 as a System.String.
			SLua.LuaObject.checkType(l, 2, out v);
			self.Buff = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SLv1(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// SLv1 is the first of four parallel members, SLv1 to SLv4, each with an identical
			// getter and setter pair.
			SLua.LuaObject.pushValue(l, self.SLv1);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SLv1(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// SLv1 is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.SLv1 = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SLv2(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// SLv2 is pushed directly.
			SLua.LuaObject.pushValue(l, self.SLv2);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SLv2(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// SLv2 is read from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.SLv2 = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SLv3(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// SLv3 is pushed directly.
			SLua.LuaObject.pushValue(l, self.SLv3);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SLv3(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// SLv3 is converted from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.SLv3 = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SLv4(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			// SLv4 is pushed directly.
			SLua.LuaObject.pushValue(l, self.SLv4);
			return 1;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SLv4(System.IntPtr l)
	{
		try
		{
			HeroMonsterConfig self = (HeroMonsterConfig)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// SLv4 is read from slot 2 as an Int32.
			SLua.LuaObject.checkType(l, 2, out v);
			self.SLv4 = v;
			return 0;
		}
		catch (System.Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Registers every callback above on the given Lua state. It has to run before Lua code can
	/// construct a HeroMonsterConfig or touch any of its members.
	/// </summary>
	public static void reg(System.IntPtr l)
	{
		// Comes first because it opens the HeroMonsterConfig type table that each following
		// addMember call fills.
		getTypeTable(l, "HeroMonsterConfig");
		// Methods are added by delegate alone, with no explicit name string, unlike the properties
		// further down.
		addMember(l,GetUnitDimic);
		addMember(l,GetXSangoProp);
		addMember(l,GetQualitySpriteName);
		addMember(l,GetQualityAdvanceSpriteName);
		// The four callbacks ending in _s wrap static HeroMonsterConfig methods and take their
		// arguments from slot 1 onward, since there is no receiver.
		addMember(l,QueryHeroMonsterByID_s);
		addMember(l,QueryHeroMonsterByTempID_s);
		addMember(l,QueryHeroMonsterByBoss_s);
		addMember(l,GetUnitDimics_s);
		// Each property is registered with the member name Lua uses, then its getter, then its
		// setter. Both halves must be given for Lua to read and assign the property.
		addMember(l,"Template",get_Template,set_Template,true);
		// Depict and icon pass null for the setter, which makes them read-only from Lua.
		addMember(l,"Depict",get_Depict,null,true);
		addMember(l,"icon",get_icon,null,true);
		addMember(l,"ID",get_ID,set_ID,true);
		addMember(l,"Class",get_Class,set_Class,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"Color",get_Color,set_Color,true);
		addMember(l,"QLevel",get_QLevel,set_QLevel,true);
		// Star is registered like the others; its byte conversion happens only inside set_Star.
		addMember(l,"Star",get_Star,set_Star,true);
		addMember(l,"LV",get_LV,set_LV,true);
		addMember(l,"MTemID",get_MTemID,set_MTemID,true);
		addMember(l,"Enmity",get_Enmity,set_Enmity,true);
		addMember(l,"IsSolo",get_IsSolo,set_IsSolo,true);
		addMember(l,"Valor",get_Valor,set_Valor,true);
		addMember(l,"Sober",get_Sober,set_Sober,true);
		addMember(l,"HP",get_HP,set_HP,true);
		addMember(l,"STR",get_STR,set_STR,true);
		addMember(l,"INT",get_INT,set_INT,true);
		addMember(l,"DEF",get_DEF,set_DEF,true);
		addMember(l,"RES",get_RES,set_RES,true);
		addMember(l,"REC",get_REC,set_REC,true);
		addMember(l,"Crit",get_Crit,set_Crit,true);
		addMember(l,"CritRes",get_CritRes,set_CritRes,true);
		addMember(l,"Hit",get_Hit,set_Hit,true);
		addMember(l,"EVD",get_EVD,set_EVD,true);
		addMember(l,"att_AS",get_att_AS,set_att_AS,true);
		addMember(l,"Buff",get_Buff,set_Buff,true);
		addMember(l,"SLv1",get_SLv1,set_SLv1,true);
		addMember(l,"SLv2",get_SLv2,set_SLv2,true);
		addMember(l,"SLv3",get_SLv3,set_SLv3,true);
		addMember(l,"SLv4",get_SLv4,set_SLv4,true);
		// Runs last, once all members are in the table. constructor is what Lua invokes to make a
		// new HeroMonsterConfig, and typeof(HeroMonsterConfig) ties the metatable to that .NET
		// type.
		createTypeMetatable(l,constructor, typeof(HeroMonsterConfig));
	}
}
