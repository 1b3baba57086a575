/*
 * Exposes MonthBattleMovieView to Lua through SLua: a parameterless constructor, __read to fill an
 * instance from an Ice.BasicStream, and a getter and setter for each of its eleven fields, which
 * are strings, ints, a SceneDuelView array and a byte array. Only reading from a stream is
 * registered for this type, with no __write. Each instance callback takes the object from Lua
 * stack slot 1 with checkSelf and any new value from slot 2. The return value is the count of
 * pushed values: 1 for the constructor and getters, 0 for __read and setters. An exception becomes
 * a Lua error carrying its full text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_com_GardeVan_Protocol_MonthBattleMovieView : LuaObject {
	/// <summary>
	/// The attribute marks the method as a native callback, which Mono's ahead-of-time builds need
	/// for methods passed to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView o;
			// The new view starts with default field values; Lua then fills it through the setters
			// or __read.
			o=new com.GardeVan.Protocol.MonthBattleMovieView();
			// pushValue wraps the object for Lua, and returning 1 reports that one value is on the
			// stack.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// e.ToString() includes the exception type, message and stack trace in the Lua error.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __read(IntPtr l) {
		try {
			// If slot 1 holds an object of another C# type, this cast throws and the catch turns
			// it into a Lua error.
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			Ice.BasicStream a1;
			// The stream argument is the first value after self, at slot 2.
			checkType(l,2,out a1);
			// The fields are overwritten in place from the stream, and nothing is pushed, so the
			// method returns 0.
			self.__read(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_winRoleId(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.winRoleId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_winRoleId(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			string v;
			// Setters read the new value from slot 2, since slot 1 is the object itself, and push
			// nothing.
			checkType(l,2,out v);
			self.winRoleId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_soloMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			// The whole SceneDuelView array goes to Lua as one value.
			pushValue(l,self.soloMovie);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soloMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView[] v;
			// The field is replaced by the array read from slot 2; it is not merged with the array
			// it held before.
			checkType(l,2,out v);
			self.soloMovie=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fightMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.fightMovie);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fightMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			byte[] v;
			// fightMovie is set as a single byte array taken from slot 2.
			checkType(l,2,out v);
			self.fightMovie=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fightStar(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.fightStar);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fightStar(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			// Int fields take a Lua number at slot 2 as a C# int.
			checkType(l,2,out v);
			self.fightStar=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ladderChangerLevel(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.ladderChangerLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ladderChangerLevel(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ladderChangerLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ladderChangerStar(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.ladderChangerStar);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ladderChangerStar(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ladderChangerStar=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ladderScore(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.ladderScore);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ladderScore(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ladderScore=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_movieId(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.movieId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_movieId(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			string v;
			// movieId is a string field, read from slot 2 like the other string setters.
			checkType(l,2,out v);
			self.movieId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enemyroleName(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.enemyroleName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enemyroleName(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.enemyroleName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enemyroleVip(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.enemyroleVip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enemyroleVip(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			// enemyroleVip is an int field.
			checkType(l,2,out v);
			self.enemyroleVip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_winType(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			pushValue(l,self.winType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_winType(IntPtr l) {
		try {
			com.GardeVan.Protocol.MonthBattleMovieView self=(com.GardeVan.Protocol.MonthBattleMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// winType is stored as a plain int, not as an enum, so Lua gets and sets a bare number
			// here.
			self.winType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the table for this full type name, and the members below are added to
		// it.
		getTypeTable(l,"com.GardeVan.Protocol.MonthBattleMovieView");
		// __read is the only method registered; Lua has no stream writer for this type.
		addMember(l,__read);
		// Each field is registered with its getter and setter; the final true makes it an instance
		// member, reached through an object and not through the type.
		addMember(l,"winRoleId",get_winRoleId,set_winRoleId,true);
		addMember(l,"soloMovie",get_soloMovie,set_soloMovie,true);
		addMember(l,"fightMovie",get_fightMovie,set_fightMovie,true);
		addMember(l,"fightStar",get_fightStar,set_fightStar,true);
		addMember(l,"ladderChangerLevel",get_ladderChangerLevel,set_ladderChangerLevel,true);
		addMember(l,"ladderChangerStar",get_ladderChangerStar,set_ladderChangerStar,true);
		addMember(l,"ladderScore",get_ladderScore,set_ladderScore,true);
		addMember(l,"movieId",get_movieId,set_movieId,true);
		addMember(l,"enemyroleName",get_enemyroleName,set_enemyroleName,true);
		addMember(l,"enemyroleVip",get_enemyroleVip,set_enemyroleVip,true);
		addMember(l,"winType",get_winType,set_winType,true);
		// createTypeMetatable completes the type, with constructor as the function Lua calls to
		// make a new view.
		createTypeMetatable(l,constructor, typeof(com.GardeVan.Protocol.MonthBattleMovieView));
	}
}
