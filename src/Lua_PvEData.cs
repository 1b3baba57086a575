/*
 * Exposes PvEData to Lua so scripts can read and change PvE progress: stars, stage and chapter
 * state, reset counts, story flags and several Last-prefixed fields. Each method callback takes
 * the receiver from stack slot 1 with checkSelf and reads further arguments from slot 2 upward in
 * declaration order. It forwards them to the C# member, pushes at most one result and returns how
 * many values it pushed. Paired get_/set_ callbacks copy a single field across, with enum values
 * travelling as integers. GetTotalStar is the only call that picks an overload at run time.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_PvEData : LuaObject {
	/// <summary>
	/// Creates a PvEData with its parameterless constructor and pushes it, so the Lua call yields
	/// one new object. Any arguments the script passes are never read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PvEData o;
			o=new PvEData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Every callback in this class ends in this same catch. The exception's ToString text,
			// stack trace included, is raised as a Lua error, so a failure inside PvEData reaches
			// the calling script.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Runs GenerateTestData on the receiver. Returning 0 means the Lua call yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GenerateTestData(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			self.GenerateTestData();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// LoadConfig has the same no-argument, no-result shape. Extra Lua arguments are ignored
	/// because only the receiver is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadConfig(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			self.LoadConfig();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMaxDiffType(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			var ret=self.GetMaxDiffType();
			// The difficulty result is pushed as its underlying integer. Lua code gets a number
			// and must compare it with numeric values, not enum names.
			pushEnum(l,(int)ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTotalStar(IntPtr l) {
		try {
			// argc is the full stack height including the receiver. A call with no explicit
			// arguments gives 1, and one with two arguments gives 3.
			int argc = LuaDLL.lua_gettop(l);
			// matchType with no type list accepts only argc equal to 1, which selects the
			// parameterless GetTotalStar. For example, pd:GetTotalStar() has argc 1 and ends here.
			if(matchType(l,argc,2)){
				PvEData self=(PvEData)checkSelf(l);
				var ret=self.GetTotalStar();
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(Constants.PvEDifficultyType),typeof(int))){
				// self is fetched inside each branch after the match succeeds. A call that fits
				// neither branch therefore never reads the receiver.
				PvEData self=(PvEData)checkSelf(l);
				Constants.PvEDifficultyType a1;
				checkEnum(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				var ret=self.GetTotalStar(a1,a2);
				pushValue(l,ret);
				return 1;
			}
			// Reached for any argument count or type combination that neither overload accepts,
			// such as a single argument or a string where the int is expected.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsChapterComplete(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			// checkEnum reads the difficulty at slot 2 as a number and converts it to
			// Constants.PvEDifficultyType. Every difficulty argument in this class is read this
			// way.
			checkEnum(l,2,out a1);
			PvEChapterConfig a2;
			// The chapter config is read as a PvEChapterConfig object from slot 3. The result of
			// IsChapterComplete is pushed back as the single return value.
			checkType(l,3,out a2);
			var ret=self.IsChapterComplete(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes difficulty then int at slots 2 and 3. IsStageOpen, GetStageView and the typed
	/// GetTotalStar overload use the same argument shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetStar(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.GetStar(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsStageOpen(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.IsStageOpen(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateStar(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// UpdateStar takes three arguments in this order: a protocol CopyDetail at slot 2, a
			// PvEStageConfig at slot 3 and an int at slot 4. It returns nothing to Lua.
			com.GardeVan.Protocol.CopyDetail a1;
			checkType(l,2,out a1);
			PvEStageConfig a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.UpdateStar(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// GetLastFullStarStage needs no arguments beyond the receiver and pushes whatever it returns
	/// as a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLastFullStarStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			var ret=self.GetLastFullStarStage();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsChapterLevelMatch and IsChapterThroughMatch take only the chapter config at slot 2, with
	/// no difficulty argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsChapterLevelMatch(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEChapterConfig a1;
			checkType(l,2,out a1);
			var ret=self.IsChapterLevelMatch(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsChapterThroughMatch(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEChapterConfig a1;
			checkType(l,2,out a1);
			var ret=self.IsChapterThroughMatch(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This callback and the next three share one shape: difficulty at slot 2, PvEChapterConfig at
	/// slot 3, and one value pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetResetMedNum(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			PvEChapterConfig a2;
			checkType(l,3,out a2);
			var ret=self.GetResetMedNum(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetResetRmbyNum(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			PvEChapterConfig a2;
			checkType(l,3,out a2);
			var ret=self.GetResetRmbyNum(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetClearStageNum(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			PvEChapterConfig a2;
			checkType(l,3,out a2);
			var ret=self.GetClearStageNum(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetResetStageNum(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			PvEChapterConfig a2;
			checkType(l,3,out a2);
			var ret=self.GetResetStageNum(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// GetMyFirstStarCount likewise reads only the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMyFirstStarCount(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			var ret=self.GetMyFirstStarCount();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateChapterResetTimes(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			System.Collections.Generic.Dictionary<int, int> a2;
			// The reset table is read from slot 3 as a Dictionary<int, int> and passed with the
			// difficulty to UpdateChapterResetTimes. Nothing is pushed back.
			checkType(l,3,out a2);
			self.UpdateChapterResetTimes(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetStageView(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.GetStageView(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearChpaterChallengeTimes(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEChapterConfig a1;
			// ClearChpaterChallengeTimes takes only the chapter config and returns nothing. The
			// Lua name keeps this exact spelling, so scripts must call it that way.
			checkType(l,2,out a1);
			self.ClearChpaterChallengeTimes(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// GetCurrStage and ParseCurrStage each take only a difficulty at slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCurrStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			var ret=self.GetCurrStage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseCurrStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType a1;
			checkEnum(l,2,out a1);
			var ret=self.ParseCurrStage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GoToStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			int a1;
			// GoToStage takes a bare int at slot 2, with no difficulty argument.
			checkType(l,2,out a1);
			var ret=self.GoToStage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsOverCurrStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			var ret=self.IsOverCurrStage();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsShowStageStory, IsShowStageSceneStory and IsShowStageOverStory each read a PvEStageConfig
	/// at slot 2 and an int at slot 3. IsShowStageBeginStory takes only an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsShowStageStory(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageConfig a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.IsShowStageStory(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsShowStageBeginStory(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.IsShowStageBeginStory(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetStageStoryPref(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			// SetStageStoryPref forwards two ints from slots 2 and 3 and yields nothing to Lua.
			self.SetStageStoryPref(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsShowStageSceneStory(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageConfig a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.IsShowStageSceneStory(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsShowStageOverStory(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageConfig a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.IsShowStageOverStory(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsBeginCurrStage and IsCurrStage take only a stage config at slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsBeginCurrStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageConfig a1;
			checkType(l,2,out a1);
			var ret=self.IsBeginCurrStage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsCurrStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEStageConfig a1;
			checkType(l,2,out a1);
			var ret=self.IsCurrStage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The chapter queries take a PvEChapterConfig, but SetChapterFirstOpenFlag and
	/// SetChapterFirstOverFlag take a plain int. Lua callers therefore pass different argument
	/// types to the queries and to the setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsChapterFirstOpen(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEChapterConfig a1;
			checkType(l,2,out a1);
			var ret=self.IsChapterFirstOpen(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsChapterOver(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			PvEChapterConfig a1;
			checkType(l,2,out a1);
			var ret=self.IsChapterOver(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetChapterFirstOpenFlag(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.SetChapterFirstOpenFlag(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetChapterFirstOverFlag(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.SetChapterFirstOverFlag(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registered under its lowercase name, so Lua must call isForceGuide. Both ints are forwarded
	/// from slots 2 and 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isForceGuide(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.isForceGuide(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Dispose is bound as an ordinary method named Dispose. It takes no arguments and pushes
	/// nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Field getters push the current value and return 1. Setters read the new value from slot 2,
	/// since slot 1 holds the receiver, assign it and return 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_chapterInfo(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.chapterInfo);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_chapterInfo(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			com.GardeVan.Protocol.BigCopyView v;
			// The new chapterInfo value is read as a protocol BigCopyView object.
			checkType(l,2,out v);
			self.chapterInfo=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsGotoFullStar, IsShowWarmupWin, resetable, IsShowGuild, IsShowLast and IsStageOver are bool
	/// members. Their setters read slot 2 into a bool before assigning.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsGotoFullStar(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.IsGotoFullStar);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsGotoFullStar(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsGotoFullStar=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsShowWarmupWin(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.IsShowWarmupWin);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsShowWarmupWin(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsShowWarmupWin=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lastWarmupData(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.lastWarmupData);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_lastWarmupData(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			com.GardeVan.Protocol.WarmupView v;
			// lastWarmupData is read as a protocol WarmupView object.
			checkType(l,2,out v);
			self.lastWarmupData=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_stars(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// stars has no Lua setter. reg passes null for it, so scripts can read the value but
			// have no callback for assigning it.
			pushValue(l,self.stars);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_currStages(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// currStages is likewise exposed through a getter only.
			pushValue(l,self.currStages);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_resetable(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.resetable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_resetable(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.resetable=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsShowGuild(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.IsShowGuild);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsShowGuild(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsShowGuild=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsShowLast(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.IsShowLast);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsShowLast(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsShowLast=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsStageOver(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.IsStageOver);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsStageOver(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsStageOver=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// LastCurrStageID, LastStageID and LastChapterID are plain ints, read and written the same
	/// way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LastCurrStageID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.LastCurrStageID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LastCurrStageID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.LastCurrStageID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LastDiffType(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// LastDiffType goes out through pushEnum as an integer and comes back through
			// checkEnum in its setter. LastDiffTypeInt is bound separately as a plain int, and
			// these two bindings do not call each other.
			pushEnum(l,(int)self.LastDiffType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LastDiffType(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			Constants.PvEDifficultyType v;
			checkEnum(l,2,out v);
			self.LastDiffType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LastDiffTypeInt(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.LastDiffTypeInt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LastDiffTypeInt(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.LastDiffTypeInt=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LastStageID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.LastStageID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LastStageID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.LastStageID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LastChapterID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.LastChapterID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LastChapterID(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.LastChapterID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LastStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			pushValue(l,self.LastStage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LastStage(IntPtr l) {
		try {
			PvEData self=(PvEData)checkSelf(l);
			// LastStage is read as a PvEStageData object.
			PvEStageData v;
			checkType(l,2,out v);
			self.LastStage=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable opens the PvEData table, each addMember fills it, and createTypeMetatable
	/// closes it with the constructor. Any new member has to be added between those calls.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"PvEData");
		// Methods are registered under their C# names, which become the keys Lua uses.
		// GetTotalStar is added once and handles both overloads itself.
		addMember(l,GenerateTestData);
		addMember(l,LoadConfig);
		addMember(l,GetMaxDiffType);
		addMember(l,GetTotalStar);
		addMember(l,IsChapterComplete);
		addMember(l,GetStar);
		addMember(l,IsStageOpen);
		addMember(l,UpdateStar);
		addMember(l,GetLastFullStarStage);
		addMember(l,IsChapterLevelMatch);
		addMember(l,IsChapterThroughMatch);
		addMember(l,GetResetMedNum);
		addMember(l,GetResetRmbyNum);
		addMember(l,GetClearStageNum);
		addMember(l,GetResetStageNum);
		addMember(l,GetMyFirstStarCount);
		addMember(l,UpdateChapterResetTimes);
		addMember(l,GetStageView);
		addMember(l,ClearChpaterChallengeTimes);
		addMember(l,GetCurrStage);
		addMember(l,ParseCurrStage);
		addMember(l,GoToStage);
		addMember(l,IsOverCurrStage);
		addMember(l,IsShowStageStory);
		addMember(l,IsShowStageBeginStory);
		addMember(l,SetStageStoryPref);
		addMember(l,IsShowStageSceneStory);
		addMember(l,IsShowStageOverStory);
		addMember(l,IsBeginCurrStage);
		addMember(l,IsCurrStage);
		addMember(l,IsChapterFirstOpen);
		addMember(l,IsChapterOver);
		addMember(l,SetChapterFirstOpenFlag);
		addMember(l,SetChapterFirstOverFlag);
		addMember(l,isForceGuide);
		addMember(l,Dispose);
		// Named members take a getter, a setter and true, which marks them as instance members
		// reached through an object rather than the type.
		addMember(l,"chapterInfo",get_chapterInfo,set_chapterInfo,true);
		addMember(l,"IsGotoFullStar",get_IsGotoFullStar,set_IsGotoFullStar,true);
		addMember(l,"IsShowWarmupWin",get_IsShowWarmupWin,set_IsShowWarmupWin,true);
		addMember(l,"lastWarmupData",get_lastWarmupData,set_lastWarmupData,true);
		// A null setter leaves stars, and currStages below, readable but not writable from Lua.
		addMember(l,"stars",get_stars,null,true);
		addMember(l,"currStages",get_currStages,null,true);
		addMember(l,"resetable",get_resetable,set_resetable,true);
		addMember(l,"IsShowGuild",get_IsShowGuild,set_IsShowGuild,true);
		addMember(l,"IsShowLast",get_IsShowLast,set_IsShowLast,true);
		addMember(l,"IsStageOver",get_IsStageOver,set_IsStageOver,true);
		addMember(l,"LastCurrStageID",get_LastCurrStageID,set_LastCurrStageID,true);
		addMember(l,"LastDiffType",get_LastDiffType,set_LastDiffType,true);
		addMember(l,"LastDiffTypeInt",get_LastDiffTypeInt,set_LastDiffTypeInt,true);
		addMember(l,"LastStageID",get_LastStageID,set_LastStageID,true);
		addMember(l,"LastChapterID",get_LastChapterID,set_LastChapterID,true);
		addMember(l,"LastStage",get_LastStage,set_LastStage,true);
		// No parent type is passed here, so this call does not make the Lua PvEData type inherit
		// members from another bound class.
		createTypeMetatable(l,constructor, typeof(PvEData));
	}
}
