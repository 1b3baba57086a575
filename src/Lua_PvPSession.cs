/*
 * Exposes the static operations of PvPSession to Lua scripts through SLua. Each _s callback reads
 * its arguments from the Lua stack by position starting at 1, because no self object is taken. It
 * converts them with checkType or checkDelegate, forwards them to the matching static PvPSession
 * method and returns how many values it pushed back. Exceptions are caught inside each callback
 * and passed to Lua as errors carrying the exception text. reg builds the PvPSession type table,
 * attaches every callback and creates the metatable with the constructor below.
 */
using UnityEngine;
public class Lua_PvPSession : SLua.LuaObject {
	public Lua_PvPSession() {}
	/// <summary>
	/// The attribute lets this static method be handed to native Lua code as a callback under
	/// ahead-of-time compilation, and every callback below carries it for the same reason. This one
	/// is the constructor given to createTypeMetatable in reg: it builds a new PvPSession, pushes
	/// it and returns 1 so Lua receives exactly that one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			PvPSession o;
			o=new PvPSession();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// The exception text from ToString, stack trace included, is raised as a Lua error,
			// and the return 0 that follows reports that no results were pushed.
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a string, an integer and a string at positions 1 to 3 and pushes nothing, so the call
	/// returns 0 results to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int logReport_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,2,out a2);
			System.String a3;
			SLua.LuaObject.checkType(l,3,out a3);
			PvPSession.logReport(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a string at position 1 and a FightMovieView at position 2, then forwards both and
	/// pushes no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int uploadBattleRecord_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			com.GardeVan.Protocol.FightMovieView a2;
			// The generic checkType converts the second Lua argument to the protocol
			// FightMovieView type before it reaches uploadBattleRecord.
			SLua.LuaObject.checkType<com.GardeVan.Protocol.FightMovieView>(l,2,out a2);
			PvPSession.uploadBattleRecord(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int getFightMovie_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.Action<com.GardeVan.Protocol.FightMovieView[]> a2;
			// checkDelegate turns the Lua value at position 2 into an Action over a FightMovieView
			// array, so getFightMovie reports its results by invoking a C# delegate rather than a
			// LuaFunction.
			SLua.LuaDelegation.checkDelegate(l,2,out a2);
			PvPSession.getFightMovie(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes eight positional arguments: four strings, three integers and then a LuaFunction at
	/// position 8, which is passed on unchanged. A Lua call that drops or reorders any of them
	/// fails a type check or feeds a value into the wrong parameter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int beginChallenge_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,2,out a2);
			System.String a3;
			SLua.LuaObject.checkType(l,3,out a3);
			System.String a4;
			SLua.LuaObject.checkType(l,4,out a4);
			System.Int32 a5;
			SLua.LuaObject.checkType(l,5,out a5);
			System.Int32 a6;
			SLua.LuaObject.checkType(l,6,out a6);
			System.Int32 a7;
			SLua.LuaObject.checkType(l,7,out a7);
			SLua.LuaFunction a8;
			SLua.LuaObject.checkType(l,8,out a8);
			PvPSession.beginChallenge(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes a string, two integers and a LuaFunction at position 4, the same shape that
	/// endRevenge_s reads.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int endChallenge_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,2,out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l,3,out a3);
			SLua.LuaFunction a4;
			SLua.LuaObject.checkType(l,4,out a4);
			PvPSession.endChallenge(a1,a2,a3,a4);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes two strings and a LuaFunction, and revenge_s reads the same three-argument shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int challenge_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,2,out a2);
			SLua.LuaFunction a3;
			SLua.LuaObject.checkType(l,3,out a3);
			PvPSession.challenge(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int challengeForPVP_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,2,out a2);
			// challengeForPVP differs from challenge only by this Boolean at position 3, which
			// moves the LuaFunction to position 4.
			System.Boolean a3;
			SLua.LuaObject.checkType(l,3,out a3);
			SLua.LuaFunction a4;
			SLua.LuaObject.checkType(l,4,out a4);
			PvPSession.challengeForPVP(a1,a2,a3,a4);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int revenge_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,2,out a2);
			SLua.LuaFunction a3;
			SLua.LuaObject.checkType(l,3,out a3);
			PvPSession.revenge(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads the same eight-argument layout as beginChallenge_s: four strings, three integers, then
	/// the LuaFunction at position 8.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int beginRevenge_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,2,out a2);
			System.String a3;
			SLua.LuaObject.checkType(l,3,out a3);
			System.String a4;
			SLua.LuaObject.checkType(l,4,out a4);
			System.Int32 a5;
			SLua.LuaObject.checkType(l,5,out a5);
			System.Int32 a6;
			SLua.LuaObject.checkType(l,6,out a6);
			System.Int32 a7;
			SLua.LuaObject.checkType(l,7,out a7);
			SLua.LuaFunction a8;
			SLua.LuaObject.checkType(l,8,out a8);
			PvPSession.beginRevenge(a1,a2,a3,a4,a5,a6,a7,a8);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int endRevenge_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,2,out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l,3,out a3);
			SLua.LuaFunction a4;
			SLua.LuaObject.checkType(l,4,out a4);
			PvPSession.endRevenge(a1,a2,a3,a4);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads three strings, three integers and a LuaFunction at position 7, the same layout that
	/// beginTournament_s uses.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int Tournament_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,2,out a2);
			System.String a3;
			SLua.LuaObject.checkType(l,3,out a3);
			System.Int32 a4;
			SLua.LuaObject.checkType(l,4,out a4);
			System.Int32 a5;
			SLua.LuaObject.checkType(l,5,out a5);
			System.Int32 a6;
			SLua.LuaObject.checkType(l,6,out a6);
			SLua.LuaFunction a7;
			SLua.LuaObject.checkType(l,7,out a7);
			PvPSession.Tournament(a1,a2,a3,a4,a5,a6,a7);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int beginTournament_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,2,out a2);
			System.String a3;
			SLua.LuaObject.checkType(l,3,out a3);
			System.Int32 a4;
			SLua.LuaObject.checkType(l,4,out a4);
			System.Int32 a5;
			SLua.LuaObject.checkType(l,5,out a5);
			System.Int32 a6;
			SLua.LuaObject.checkType(l,6,out a6);
			SLua.LuaFunction a7;
			SLua.LuaObject.checkType(l,7,out a7);
			PvPSession.beginTournament(a1,a2,a3,a4,a5,a6,a7);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int endTournament_s(System.IntPtr l) {
		try {
			System.String a1;
			SLua.LuaObject.checkType(l,1,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,2,out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l,3,out a3);
			SLua.LuaFunction a4;
			SLua.LuaObject.checkType(l,4,out a4);
			// Unlike endChallenge and endRevenge, endTournament takes an extra integer after the
			// callback, at position 5, so Lua callers must append it after the function.
			System.Int32 a5;
			SLua.LuaObject.checkType(l,5,out a5);
			PvPSession.endTournament(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable starts the PvPSession type table, each addMember adds one of the thirteen _s
	/// callbacks, and createTypeMetatable finishes it with the constructor and the PvPSession type.
	/// A callback left out of this list is never attached, even though its method exists.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"PvPSession");
		SLua.LuaObject.addMember(l,logReport_s);
		SLua.LuaObject.addMember(l,uploadBattleRecord_s);
		SLua.LuaObject.addMember(l,getFightMovie_s);
		SLua.LuaObject.addMember(l,beginChallenge_s);
		SLua.LuaObject.addMember(l,endChallenge_s);
		SLua.LuaObject.addMember(l,challenge_s);
		SLua.LuaObject.addMember(l,challengeForPVP_s);
		SLua.LuaObject.addMember(l,revenge_s);
		SLua.LuaObject.addMember(l,beginRevenge_s);
		SLua.LuaObject.addMember(l,endRevenge_s);
		SLua.LuaObject.addMember(l,Tournament_s);
		SLua.LuaObject.addMember(l,beginTournament_s);
		SLua.LuaObject.addMember(l,endTournament_s);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(PvPSession));
	}
}
