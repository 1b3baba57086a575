/*
 * Exposes GuideHeroPosConfig to Lua scripts through SLua with a constructor, the static
 * QueryConfigs lookup, and a getter and setter for each of its eleven fields (Pos1 to Pos4,
 * HeroID1 to HeroID3, HeroName1 to HeroName3, and Words). Every binding reads its arguments off
 * the Lua stack, calls into the C# object, pushes any result back and returns how many values it
 * pushed. Any exception becomes a Lua error carrying the exception text. The bindings are
 * reachable from Lua through reg, which gathers them into the GuideHeroPosConfig type table.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Holds no state; every member is a static callback that takes the raw Lua state pointer l.
/// </summary>
public class Lua_GuideHeroPosConfig : LuaObject {

	/// <summary>
	/// Runs when Lua calls the type itself; it builds a default GuideHeroPosConfig and pushes it as
	/// the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			GuideHeroPosConfig o;
			o=new GuideHeroPosConfig();
			pushValue(l,o);
			// Returning 1 tells Lua that exactly one value, the pushed object, is the call's
			// result.
			return 1;
		}
		catch(Exception e) {
			// Converts any C# exception into a Lua error with the exception's full text, so the
			// failure surfaces in the calling script.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads no arguments from Lua and ignores anything passed; it pushes the one
	/// GuideHeroPosConfig that QueryConfigs returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int QueryConfigs_s(IntPtr l) {
		try {
				GuideHeroPosConfig o;
				o=GuideHeroPosConfig.QueryConfigs();
				pushValue(l, o);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Every get_ binding below follows this pattern: resolve the receiver, push the field's value
	/// and report one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Pos4(IntPtr l) {
		try {
			// If the receiver is not a GuideHeroPosConfig, checkSelf or the cast throws, and the
			// catch below reports that as a Lua error.
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.Pos4);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Every set_ binding follows this pattern: stack slot 1 holds the receiver and slot 2 holds
	/// the new value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Pos4(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			// checkType converts slot 2 to Int32, and a value that cannot be converted fails here,
			// before the assignment, so Pos4 keeps its old value.
			checkType(l,2,out v);
			self.Pos4=v;
			// Returns 0 because an assignment gives Lua no values back.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroID1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroID1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroID1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.HeroID1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// This is the same getter pattern on a string field. HeroName1 to HeroName3 and Words are the
	/// string fields here, and every other field is Int32.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroName1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroName1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroName1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.String v;
			// String setters read slot 2 as System.String, while the Pos and HeroID setters accept
			// only values that convert to Int32.
			checkType(l,2,out v);
			self.HeroName1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Pos1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.Pos1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Pos1(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Pos1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Words(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.Words);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Words(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Words=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroID2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroID2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroID2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.HeroID2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroName2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroName2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroName2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.HeroName2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Pos2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.Pos2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Pos2(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Pos2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroID3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroID3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroID3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.HeroID3=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroName3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.HeroName3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroName3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.HeroName3=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Pos3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			pushValue(l,self.Pos3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Pos3(IntPtr l) {
		try {
			GuideHeroPosConfig self=(GuideHeroPosConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Pos3=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Builds the Lua-side GuideHeroPosConfig type. getTypeTable opens the table, each addMember
	/// adds one binding, and createTypeMetatable finishes it with constructor as the callable, so
	/// every member registration must stay between those two calls.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"GuideHeroPosConfig");
		// Registered without a property name, so QueryConfigs is exposed as a function rather than
		// as a field.
		addMember(l,QueryConfigs_s);
		// Each property pairs its getter with its setter; the trailing true marks it as an
		// instance member, read and written on an object rather than on the type.
		addMember(l,"Pos4",get_Pos4,set_Pos4,true);
		addMember(l,"HeroID1",get_HeroID1,set_HeroID1,true);
		addMember(l,"HeroName1",get_HeroName1,set_HeroName1,true);
		addMember(l,"Pos1",get_Pos1,set_Pos1,true);
		addMember(l,"Words",get_Words,set_Words,true);
		addMember(l,"HeroID2",get_HeroID2,set_HeroID2,true);
		addMember(l,"HeroName2",get_HeroName2,set_HeroName2,true);
		addMember(l,"Pos2",get_Pos2,set_Pos2,true);
		addMember(l,"HeroID3",get_HeroID3,set_HeroID3,true);
		addMember(l,"HeroName3",get_HeroName3,set_HeroName3,true);
		addMember(l,"Pos3",get_Pos3,set_Pos3,true);
		createTypeMetatable(l,constructor, typeof(GuideHeroPosConfig));
	}
}
