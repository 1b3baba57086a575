/*
 * Exposes the ObjectPoolMgr pool API to Lua: loading and preloading by name and ObjectPoolType,
 * releasing GameObjects, and removing or unloading entries. Release, UnLoadMirror and Remove each
 * wrap several C# overloads and pick one at call time from the number and types of the Lua
 * arguments. The other methods have one fixed signature. Callbacks from Lua are converted to C#
 * delegates through LuaDelegation before the pool manager receives them. Instance is static; every
 * other member needs the manager object in slot 1.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ObjectPoolMgr : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			ObjectPoolMgr o;
			o=new ObjectPoolMgr();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 must convert to a List&lt;string&gt;, and slot 3 must be an ObjectPoolType enum
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CheckVerify(IntPtr l) {
		try {
			ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
			System.Collections.Generic.List<string> a1;
			checkType(l,2,out a1);
			ObjectPoolType a2;
			checkEnum(l,3,out a2);
			self.CheckVerify(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PreLoad(IntPtr l) {
		try {
			ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			ObjectPoolType a2;
			checkEnum(l,3,out a2);
			self.PreLoad(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The Lua function in slot 3 becomes an Action&lt;float&gt;, which is what PreloadResProgress
	/// takes as its second parameter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PreloadResProgress(IntPtr l) {
		try {
			ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
			System.Collections.Generic.List<string> a1;
			checkType(l,2,out a1);
			System.Action<float> a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			ObjectPoolType a3;
			checkEnum(l,4,out a3);
			self.PreloadResProgress(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 3 is wrapped as an ObjectPoolLoadCallBack delegate. The wrapper returns no results, so
	/// anything Load produces reaches Lua only through that callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Load(IntPtr l) {
		try {
			ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			ObjectPoolLoadCallBack a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			ObjectPoolType a3;
			checkEnum(l,4,out a3);
			self.Load(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Follows the same pattern as Load, except slot 3 is wrapped as an ObjectPoolDataLoadCallBack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadObjecPoolData(IntPtr l) {
		try {
			ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			ObjectPoolDataLoadCallBack a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			ObjectPoolType a3;
			checkEnum(l,4,out a3);
			self.LoadObjecPoolData(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Offers two overloads. A lone GameObject is tried first, then a name plus a GameObject.
	/// Because argc counts self, these correspond to 2 and 3 stack slots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Release(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(UnityEngine.GameObject))){
				ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
				UnityEngine.GameObject a1;
				checkType(l,2,out a1);
				self.Release(a1);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(UnityEngine.GameObject))){
				ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				UnityEngine.GameObject a2;
				checkType(l,3,out a2);
				self.Release(a1,a2);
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
	/// <summary>
	/// Offers three overloads: a single name, a list of names, or no argument at all.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UnLoadMirror(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(string))){
				ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				self.UnLoadMirror(a1);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.Collections.Generic.List<string>))){
				ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
				System.Collections.Generic.List<string> a1;
				checkType(l,2,out a1);
				self.UnLoadMirror(a1);
				return 0;
			}
			else if(matchType(l,argc,2)){
				ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
				self.UnLoadMirror();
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
	/// <summary>
	/// Offers the same single-name or list-of-names choice as UnLoadMirror but has no empty form.
	/// Calling Remove with nothing after self ends in the error below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Remove(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(string))){
				ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				self.Remove(a1);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.Collections.Generic.List<string>))){
				ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
				System.Collections.Generic.List<string> a1;
				checkType(l,2,out a1);
				self.Remove(a1);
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
	/// <summary>
	/// Reads only an ObjectPoolType from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveType(IntPtr l) {
		try {
			ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
			ObjectPoolType a1;
			checkEnum(l,2,out a1);
			self.RemoveType(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Exposed as an ordinary method, so Lua must call Dispose explicitly on the object in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			ObjectPoolMgr self=(ObjectPoolMgr)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushed without reading an object, matching the static flag it is registered with in reg.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,ObjectPoolMgr.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers ten methods plus Instance. Instance has a null setter, so Lua cannot assign it.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"ObjectPoolMgr");
		addMember(l,CheckVerify);
		addMember(l,PreLoad);
		addMember(l,PreloadResProgress);
		addMember(l,Load);
		addMember(l,LoadObjecPoolData);
		addMember(l,Release);
		addMember(l,UnLoadMirror);
		addMember(l,Remove);
		addMember(l,RemoveType);
		addMember(l,Dispose);
		addMember(l,"Instance",get_Instance,null,false);
		createTypeMetatable(l,constructor, typeof(ObjectPoolMgr));
	}
}
