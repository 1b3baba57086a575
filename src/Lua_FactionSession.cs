/*
 * Forwards four static FactionSession calls from Lua and registers a parameterless constructor.
 * With no instance involved, arguments start at stack index 1. Every static wrapper returns 0, so
 * no result goes onto the stack; replies come through the callback passed in, which is either a
 * LuaFunction or a delegate built by LuaDelegation.checkDelegate. Exceptions thrown during
 * conversion or the call become Lua errors.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_FactionSession : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			FactionSession o;
			o=new FactionSession();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRivalFormation_s(IntPtr l) {
		try {
				System.String a1;
				checkType(l,1,out a1);
				LuaFunction a2;
				checkType(l,2,out a2);
				FactionSession.GetRivalFormation(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartChallenge_s(IntPtr l) {
		try {
				com.GardeVan.Protocol.Callback_Faction_beginChallenge a1;
				// Both Lua arguments are turned into delegates, one as the protocol's success
				// callback and one as the exception callback, so Lua passes two functions.
				LuaDelegation.checkDelegate(l,1,out a1);
				Ice.ExceptionCallback a2;
				LuaDelegation.checkDelegate(l,2,out a2);
				FactionSession.StartChallenge(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EndChallenge_s(IntPtr l) {
		try {
				com.GardeVan.Protocol.MonsterView[] a1;
				// The argument order must match exactly: a MonsterView array, two booleans, an
				// integer, then the success and exception callbacks at indices 5 and 6.
				checkType<com.GardeVan.Protocol.MonsterView[]>(l,1,out a1);
				System.Boolean a2;
				checkType(l,2,out a2);
				System.Boolean a3;
				checkType(l,3,out a3);
				System.Int32 a4;
				checkType(l,4,out a4);
				com.GardeVan.Protocol.Callback_Faction_endChallenge a5;
				LuaDelegation.checkDelegate(l,5,out a5);
				Ice.ExceptionCallback a6;
				LuaDelegation.checkDelegate(l,6,out a6);
				FactionSession.EndChallenge(a1,a2,a3,a4,a5,a6);
				return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getBattleMovie_s(IntPtr l) {
		try {
				System.Int32 a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				System.Boolean a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				LuaFunction a5;
				checkType(l,5,out a5);
				// Takes two integers, two booleans and a LuaFunction at index 5; nothing is pushed
				// back.
				FactionSession.getBattleMovie(a1,a2,a3,a4,a5);
				return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"FactionSession");
		addMember(l,GetRivalFormation_s);
		addMember(l,StartChallenge_s);
		addMember(l,EndChallenge_s);
		addMember(l,getBattleMovie_s);
		createTypeMetatable(l,constructor, typeof(FactionSession));
	}
}
