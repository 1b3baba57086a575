/*
 * Exposes CrossBattleSessionExt to Lua with a no-argument constructor and one static function,
 * getKnockOutMovie, which takes two ints, two bools and a Lua callback.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CrossBattleSessionExt : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CrossBattleSessionExt o;
			o=new CrossBattleSessionExt();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static call, so there is no self and arguments start at slot 1; the _s suffix makes
	/// addMember place it on the class table as getKnockOutMovie.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getKnockOutMovie_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			bool a3;
			checkType(l,3,out a3);
			bool a4;
			checkType(l,4,out a4);
			SLua.LuaFunction a5;
			checkType(l,5,out a5);
			CrossBattleSessionExt.getKnockOutMovie(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CrossBattleSessionExt");
		addMember(l,getKnockOutMovie_s);
		createTypeMetatable(l,constructor, typeof(CrossBattleSessionExt));
	}
}
