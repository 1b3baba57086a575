/*
 * Exposes CommonAI.Zone.LaunchSkill to Lua through SLua. reg installs a type table whose
 * constructor, two stream methods and three read-write properties each forward to the C# object.
 * Every wrapper takes its receiver from stack slot 1 and any argument from slot 2, and returns the
 * number of values it pushed. A thrown exception becomes a Lua error carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
public class Lua_CommonAI_Zone_LaunchSkill : LuaObject {
	/// <summary>
	/// Chooses the C# constructor by stack size. Slot 1 holds the called type table, so
	/// LaunchSkill() gives argc 1 and uses the parameterless constructor, while LaunchSkill(5)
	/// gives argc 2 and passes 5 as the Int32 argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1) {
				CommonAI.Zone.LaunchSkill o;
				o = new CommonAI.Zone.LaunchSkill();
				pushValue(l,o);
				return 1;
			}
			else if(argc==2){
				System.Int32 a1;
				checkType(l,2,out a1);
				var o = new CommonAI.Zone.LaunchSkill(a1);
				pushValue(l,o);
				return 1;
			}
			// Any other count, such as two script arguments giving argc 3, ends here with a Lua
			// error instead of a new object.
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Passes the stream from slot 2 to the object's own WriteExternal and pushes nothing, hence
	/// the zero result; ReadExternal below mirrors it with an input stream.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WriteExternal(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReadExternal(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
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
	static public int get_SkillID(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
			pushValue(l,self.SkillID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Setters read the new value from slot 2 and return 0 because no result is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SkillID(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.SkillID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Priority(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
			pushValue(l,self.Priority);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Priority(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Priority=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AutoLaunch(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
			pushValue(l,self.AutoLaunch);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AutoLaunch(IntPtr l) {
		try {
			CommonAI.Zone.LaunchSkill self=(CommonAI.Zone.LaunchSkill)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.AutoLaunch=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.LaunchSkill");
		addMember(l,WriteExternal);
		addMember(l,ReadExternal);
		// The true flag registers each getter and setter pair as an instance property, read on an
		// object rather than on the type table.
		addMember(l,"SkillID",get_SkillID,set_SkillID,true);
		addMember(l,"Priority",get_Priority,set_Priority,true);
		addMember(l,"AutoLaunch",get_AutoLaunch,set_AutoLaunch,true);
		// Binds the constructor to the type table and names ISNData as the parent type, so members
		// not listed here resolve through that type's registration.
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.LaunchSkill),typeof(CommonAI.Zone.ISNData));
	}
}
