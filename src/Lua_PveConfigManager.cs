/*
 * Binds PveConfigManager for Lua scripts through SLua, so Lua code can look up stages, chapters,
 * buffs, challenges and drop items. Instance callbacks fetch the manager as self from stack
 * position 1 with checkSelf and read their own arguments from position 2 onward, and difficulty
 * arguments go through checkEnum. Each lookup pushes one result and returns 1, while LoadChapter
 * and loadBuffConfigs push nothing and return 0. GetPvEChapter picks between two overloads by
 * argument count, and reg attaches every callback, the Instance getter and the constructor to the
 * PveConfigManager type table.
 */
using UnityEngine;
public class Lua_PveConfigManager : SLua.LuaObject {
	public Lua_PveConfigManager() {}
	/// <summary>
	/// Constructor given to createTypeMetatable in reg; it builds a PveConfigManager with new
	/// instead of reading Instance, pushes it and returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			PveConfigManager o;
			o=new PveConfigManager();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetNextStage(System.IntPtr l) {
		try {
			// checkSelf takes the manager from position 1, which a colon call such as
			// mgr:GetNextStage(d, n) fills with mgr, so the difficulty and the integer arrive at
			// positions 2 and 3.
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			Constants.PvEDifficultyType a1;
			// checkEnum converts the Lua value at position 2 into a PvEDifficultyType before it is
			// passed on.
			SLua.LuaObject.checkEnum<Constants.PvEDifficultyType>(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			PvEStageConfig o=self.GetNextStage(a1,a2);
			// The returned stage config is pushed as a single value, and returning 1 tells Lua to
			// take it as the call's result.
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetCurrStage(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			Constants.PvEDifficultyType a1;
			SLua.LuaObject.checkEnum<Constants.PvEDifficultyType>(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			// Same argument layout as GetNextStage, a difficulty and then an integer, but it
			// forwards them to GetCurrStage.
			PvEStageConfig o=self.GetCurrStage(a1,a2);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetStage(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// Only one integer follows self, so a Lua call passes just that number after the
			// receiver.
			SLua.LuaObject.checkType(l,2,out a1);
			PvEStageConfig o=self.GetStage(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetPvEBuffConfig(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Same one-integer shape as GetStage, but the result pushed back is a PvEBuffConfig.
			PvEBuffConfig o=self.GetPvEBuffConfig(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFirstStage(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			Constants.PvEDifficultyType a1;
			SLua.LuaObject.checkEnum<Constants.PvEDifficultyType>(l,2,out a1);
			// Only the difficulty follows self, so the first stage is looked up from that value
			// alone.
			PvEStageConfig o=self.GetFirstStage(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetTotalStar(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			Constants.PvEDifficultyType a1;
			SLua.LuaObject.checkEnum<Constants.PvEDifficultyType>(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			// The Int32 star total is pushed back as a Lua number.
			System.Int32 o=self.GetTotalStar(a1,a2);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetChapterConfigs(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			Constants.PvEDifficultyType a1;
			SLua.LuaObject.checkEnum<Constants.PvEDifficultyType>(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			// The whole list is handed to pushValue as one value, so Lua receives a single result
			// rather than one per chapter.
			System.Collections.Generic.List<PvEChapterConfig> o=self.GetChapterConfigs(a1,a2);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetPvEChapter(System.IntPtr l) {
		try {
			// lua_gettop counts every value on the stack, self included, and that count selects
			// the overload. mgr:GetPvEChapter(d, 3) arrives with 3 values and calls the
			// difficulty-and-integer version, while mgr:GetPvEChapter(3) arrives with 2 and calls
			// the integer-only version.
			int argc=LuaInterface.LuaDLL.lua_gettop(l);
			if(argc==3){
				PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
				Constants.PvEDifficultyType a1;
				SLua.LuaObject.checkEnum<Constants.PvEDifficultyType>(l,2,out a1);
				System.Int32 a2;
				SLua.LuaObject.checkType(l,3,out a2);
				PvEChapterConfig o=self.GetPvEChapter(a1,a2);
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			else if(argc==2){
				PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
				System.Int32 a1;
				SLua.LuaObject.checkType(l,2,out a1);
				PvEChapterConfig o=self.GetPvEChapter(a1);
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			// Any other count, such as a call with nothing beyond self, matches neither overload
			// and is reported to Lua as an error.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFirstChapter(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			Constants.PvEDifficultyType a1;
			SLua.LuaObject.checkEnum<Constants.PvEDifficultyType>(l,2,out a1);
			PvEChapterConfig o=self.GetFirstChapter(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int LoadChapter(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			// No arguments beyond self are read and nothing is pushed, so the call returns 0
			// results to Lua.
			self.LoadChapter();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetStageByItemID(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			System.String a1;
			// The item identifier is read as a string at position 2, and the matching stages come
			// back as one list.
			SLua.LuaObject.checkType(l,2,out a1);
			System.Collections.Generic.List<PvEStageConfig> o=self.GetStageByItemID(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetBigStageByItemID(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Same string argument as GetStageByItemID but forwarded to GetBigStageByItemID, which
			// also returns a list of stage configs.
			System.Collections.Generic.List<PvEStageConfig> o=self.GetBigStageByItemID(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetDropItemInfo(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// The DropItemInfo returned for the string key is pushed as the single result.
			DropItemInfo o=self.GetDropItemInfo(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetChallengeConfig(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Takes one integer after self and pushes the PvEChallengeConfig that
			// GetChallengeConfig returns.
			PvEChallengeConfig o=self.GetChallengeConfig(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int loadBuffConfigs(System.IntPtr l) {
		try {
			PveConfigManager self=(PveConfigManager)SLua.LuaObject.checkSelf(l);
			// Like LoadChapter, it reads only self and returns 0 because nothing is pushed.
			self.loadBuffConfigs();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Instance(System.IntPtr l) {
		try {
			// Getter for the static Instance property; it reads no self from the stack and pushes
			// whatever PveConfigManager.Instance currently holds as its one result.
			SLua.LuaObject.pushValue(l,PveConfigManager.Instance);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable starts the PveConfigManager type table, each addMember attaches one callback,
	/// and createTypeMetatable finishes it with the constructor and the PveConfigManager type.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"PveConfigManager");
		SLua.LuaObject.addMember(l,GetNextStage);
		SLua.LuaObject.addMember(l,GetCurrStage);
		SLua.LuaObject.addMember(l,GetStage);
		SLua.LuaObject.addMember(l,GetPvEBuffConfig);
		SLua.LuaObject.addMember(l,GetFirstStage);
		SLua.LuaObject.addMember(l,GetTotalStar);
		SLua.LuaObject.addMember(l,GetChapterConfigs);
		SLua.LuaObject.addMember(l,GetPvEChapter);
		SLua.LuaObject.addMember(l,GetFirstChapter);
		SLua.LuaObject.addMember(l,LoadChapter);
		SLua.LuaObject.addMember(l,GetStageByItemID);
		SLua.LuaObject.addMember(l,GetBigStageByItemID);
		SLua.LuaObject.addMember(l,GetDropItemInfo);
		SLua.LuaObject.addMember(l,GetChallengeConfig);
		SLua.LuaObject.addMember(l,loadBuffConfigs);
		// Instance is registered by name with get_Instance as getter and null as setter, so Lua
		// can read PveConfigManager.Instance but there is no callback for assigning it.
		SLua.LuaObject.addMember(l,"Instance",get_Instance,null,false);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(PveConfigManager));
	}
}
