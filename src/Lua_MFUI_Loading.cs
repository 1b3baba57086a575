/*
 * Binds MFUI.Loading for Lua, mainly through static calls that start and stop it. StartLoading
 * returns a value that can later be passed to StopLoading or to the instance Stop. No constructor
 * is registered, so Loading objects reach Lua only from StartLoading or other C# code.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUI_Loading : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartLoading_s(IntPtr l) {
		try {
			float a1;
			// Static, so the float and the bool are read from indexes 1 and 2.
			checkType(l,1,out a1);
			bool a2;
			checkType(l,2,out a2);
			var ret=MFUI.Loading.StartLoading(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopLoading_s(IntPtr l) {
		try {
			// Picks a C# overload from the Lua argument count and type. With zero arguments it
			// calls StopLoading(); with exactly one Loading it calls StopLoading(a1). A single
			// number, or two arguments, matches neither and raises "No matched override function
			// to call".
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1)){
				MFUI.Loading.StopLoading();
				return 0;
			}
			else if(matchType(l,argc,1,typeof(MFUI.Loading))){
				MFUI.Loading a1;
				checkType(l,1,out a1);
				MFUI.Loading.StopLoading(a1);
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l) {
		try {
			MFUI.Loading self=(MFUI.Loading)checkSelf(l);
			// Instance form: stops the Loading object at index 1.
			self.Stop();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Mask(IntPtr l) {
		try {
			MFUI.Loading self=(MFUI.Loading)checkSelf(l);
			pushValue(l,self.Mask);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// The dotted name is the key used for the type in Lua.
		getTypeTable(l,"MFUI.Loading");
		addMember(l,StartLoading_s);
		addMember(l,StopLoading_s);
		addMember(l,Stop);
		addMember(l,"Mask",get_Mask,null,true);
		createTypeMetatable(l,null, typeof(MFUI.Loading),typeof(CommonUI.UI.UICompment));
	}
}
