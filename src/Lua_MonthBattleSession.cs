/*
 * Binds MonthBattleSession to Lua through SLua with a constructor and two static calls. The static
 * calls read their arguments from stack index 1 onward, since there is no self, and forward them
 * unchanged. Lua callbacks arrive as SLua.LuaFunction objects.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_MonthBattleSession : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var o = new MonthBattleSession();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int beginFight_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l, 1, out a1);
			SLua.LuaFunction a2;
			checkType(l, 2, out a2);
			SLua.LuaFunction a3;
			checkType(l, 3, out a3);
			MonthBattleSession.beginFight(a1, a2, a3);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int beginFightFromServer_s(IntPtr l)
	{
		try
		{
			System.String a1;
			checkType(l, 1, out a1);
			System.Boolean a2;
			checkType(l, 2, out a2);
			SLua.LuaFunction a3;
			checkType(l, 3, out a3);
			SLua.LuaFunction a4;
			checkType(l, 4, out a4);
			MonthBattleSession.beginFightFromServer(a1, a2, a3, a4);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l)
	{
		getTypeTable(l,"MonthBattleSession");
		addMember(l, new LuaCSFunction(beginFight_s));
		addMember(l, new LuaCSFunction(beginFightFromServer_s));
		// Static wrappers carry the _s suffix. Passing constructor lets Lua create instances by
		// calling the type.
		createTypeMetatable(l,constructor, typeof(MonthBattleSession));
	}
}
