/*
 * Exposes the MusicMgr audio API to Lua scripts through SLua. reg builds a "MusicMgr" type table,
 * attaches each wrapper below, and finishes with createTypeMetatable, which also lets Lua
 * construct a MusicMgr. Each wrapper reads its arguments off the Lua stack, converts them to C#
 * types, calls the matching MusicMgr member, and returns how many results it pushed back. Instance
 * wrappers take the object from stack slot 1 and their arguments from slot 2 onward. The _s
 * wrappers and the Instance getter call statics and read no object. An exception in any wrapper is
 * reported to Lua as an error carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MusicMgr : LuaObject {
	/// <summary>
	/// Backs the Lua-side constructor call: it pushes the new MusicMgr and returns 1 for one
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MusicMgr o;
			o=new MusicMgr();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Every wrapper ends with this pattern. The exception text goes back to Lua as an
			// error, and 0 means nothing was pushed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Chooses among three C# overloads by argument count and types. The branches are tried in
	/// order, and the first one that matches is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayUIEffectMusic(IntPtr l) {
		try {
			// argc includes self in slot 1, so a call with two real arguments gives 3.
			int argc = LuaDLL.lua_gettop(l);
			// The nullable pool-type form is tested before the plain enum form, so a call that
			// fits both lands here.
			if(matchType(l,argc,2,typeof(string),typeof(ObjectPoolType?))){
				MusicMgr self=(MusicMgr)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				ObjectPoolType? a2;
				checkType(l,3,out a2);
				self.PlayUIEffectMusic(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(ObjectPoolType))){
				MusicMgr self=(MusicMgr)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				ObjectPoolType a2;
				checkEnum(l,3,out a2);
				self.PlayUIEffectMusic(a1,a2);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(string))){
				MusicMgr self=(MusicMgr)checkSelf(l);
				string a1;
				checkType(l,2,out a1);
				self.PlayUIEffectMusic(a1);
				return 0;
			}
			// Reached when no branch fits, for example when slot 2 holds a number instead of a
			// string. Lua receives this message as an error.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateBgMusicVolumn_s(IntPtr l) {
		try {
			MusicMgr.UpdateBgMusicVolumn();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateEffectMusicVolumn_s(IntPtr l) {
		try {
			MusicMgr.UpdateEffectMusicVolumn();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes whatever GetInstance returns as a single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInstance_s(IntPtr l) {
		try {
			var ret=MusicMgr.GetInstance();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBgMusicOnOff(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.SetBgMusicOnOff(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetEffectMusicOnOff(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.SetEffectMusicOnOff(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PauseBg(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.PauseBg(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The volume is read as a float from slot 2. The wrapper enforces no range, so any number Lua
	/// passes reaches MusicMgr unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBgMusicVolumn(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.SetBgMusicVolumn(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayBackgroundMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.PlayBackgroundMusic(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike PlayUIEffectMusic, this has one fixed signature, so the pool type in slot 3 is
	/// required and is read with checkEnum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayEffectMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			ObjectPoolType a2;
			checkEnum(l,3,out a2);
			self.PlayEffectMusic(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 must be a UnityEngine.AudioSource object that Lua already holds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PauseMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			UnityEngine.AudioSource a1;
			checkType(l,2,out a1);
			self.PauseMusic(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Passes the Lua functions in slots 4 and 5 through as LuaFunction objects. PlayMusic, below,
	/// instead wraps them as C# delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayMusicLua(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			SLua.LuaFunction a3;
			checkType(l,4,out a3);
			SLua.LuaFunction a4;
			checkType(l,5,out a4);
			// The result of PlayMusicLua is pushed, giving Lua one return value.
			var ret=self.PlayMusicLua(a1,a2,a3,a4);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// LuaDelegation turns the Lua function in slot 4 into an Action&lt;float, AudioSource&gt; and
	/// the one in slot 5 into an Action before PlayMusic is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			System.Action<float, UnityEngine.AudioSource> a3;
			LuaDelegation.checkDelegate(l,4,out a3);
			System.Action a4;
			LuaDelegation.checkDelegate(l,5,out a4);
			var ret=self.PlayMusic(a1,a2,a3,a4);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayFightEffectMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.PlayFightEffectMusic(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayHeroVoiceMusic(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.PlayHeroVoiceMusic(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Only a setter is generated, so Lua can assign FolderPaths but cannot read it back. Slot 2
	/// must convert to a string array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_FolderPaths(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			string[] v;
			checkType(l,2,out v);
			self.FolderPaths=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Ignores the stack entirely. reg registers it with the static flag, so Lua reads Instance
	/// from the type rather than from an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			pushValue(l,MusicMgr.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsPlayBg(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			pushValue(l,self.IsPlayBg);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsPlayEffect(IntPtr l) {
		try {
			MusicMgr self=(MusicMgr)checkSelf(l);
			pushValue(l,self.IsPlayEffect);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable must come first so the addMember calls have a table to fill.
	/// createTypeMetatable comes last and attaches the constructor.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MusicMgr");
		addMember(l,PlayUIEffectMusic);
		addMember(l,UpdateBgMusicVolumn_s);
		addMember(l,UpdateEffectMusicVolumn_s);
		addMember(l,GetInstance_s);
		addMember(l,SetBgMusicOnOff);
		addMember(l,SetEffectMusicOnOff);
		addMember(l,PauseBg);
		addMember(l,SetBgMusicVolumn);
		addMember(l,PlayBackgroundMusic);
		addMember(l,PlayEffectMusic);
		addMember(l,PauseMusic);
		addMember(l,PlayMusicLua);
		addMember(l,PlayMusic);
		addMember(l,PlayFightEffectMusic);
		addMember(l,PlayHeroVoiceMusic);
		// The last addMember argument marks an instance member (true) or a static one (false). A
		// null getter or setter leaves that direction unavailable from Lua.
		addMember(l,"FolderPaths",null,set_FolderPaths,true);
		addMember(l,"Instance",get_Instance,null,false);
		addMember(l,"IsPlayBg",get_IsPlayBg,null,true);
		addMember(l,"IsPlayEffect",get_IsPlayEffect,null,true);
		createTypeMetatable(l,constructor, typeof(MusicMgr));
	}
}
