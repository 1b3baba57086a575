/*
 * Lets Lua scripts create a FightMovieView, decode it from one Ice stream type and encode it to
 * another, and get or set its six fields. Two fields are byte arrays, one is an array of
 * SceneDuelView, and the rest are ints. Accessors and the two stream methods take the object from
 * slot 1 and their argument from slot 2. The returned count tells Lua how many values were pushed.
 * An exception is turned into a Lua error carrying its text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_com_GardeVan_Protocol_FightMovieView : LuaObject {
	/// <summary>
	/// reg passes this to createTypeMetatable. It pushes a fresh FightMovieView as the single
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView o;
			o=new com.GardeVan.Protocol.FightMovieView();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads the object's fields from the Ice.BasicStream in slot 2 into the object in slot 1. The
	/// result is seen through the getters, since nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __read(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			Ice.BasicStream a1;
			checkType(l,2,out a1);
			self.__read(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike __read, this takes an Ice.OutputStream from slot 2 and calls __write with it. That is
	/// the only stream type it accepts. The object is the source here, and again nothing is pushed
	/// back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __write(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			Ice.OutputStream a1;
			checkType(l,2,out a1);
			self.__write(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isWin(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			pushValue(l,self.isWin);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// isWin is stored as an int, not a bool. checkType therefore reads slot 2 with the int
	/// overload, so a script sets it with a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isWin(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.isWin=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_starCount(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			pushValue(l,self.starCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_starCount(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.starCount=v;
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
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			pushValue(l,self.soloMovie);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// soloMovie is an array of SceneDuelView, read from slot 2 the same way as the reports field
	/// of BattleChallengeResultView.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soloMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView[] v;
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
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			pushValue(l,self.fightMovie);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// fightMovie is held as raw bytes. The setter assigns the byte array that checkType produced
	/// from slot 2, and the getter pushes the field back as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fightMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			byte[] v;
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
	static public int get_validateMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			pushValue(l,self.validateMovie);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// validateMovie is a second byte array, set and read the same way as fightMovie but stored in
	/// its own field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_validateMovie(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			byte[] v;
			checkType(l,2,out v);
			self.validateMovie=v;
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
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			pushValue(l,self.winType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// For view.winType = 2, checkType reads 2 from slot 2 as an int and stores it. Returning 0
	/// gives the assignment no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_winType(IntPtr l) {
		try {
			com.GardeVan.Protocol.FightMovieView self=(com.GardeVan.Protocol.FightMovieView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.winType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The only registration among these views that adds __write as well as __read. The six
	/// properties are added as instance members before createTypeMetatable finishes the table with
	/// the constructor.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"com.GardeVan.Protocol.FightMovieView");
		addMember(l,__read);
		addMember(l,__write);
		addMember(l,"isWin",get_isWin,set_isWin,true);
		addMember(l,"starCount",get_starCount,set_starCount,true);
		addMember(l,"soloMovie",get_soloMovie,set_soloMovie,true);
		addMember(l,"fightMovie",get_fightMovie,set_fightMovie,true);
		addMember(l,"validateMovie",get_validateMovie,set_validateMovie,true);
		addMember(l,"winType",get_winType,set_winType,true);
		createTypeMetatable(l,constructor, typeof(com.GardeVan.Protocol.FightMovieView));
	}
}
