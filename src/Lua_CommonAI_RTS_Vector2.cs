/*
 * Binds CommonAI.RTS.Vector2 for Lua: a constructor with or without coordinates, the static
 * Distance, ToString, and x and y as read-write properties.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonAI_RTS_Vector2 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// A call Vector2(3, 4) gives argc 3 with the type table in slot 1, so the first check
			// passes and reads x=3 from slot 2 and y=4 from slot 3; Vector2() gives argc 1 and
			// falls to the empty form.
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(float),typeof(float))){
				float a1;
				checkType(l,2,out a1);
				float a2;
				checkType(l,3,out a2);
				CommonAI.RTS.Vector2 o;
				o=new CommonAI.RTS.Vector2(a1,a2);
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2)){
				CommonAI.RTS.Vector2 o;
				o=new CommonAI.RTS.Vector2();
				pushValue(l,o);
				return 1;
			}
			// Any other argument shape, such as a single number, fails both checks and raises this
			// error.
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Distance_s(IntPtr l) {
		try {
			CommonAI.RTS.Vector2 a1;
			checkType(l,1,out a1);
			CommonAI.RTS.Vector2 a2;
			checkType(l,2,out a2);
			// Both points are read from slots 1 and 2 because Distance is static, and the result
			// goes back as one value.
			var ret=CommonAI.RTS.Vector2.Distance(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ToString is bound as an instance method, so calling it on a vector from Lua returns the C#
	/// text of that vector.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ToString(IntPtr l) {
		try {
			CommonAI.RTS.Vector2 self=(CommonAI.RTS.Vector2)checkSelf(l);
			var ret=self.ToString();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_x(IntPtr l) {
		try {
			CommonAI.RTS.Vector2 self=(CommonAI.RTS.Vector2)checkSelf(l);
			pushValue(l,self.x);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_x(IntPtr l) {
		try {
			CommonAI.RTS.Vector2 self=(CommonAI.RTS.Vector2)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.x=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_y(IntPtr l) {
		try {
			CommonAI.RTS.Vector2 self=(CommonAI.RTS.Vector2)checkSelf(l);
			pushValue(l,self.y);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_y(IntPtr l) {
		try {
			CommonAI.RTS.Vector2 self=(CommonAI.RTS.Vector2)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.y=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.RTS.Vector2");
		addMember(l,Distance_s);
		addMember(l,ToString);
		// true marks x and y as instance properties, and each has a setter, so Lua may assign them
		// as well as read them.
		addMember(l,"x",get_x,set_x,true);
		addMember(l,"y",get_y,set_y,true);
		createTypeMetatable(l,constructor, typeof(CommonAI.RTS.Vector2));
	}
}
