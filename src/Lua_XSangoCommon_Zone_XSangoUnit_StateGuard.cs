/*
 * Binds XSangoUnit's nested StateGuard type for Lua under its dotted name, with InstanceUnit.State
 * given as the parent type. The constructor builds a guard from the XSangoUnit in slot 2. The
 * instance wrappers take the guard from slot 1 and forward to onBlock, IsCanDoAction and
 * UnitLaunchSkill.
 */
using System;
using XSangoCommon.Zone;
using SLua;
using LuaInterface;
using CommonAI.Zone.Instance;
using CommonAI.Zone;
public class Lua_XSangoCommon_Zone_XSangoUnit_StateGuard : LuaObject {

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			XSangoCommon.Zone.XSangoUnit.StateGuard o;
			XSangoCommon.Zone.XSangoUnit a1;
			checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out a1);
			o=new XSangoCommon.Zone.XSangoUnit.StateGuard(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads an InstanceUnit.State from slot 2 and pushes onBlock's return value as the single
	/// result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int onBlock(IntPtr l)
	{
		try
		{
			XSangoCommon.Zone.XSangoUnit.StateGuard self=(XSangoCommon.Zone.XSangoUnit.StateGuard)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit.State a1;
			checkType<CommonAI.Zone.Instance.InstanceUnit.State>(l,2,out a1);
			var ret=self.onBlock(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes no arguments besides self and pushes one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IsCanDoAction(IntPtr l)
	{
		try
		{
			XSangoCommon.Zone.XSangoUnit.StateGuard self=(XSangoCommon.Zone.XSangoUnit.StateGuard)checkSelf(l);
			var ret=self.IsCanDoAction();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Forwards the InstanceUnit in slot 2 and pushes nothing, so Lua receives no return value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int UnitLaunchSkill(IntPtr l)
	{
		try
		{
			XSangoCommon.Zone.XSangoUnit.StateGuard self=(XSangoCommon.Zone.XSangoUnit.StateGuard)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			checkType<CommonAI.Zone.Instance.InstanceUnit>(l,2,out a1);
			self.UnitLaunchSkill(a1);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Lua sees the string passed to getTypeTable, which has dots where this wrapper's class name
	/// has underscores.
	/// </summary>
	static public void reg(IntPtr l)
	{
		getTypeTable(l,"XSangoCommon.Zone.XSangoUnit.StateGuard");
		addMember(l,onBlock);
		addMember(l,IsCanDoAction);
		addMember(l,UnitLaunchSkill);
		createTypeMetatable(l,constructor, typeof(XSangoCommon.Zone.XSangoUnit.StateGuard),typeof(CommonAI.Zone.Instance.InstanceUnit.State));
	}
}
