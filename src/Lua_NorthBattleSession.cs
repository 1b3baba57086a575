/*
 * Lets Lua create a NorthBattleSession and call its two static methods, FailChallenge and
 * beginChallenge. No object is involved, so both wrappers read their arguments starting at slot 1.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_NorthBattleSession : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			NorthBattleSession o;
			o=new NorthBattleSession();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FailChallenge_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			NorthBattleSession.FailChallenge(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// All eight arguments are positional: an int, three strings, three ints, and a LuaFunction
	/// last. A missing or mistyped argument becomes a Lua error before beginChallenge runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int beginChallenge_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			string a3;
			checkType(l,3,out a3);
			string a4;
			checkType(l,4,out a4);
			int a5;
			checkType(l,5,out a5);
			int a6;
			checkType(l,6,out a6);
			int a7;
			checkType(l,7,out a7);
			SLua.LuaFunction a8;
			checkType(l,8,out a8);
			NorthBattleSession.beginChallenge(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"NorthBattleSession");
		addMember(l,FailChallenge_s);
		addMember(l,beginChallenge_s);
		createTypeMetatable(l,constructor, typeof(NorthBattleSession));
	}
}
