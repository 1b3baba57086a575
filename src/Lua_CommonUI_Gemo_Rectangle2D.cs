/*
 * Exposes CommonUI.Gemo.Rectangle2D to Lua scripts through SLua. Each static method here is a
 * callback that reads its arguments from the Lua stack, calls the matching Rectangle2D member and
 * pushes any result back. Overloaded members are chosen by the argument count from lua_gettop, and
 * a count that no branch handles raises a Lua error. Any .NET exception thrown while converting
 * arguments or inside Rectangle2D becomes a Lua error carrying the exception text. reg fills the
 * type table with these callbacks, then builds the metatable with constructor as the creation
 * callback.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
using Gemo = CommonUI.Gemo;
public class Lua_CommonUI_Gemo_Rectangle2D : LuaObject {
	public Lua_CommonUI_Gemo_Rectangle2D(){}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
		// Stack index 1 is not a constructor argument, since arguments are read from index 2 on,
		// so argc is one more than the values passed: argc 1 means no arguments, 2 a source
		// rectangle, 3 two floats and 5 four floats.
		int argc = LuaDLL.lua_gettop(l);
			Gemo.Rectangle2D o;
			if(argc==1){
				o=new Gemo.Rectangle2D();
				pushValue(l,o);
				return 1;
			}
			else if(argc==2){
				Gemo.Rectangle2D a1;
				checkType(l,2,out a1);
				o=new Gemo.Rectangle2D(a1);
				pushValue(l,o);
				return 1;
			}
			else if(argc==5){
				Single a1;
				checkType(l,2,out a1);
				Single a2;
				checkType(l,3,out a2);
				Single a3;
				checkType(l,4,out a3);
				Single a4;
				checkType(l,5,out a4);
				o=new Gemo.Rectangle2D(a1,a2,a3,a4);
				pushValue(l,o);
				return 1;
			}
			else if(argc==3){
				Single a1;
				checkType(l,2,out a1);
				Single a2;
				checkType(l,3,out a2);
				o=new Gemo.Rectangle2D(a1,a2);
				pushValue(l,o);
				return 1;
			}
			// Any other count, such as 4, matches no constructor overload and is reported to Lua
			// as an error.
			LuaDLL.luaL_error(l, "New object failed.");
		}
		catch(Exception e) {
			// Exceptions from checkType, for example a string where a float is expected, or from
			// the Rectangle2D constructor reach Lua as an error message with the full exception
			// text.
			LuaDLL.luaL_error(l, e.ToString());
		}
		// Reached only if luaL_error returns; 0 tells Lua that no result was pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setBounds(IntPtr l) {
		try {
		// Index 1 holds the receiver read by checkSelf, so argc 2 is one rectangle argument and
		// argc 5 is four float arguments; r:setBounds(0, 0, 10, 5) gives argc 5.
		int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
				Gemo.Rectangle2D a1;
				checkType<Gemo.Rectangle2D>(l,2,out a1);
				self.setBounds(a1);
				// Returns 0 because setBounds yields nothing to push back to Lua.
				return 0;
			}
			else if(argc==5){
				Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
				Single a1;
				checkType(l,2,out a1);
				Single a2;
				checkType(l,3,out a2);
				Single a3;
				checkType(l,4,out a3);
				Single a4;
				checkType(l,5,out a4);
				self.setBounds(a1,a2,a3,a4);
				return 0;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int contains(IntPtr l) {
		try {
		// The three overloads are split by argc: 3 passes two floats, 2 passes a rectangle and 5
		// passes four floats. Each pushes exactly one boolean, hence the return of 1.
		int argc = LuaDLL.lua_gettop(l);
			if(argc==3){
				Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
				Single a1;
				checkType(l,2,out a1);
				Single a2;
				checkType(l,3,out a2);
				bool ret=self.contains(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			else if(argc==2){
				Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
				Gemo.Rectangle2D a1;
				checkType<Gemo.Rectangle2D>(l,2,out a1);
				bool ret=self.contains(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(argc==5){
				Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
				Single a1;
				checkType(l,2,out a1);
				Single a2;
				checkType(l,3,out a2);
				Single a3;
				checkType(l,4,out a3);
				Single a4;
				checkType(l,5,out a4);
				bool ret=self.contains(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int inside(IntPtr l) {
		try {
			// There is no argc check here, so the values at indexes 2 and 3 are read as floats
			// regardless of count. A missing or non-numeric value therefore fails during checkType
			// rather than with a no-overload message.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			Single a1;
			checkType(l,2,out a1);
			Single a2;
			checkType(l,3,out a2);
			bool ret=self.inside(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int floatersects(IntPtr l) {
		try {
			// Takes one rectangle at index 2 and pushes the boolean from floatersects as the
			// single result.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			Gemo.Rectangle2D a1;
			checkType<Gemo.Rectangle2D>(l,2,out a1);
			bool ret=self.floatersects(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int floatersection(IntPtr l) {
		try {
		// argc 2 passes a rectangle and argc 5 passes four floats. Either way the Rectangle2D
		// returned is pushed to Lua as the single result.
		int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
				Gemo.Rectangle2D a1;
				checkType<Gemo.Rectangle2D>(l,2,out a1);
				Gemo.Rectangle2D ret=self.floatersection(a1);
				pushValue(l,ret);
				return 1;
			}
			else if(argc==5){
				Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
				Single a1;
				checkType(l,2,out a1);
				Single a2;
				checkType(l,3,out a2);
				Single a3;
				checkType(l,4,out a3);
				Single a4;
				checkType(l,5,out a4);
				Gemo.Rectangle2D ret=self.floatersection(a1,a2,a3,a4);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int union(IntPtr l) {
		try {
			// Takes one rectangle at index 2 and pushes the Rectangle2D returned by union.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			Gemo.Rectangle2D a1;
			checkType<Gemo.Rectangle2D>(l,2,out a1);
			Gemo.Rectangle2D ret=self.union(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int isEmpty(IntPtr l) {
		try {
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			bool ret=self.isEmpty();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int createfloatersection(IntPtr l) {
		try {
			// Same shape as union: one rectangle argument and one rectangle result.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			Gemo.Rectangle2D a1;
			checkType<Gemo.Rectangle2D>(l,2,out a1);
			Gemo.Rectangle2D ret=self.createfloatersection(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int createUnion(IntPtr l) {
		try {
			// One rectangle argument and one rectangle result, with the value from createUnion
			// pushed back to Lua.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			Gemo.Rectangle2D a1;
			checkType<Gemo.Rectangle2D>(l,2,out a1);
			Gemo.Rectangle2D ret=self.createUnion(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IntersectRectWH_s(IntPtr l) {
		try {
				// Static member with no receiver, so the eight floats are read from indexes 1 to 8
				// and passed to Rectangle2D.IntersectRectWH in that order.
				Single a1;
				checkType(l,1,out a1);
				Single a2;
				checkType(l,2,out a2);
				Single a3;
				checkType(l,3,out a3);
				Single a4;
				checkType(l,4,out a4);
				Single a5;
				checkType(l,5,out a5);
				Single a6;
				checkType(l,6,out a6);
				Single a7;
				checkType(l,7,out a7);
				Single a8;
				checkType(l,8,out a8);
				bool ret=Gemo.Rectangle2D.IntersectRectWH(a1,a2,a3,a4,a5,a6,a7,a8);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int IncludeRectPointWH_s(IntPtr l) {
		try {
				// Also static: six floats are read from indexes 1 to 6 and passed in order to
				// IncludeRectPointWH, and its boolean is the single result.
				Single a1;
				checkType(l,1,out a1);
				Single a2;
				checkType(l,2,out a2);
				Single a3;
				checkType(l,3,out a3);
				Single a4;
				checkType(l,4,out a4);
				Single a5;
				checkType(l,5,out a5);
				Single a6;
				checkType(l,6,out a6);
				bool ret=Gemo.Rectangle2D.IncludeRectPointWH(a1,a2,a3,a4,a5,a6);
				pushValue(l,ret);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_x(IntPtr l) {
		try {
			// Property getters push the current value and return 1 result. The matching setters
			// read the new value from index 2 and return 0.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			pushValue(l,self.x);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_x(IntPtr l) {
		try {
			// The float at index 2 is assigned to x. A non-numeric value fails in checkType before
			// the assignment runs.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			Single v;
			checkType(l,2,out v);
			self.x=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_y(IntPtr l) {
		try {
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			pushValue(l,self.y);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_y(IntPtr l) {
		try {
			// Same pattern as set_x, applied to y.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			Single v;
			checkType(l,2,out v);
			self.y=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_width(IntPtr l) {
		try {
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			pushValue(l,self.width);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_width(IntPtr l) {
		try {
			// Same pattern as set_x, applied to width.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			Single v;
			checkType(l,2,out v);
			self.width=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_height(IntPtr l) {
		try {
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			pushValue(l,self.height);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_height(IntPtr l) {
		try {
			// Same pattern as set_x, applied to height.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			Single v;
			checkType(l,2,out v);
			self.height=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Right(IntPtr l) {
		try {
			// Right has only a getter here, and reg passes a null setter for it.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			pushValue(l,self.Right);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_Bottom(IntPtr l) {
		try {
			// Bottom, like Right, is exposed to Lua for reading only.
			Gemo.Rectangle2D self=(Gemo.Rectangle2D)checkSelf(l);
			pushValue(l,self.Bottom);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}

	static public void reg(IntPtr l) {
		// getTypeTable opens the table that the following addMember calls fill, so it must come
		// first.
		getTypeTable(l,"CommonUI.Gemo.Rectangle2D");
		addMember(l,setBounds);
		addMember(l,contains);
		addMember(l,inside);
		addMember(l,floatersects);
		addMember(l,floatersection);
		addMember(l,union);
		addMember(l,isEmpty);
		addMember(l,createfloatersection);
		addMember(l,createUnion);
		// The _s callbacks read their arguments from index 1 and take no receiver.
		addMember(l,IntersectRectWH_s);
		addMember(l,IncludeRectPointWH_s);
		// Each property name is bound to its getter and setter pair. Right and Bottom below get
		// null setters, so Lua can read them but has no setter to call.
		addMember(l,"x",get_x,set_x,true);
		addMember(l,"y",get_y,set_y,true);
		addMember(l,"width",get_width,set_width,true);
		addMember(l,"height",get_height,set_height,true);
		addMember(l,"Right",get_Right,null,true);
		addMember(l,"Bottom",get_Bottom,null,true);
		// Runs after every member is added, with constructor as the callback used when Lua creates
		// a Rectangle2D.
		createTypeMetatable(l,constructor, typeof(Gemo.Rectangle2D));
	}
}
