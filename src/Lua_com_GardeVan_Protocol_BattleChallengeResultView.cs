/*
 * Lets Lua scripts work with a BattleChallengeResultView: create one, decode it from an Ice
 * stream, and get or set its heroExps, items, reports and movieId fields. Three of those fields
 * are arrays of other protocol types, and movieId is a string. The getters push a field's current
 * value as one result. The setters convert slot 2 to the field's C# type and assign it. Any
 * exception in a wrapper is raised in Lua as an error with the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_com_GardeVan_Protocol_BattleChallengeResultView : LuaObject {
	/// <summary>
	/// reg hands this to createTypeMetatable as the constructor. The new object is pushed as the
	/// one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			com.GardeVan.Protocol.BattleChallengeResultView o;
			o=new com.GardeVan.Protocol.BattleChallengeResultView();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Decodes the object in slot 1 from the Ice.BasicStream in slot 2. The fields that the getters
	/// below return are filled in place, and nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __read(IntPtr l) {
		try {
			com.GardeVan.Protocol.BattleChallengeResultView self=(com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroExps(IntPtr l) {
		try {
			com.GardeVan.Protocol.BattleChallengeResultView self=(com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			pushValue(l,self.heroExps);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// heroExps takes an array of Property. checkType builds that array from slot 2, and the setter
	/// assigns it to the field as produced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroExps(IntPtr l) {
		try {
			com.GardeVan.Protocol.BattleChallengeResultView self=(com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			com.GardeVan.Protocol.Property[] v;
			checkType(l,2,out v);
			self.heroExps=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_items(IntPtr l) {
		try {
			com.GardeVan.Protocol.BattleChallengeResultView self=(com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			pushValue(l,self.items);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// items holds ItemView elements, a different element type from the AuctionHouseItemView array
	/// on the auction house view.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_items(IntPtr l) {
		try {
			com.GardeVan.Protocol.BattleChallengeResultView self=(com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			com.GardeVan.Protocol.ItemView[] v;
			checkType(l,2,out v);
			self.items=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_reports(IntPtr l) {
		try {
			com.GardeVan.Protocol.BattleChallengeResultView self=(com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			pushValue(l,self.reports);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// reports uses SceneDuelView elements, the same element type as the soloMovie field of
	/// FightMovieView. Lua values for both are read by checkType into SceneDuelView[] the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_reports(IntPtr l) {
		try {
			com.GardeVan.Protocol.BattleChallengeResultView self=(com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView[] v;
			checkType(l,2,out v);
			self.reports=v;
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
			com.GardeVan.Protocol.BattleChallengeResultView self=(com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			pushValue(l,self.movieId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// movieId is stored as a string, so slot 2 is read with the string overload of checkType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_movieId(IntPtr l) {
		try {
			com.GardeVan.Protocol.BattleChallengeResultView self=(com.GardeVan.Protocol.BattleChallengeResultView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.movieId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers __read and the four properties as instance members on the type table that
	/// getTypeTable opens. createTypeMetatable then finishes the table with the constructor, so Lua
	/// can create the object and reach the properties by these names.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"com.GardeVan.Protocol.BattleChallengeResultView");
		addMember(l,__read);
		addMember(l,"heroExps",get_heroExps,set_heroExps,true);
		addMember(l,"items",get_items,set_items,true);
		addMember(l,"reports",get_reports,set_reports,true);
		addMember(l,"movieId",get_movieId,set_movieId,true);
		createTypeMetatable(l,constructor, typeof(com.GardeVan.Protocol.BattleChallengeResultView));
	}
}
