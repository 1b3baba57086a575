/*
 * Lets Lua scripts create an XSGLuaSkillData and read or write its six fields: unit, skill, target
 * and three enum-typed fields. reg registers a getter and setter pair for each field as an
 * instance property. Each callback reads the object from slot 1, and a setter takes its new value
 * from slot 2. Enum fields cross the boundary as plain integers: getters push the int value and
 * setters turn the number back into the enum with checkEnum, so scripts should use the numbers
 * that the matching enum tables publish.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_XSangoCommon_Plugin_XSGLuaSkillData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData o;
			// The new object's fields keep their C# defaults until a script assigns them.
			o=new XSangoCommon.Plugin.XSGLuaSkillData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_unit(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// Returns 1 for the one pushed value; every getter here follows this pattern.
			pushValue(l,self.unit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_unit(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			XSangoCommon.Zone.XSangoUnit v;
			// checkType converts the value at slot 2 to XSangoUnit. If that throws, the catch
			// reports it as a Lua error and the field keeps its old value, because the assignment
			// comes after the conversion.
			checkType(l,2,out v);
			self.unit=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_skill(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			pushValue(l,self.skill);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_skill(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			CommonAI.Zone.SkillTemplate v;
			// skill takes a CommonAI.Zone.SkillTemplate, the same type that
			// XSGSkillTemplateHelper.GetSkillType reads.
			checkType(l,2,out v);
			self.skill=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_target(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			pushValue(l,self.target);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_target(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit v;
			// target takes CommonAI.Zone.Instance.InstanceUnit, while unit takes XSangoUnit.
			checkType(l,2,out v);
			self.target=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_interceptType(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			// The enum is cast to int before pushing, so Lua receives a number and not a named
			// value.
			pushEnum(l,(int)self.interceptType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_interceptType(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			XSangoCommon.Plugin.XSGLuaSkillData.InterceptType v;
			// checkEnum turns the Lua number back into InterceptType. Setters return 0 because
			// they push nothing.
			checkEnum(l,2,out v);
			self.interceptType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_compmentType(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			pushEnum(l,(int)self.compmentType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_compmentType(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			XSangoCommon.Plugin.XSGLuaSkillData.CompmentType v;
			checkEnum(l,2,out v);
			self.compmentType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_attackMode(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			pushEnum(l,(int)self.attackMode);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_attackMode(IntPtr l) {
		try {
			XSangoCommon.Plugin.XSGLuaSkillData self=(XSangoCommon.Plugin.XSGLuaSkillData)checkSelf(l);
			XSangoCommon.Plugin.XSGLuaSkillData.AttackMode v;
			checkEnum(l,2,out v);
			self.attackMode=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"XSangoCommon.Plugin.XSGLuaSkillData");
		// true registers each field as an instance property, so scripts reach it through an object
		// and not through the type table.
		addMember(l,"unit",get_unit,set_unit,true);
		addMember(l,"skill",get_skill,set_skill,true);
		addMember(l,"target",get_target,set_target,true);
		addMember(l,"interceptType",get_interceptType,set_interceptType,true);
		addMember(l,"compmentType",get_compmentType,set_compmentType,true);
		addMember(l,"attackMode",get_attackMode,set_attackMode,true);
		// Passing constructor lets Lua call the type to build a new instance.
		createTypeMetatable(l,constructor, typeof(XSangoCommon.Plugin.XSGLuaSkillData));
	}
}
