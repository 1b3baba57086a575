/*
 * Exposes CommonAI.Zone.LaunchSpell to Lua through SLua, using the same pattern as the LaunchSkill
 * wrapper: a constructor, the WriteExternal and ReadExternal stream calls, and ten read-write
 * properties. Each wrapper takes the receiver from stack slot 1 and any value from slot 2. reg
 * must run against a Lua state before scripts can construct or index the type, because it builds
 * the type table and metatable that hold all these functions. An exception inside any wrapper is
 * reported back as a Lua error holding the exception text.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
public class Lua_CommonAI_Zone_LaunchSpell : LuaObject {
	/// <summary>
	/// Builds the object only with its parameterless constructor. Arguments passed from Lua after
	/// the type table in slot 1 are never read, so LaunchSpell(3) yields the same default object as
	/// LaunchSpell().
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell o;
			o = new CommonAI.Zone.LaunchSpell();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Reports the exception as a Lua error carrying its full ToString text, which includes
			// the .NET stack trace.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Hands the output stream from slot 2 to the object's WriteExternal; nothing is pushed, so the
	/// call yields no Lua results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WriteExternal(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			CommonLang.IO.IOutputStream a1;
			checkType(l,2,out a1);
			self.WriteExternal(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Fills the object from the input stream in slot 2 through its ReadExternal. The object in
	/// slot 1 is changed in place and no value is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReadExternal(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			CommonLang.IO.IInputStream a1;
			checkType(l,2,out a1);
			self.ReadExternal(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SpellID(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			pushValue(l,self.SpellID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SpellID(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.SpellID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LaunchPercent(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			pushValue(l,self.LaunchPercent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Converts the Lua number in slot 2 to float before assigning, so a script value like 0.25 is
	/// stored as 0.25f.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LaunchPercent(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.LaunchPercent=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// PType is an enum, so the getter pushes its underlying int through pushEnum rather than
	/// pushValue, and scripts see the numeric member value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PType(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			pushEnum(l,(int)self.PType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads an int-backed enum value from slot 2 with checkEnum into a LaunchSpell.PosType, the
	/// reverse of get_PType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PType(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			CommonAI.Zone.LaunchSpell.PosType v;
			checkEnum(l,2,out v);
			self.PType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Count(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			pushValue(l,self.Count);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Count is assigned as given. The wrapper applies no range check, so zero or negative values
	/// from Lua reach the object unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Count(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Count=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Angle(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			pushValue(l,self.Angle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Angle(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.Angle=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_StartAngle(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			pushValue(l,self.StartAngle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_StartAngle(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.StartAngle=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FromUnitBody(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			pushValue(l,self.FromUnitBody);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_FromUnitBody(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.FromUnitBody=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LaunchSpellHeight(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			pushValue(l,self.LaunchSpellHeight);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LaunchSpellHeight(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.LaunchSpellHeight=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LaunchSpellRadius(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			pushValue(l,self.LaunchSpellRadius);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LaunchSpellRadius(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.LaunchSpellRadius=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ChainLevel follows the int pattern: the getter pushes the value, and the setter reads slot 2
	/// into an int before assigning it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ChainLevel(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			pushValue(l,self.ChainLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ChainLevel(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSpell self=(CommonAI.Zone.LaunchSpell)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ChainLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers every wrapper under the LaunchSpell type table. The two stream methods are added
	/// by their method names, then each property is added as a getter and setter pair flagged true
	/// as an instance member. Last comes the metatable, with the constructor and ISNData as the
	/// parent type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.LaunchSpell");
		addMember(l,WriteExternal);
		addMember(l,ReadExternal);
		addMember(l,"SpellID",get_SpellID,set_SpellID,true);
		addMember(l,"LaunchPercent",get_LaunchPercent,set_LaunchPercent,true);
		// PType is registered like the plain properties, even though its accessors convert through
		// the enum helpers.
		addMember(l,"PType",get_PType,set_PType,true);
		addMember(l,"Count",get_Count,set_Count,true);
		addMember(l,"Angle",get_Angle,set_Angle,true);
		addMember(l,"StartAngle",get_StartAngle,set_StartAngle,true);
		addMember(l,"FromUnitBody",get_FromUnitBody,set_FromUnitBody,true);
		addMember(l,"LaunchSpellHeight",get_LaunchSpellHeight,set_LaunchSpellHeight,true);
		addMember(l,"LaunchSpellRadius",get_LaunchSpellRadius,set_LaunchSpellRadius,true);
		addMember(l,"ChainLevel",get_ChainLevel,set_ChainLevel,true);
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.LaunchSpell),typeof(CommonAI.Zone.ISNData));
	}
}
