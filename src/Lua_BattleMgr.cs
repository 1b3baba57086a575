/*
 * Lets Lua scripts drive a BattleMgr component. Each wrapper function takes a BattleMgr instance
 * and its arguments off the Lua stack, calls the BattleMgr member of the same name, and pushes any
 * result back. The wrappers share one contract: stack slot 1 holds the instance, arguments start
 * at slot 2, the returned int counts the values pushed, and any C# exception becomes a Lua error.
 * reg installs all of them, plus getter/setter pairs for BattleMgr's properties and fields, into a
 * type table named BattleMgr. Until reg has run against a Lua state, scripts cannot reach any of
 * these by name.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// The stack and registration helpers (checkSelf, checkType, checkEnum, checkParams, matchType,
/// pushValue, pushEnum, getTypeTable, addMember, createTypeMetatable) are called without
/// qualification, so they come from LuaObject. The class keeps no state: every value read or
/// written lives on the BattleMgr instance passed in from Lua.
/// </summary>
public class Lua_BattleMgr : LuaObject {
	public Lua_BattleMgr() {}
	/// <summary>
	/// MonoPInvokeCallback lets ahead-of-time compiled builds pass this static method to native Lua
	/// as a C function pointer, and every wrapper here carries it for that reason. LoadTemplates
	/// reads only the instance and pushes nothing, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadTemplates(IntPtr l)
	{
		// The try covers both the instance lookup and the call. A wrong object in slot 1 and an
		// exception thrown inside BattleMgr therefore take the same error path.
		try {
			// Slot 1 is the receiver of a colon call such as mgr:LoadTemplates(). A dot call with
			// no receiver leaves nothing usable there, and the cast to BattleMgr then fails into
			// the catch.
			BattleMgr self=(BattleMgr)checkSelf(l);
			self.LoadTemplates();
			// Returning 0 tells Lua that nothing was pushed, so the call yields no values in the
			// script.
			return 0;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error whose message is the full exception text, including
			// the C# stack trace. The failure therefore reaches the calling script instead of
			// escaping into native code; the return after it only completes the C# method.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same shape as LoadTemplates: no arguments, no result. No wrapper checks which Init or Load
	/// calls have already run, so any ordering among them is left to the Lua script.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitXSGBattleLua(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			self.InitXSGBattleLua();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// No path value is passed, so whatever InitPath uses must already be on the instance, for
	/// example set through the Path property that reg exposes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitPath(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			self.InitPath();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Forwards straight to ClientUpdate. A script that calls it every frame pays for the checkSelf
	/// cast and the try block on each call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClientUpdate(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			self.ClientUpdate();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// BattleResume, BattleContinue and ChangeToWaitState have identical wrappers: each takes only
	/// the instance and forwards to the BattleMgr method with the same name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BattleResume(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			self.BattleResume();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BattleContinue(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			self.BattleContinue();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Like the two wrappers above, this one neither reads an argument nor pushes a result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChangeToWaitState(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			self.ChangeToWaitState();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Exactly one value, the SceneDuelView array, is pushed, hence the return of 1. How the array,
	/// or a null array, appears in Lua depends on pushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPvESingleReports(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView[] ret=self.GetPvESingleReports();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes two arguments: slot 2 is converted to a SceneDuelView and slot 3 to a bool, in that
	/// order. A conversion failure in either checkType ends in the catch before BattleMgr is
	/// called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadBattleSingle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView arg0;
			checkType(l,2,out arg0);
			bool arg1;
			checkType(l,3,out arg1);
			// The arguments keep their Lua order. For example, mgr:LoadBattleSingle(view, true)
			// puts view in arg0 and true in arg1.
			self.LoadBattleSingle(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The result is an untyped object array. Lua receives whatever elements BattleMgr puts in it,
	/// and no element type is checked here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOneHero(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			System.Object[] ret=self.GetOneHero();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Works like GetOneHero, except that the int read from slot 2 is passed through as the id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroById(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			System.Object[] ret=self.GetHeroById(arg0);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same shape as GetOneHero, but for the enemy side: no argument and one pushed object array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOneEnemy(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			System.Object[] ret=self.GetOneEnemy();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same shape as GetHeroById: the int in slot 2 is forwarded and the object array result is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyById(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			System.Object[] ret=self.GetEnemyById(arg0);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads a single string from slot 2 and passes it through unchanged; it is not checked here
	/// for null or empty.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddStoryRescueUnit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			string arg0;
			checkType(l,2,out arg0);
			self.AddStoryRescueUnit(arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same single-string shape as AddStoryRescueUnit; only the BattleMgr method called differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EnermyBackEscape(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			string arg0;
			checkType(l,2,out arg0);
			self.EnermyBackEscape(arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes two strings. For mgr:SecKillUnit("a", "b"), mgr sits in slot 1, "a" in slot 2 becomes
	/// arg0, and "b" in slot 3 becomes arg1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SecKillUnit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			string arg0;
			checkType(l,2,out arg0);
			string arg1;
			checkType(l,3,out arg1);
			self.SecKillUnit(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The float result reaches Lua as a number. Any range it has is set by BattleMgr, not by this
	/// wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetBattleHPRate(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			float ret=self.GetBattleHPRate();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same float-returning shape as GetBattleHPRate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetBattleMaxMP(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			float ret=self.GetBattleMaxMP();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes one bool, so Lua scripts can branch on the result directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIsCanAddSpeed(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool ret=self.GetIsCanAddSpeed();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same bool-returning shape as GetIsCanAddSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIsNewSoloResultDeal(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool ret=self.GetIsNewSoloResultDeal();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// BattleMgr has two GetIsServerReport overloads, and this single Lua function serves both by
	/// counting the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIsServerReport(IntPtr l)
	{
		try {
			// lua_gettop counts every value on the stack, including the instance.
			// mgr:GetIsServerReport() gives 1 and runs the no-argument overload;
			// mgr:GetIsServerReport(3) gives 2 and passes 3 on. Only the count is tested, not the
			// value types.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				BattleMgr self=(BattleMgr)checkSelf(l);
				bool ret=self.GetIsServerReport();
				pushValue(l,ret);
				return 1;
			}
			else if(argc==2){
				BattleMgr self=(BattleMgr)checkSelf(l);
				int arg0;
				checkType(l,2,out arg0);
				bool ret=self.GetIsServerReport(arg0);
				pushValue(l,ret);
				return 1;
			}
			// Any other count lands here and raises a Lua error with this fixed text. Examples are
			// a call with two extra arguments (count 3) or a dot call with nothing on the stack
			// (count 0).
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Forwards to BattleExit with no arguments and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BattleExit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			self.BattleExit();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Although its name looks like a flag, this is registered as a method, so Lua must call it as
	/// mgr:isTroopsPVEBattleStorySingle(). The read-only isTroopsPVEBattle, by contrast, is read as
	/// a property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isTroopsPVEBattleStorySingle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool ret=self.isTroopsPVEBattleStorySingle();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The four arguments occupy slots 2 to 5 in the order the C# method declares them: result
	/// view, Formation, stage data, then an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TroopsPVEInit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			com.GardeVan.Protocol.CopyChallengeResultView arg0;
			checkType(l,2,out arg0);
			Formation arg1;
			checkType(l,3,out arg1);
			PvEStageData arg2;
			checkType(l,4,out arg2);
			int arg3;
			checkType(l,5,out arg3);
			self.TroopsPVEInit(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The single bool comes from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowRunTimeUI(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool arg0;
			checkType(l,2,out arg0);
			self.ShowRunTimeUI(arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads four lists of XSanguoUnitDimic from slots 2 to 5 and two bools from slots 6 and 7.
	/// Each Lua value must convert to List&lt;XSanguoUnitDimic&gt; for the call to go ahead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitRuntime(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			System.Collections.Generic.List<XSanguoUnitDimic> arg0;
			checkType(l,2,out arg0);
			System.Collections.Generic.List<XSanguoUnitDimic> arg1;
			checkType(l,3,out arg1);
			System.Collections.Generic.List<XSanguoUnitDimic> arg2;
			checkType(l,4,out arg2);
			System.Collections.Generic.List<XSanguoUnitDimic> arg3;
			checkType(l,5,out arg3);
			bool arg4;
			checkType(l,6,out arg4);
			bool arg5;
			checkType(l,7,out arg5);
			self.InitRuntime(arg0,arg1,arg2,arg3,arg4,arg5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The Lua function in slot 6 is passed as a LuaFunction object rather than converted to a
	/// delegate. When, or whether, it is invoked is up to TimePvEEnter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TimePvEEnter(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			Formation arg1;
			checkType(l,3,out arg1);
			HeroData arg2;
			checkType(l,4,out arg2);
			com.GardeVan.Protocol.BattleChallengeResultView arg3;
			checkType(l,5,out arg3);
			LuaFunction arg4;
			checkType(l,6,out arg4);
			self.TimePvEEnter(arg0,arg1,arg2,arg3,arg4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Unlike the LuaFunction parameters elsewhere, the callback here must become a typed C#
	/// delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TimePvEInit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			TimePvEStageData arg0;
			checkType(l,2,out arg0);
			TimePvEBattle.BattleStopHandler arg1;
			// checkDelegate wraps the Lua function in slot 3 as a TimePvEBattle.BattleStopHandler,
			// so BattleMgr can call it as ordinary C# code.
			LuaDelegation.checkDelegate(l,3,out arg1);
			self.TimePvEInit(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The returned IEnumerator is pushed to Lua as an object. Nothing here advances it, so the
	/// caller has to step it or hand it to a coroutine runner for it to make progress.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StoryEnterForReplay(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			System.Collections.IEnumerator ret=self.StoryEnterForReplay();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The plain counterpart of StoryEnterForReplay: it calls StoryEnter directly and returns
	/// nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StoryEnter(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			self.StoryEnter();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads six arguments in declaration order: two FormationDetail values (slots 2 and 3), a
	/// LuaFunction (4), an int (5), a string (6) and another int (7).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int NorthBattleInit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			FormationDetail arg0;
			checkType(l,2,out arg0);
			FormationDetail arg1;
			checkType(l,3,out arg1);
			LuaFunction arg2;
			checkType(l,4,out arg2);
			int arg3;
			checkType(l,5,out arg3);
			string arg4;
			checkType(l,6,out arg4);
			int arg5;
			checkType(l,7,out arg5);
			self.NorthBattleInit(arg0,arg1,arg2,arg3,arg4,arg5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Shape (FormationDetail, FormationDetail, LuaFunction) in slots 2 to 4, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChatQiecuoInit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			FormationDetail arg0;
			checkType(l,2,out arg0);
			FormationDetail arg1;
			checkType(l,3,out arg1);
			LuaFunction arg2;
			checkType(l,4,out arg2);
			self.ChatQiecuoInit(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The string sits before the callback here (slot 4, function in slot 5), while the
	/// five-argument PVPInit takes the string after it. Lua callers must match each wrapper's own
	/// order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PvEPKBattleInit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			FormationDetail arg0;
			checkType(l,2,out arg0);
			FormationDetail arg1;
			checkType(l,3,out arg1);
			string arg2;
			checkType(l,4,out arg2);
			LuaFunction arg3;
			checkType(l,5,out arg3);
			self.PvEPKBattleInit(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same three-argument shape as ChatQiecuoInit and the two wrappers that follow; only the
	/// BattleMgr method called differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FuckOtherPvPInit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			FormationDetail arg0;
			checkType(l,2,out arg0);
			FormationDetail arg1;
			checkType(l,3,out arg1);
			LuaFunction arg2;
			checkType(l,4,out arg2);
			self.FuckOtherPvPInit(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same (FormationDetail, FormationDetail, LuaFunction) shape as the wrapper above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PillagePvPInit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			FormationDetail arg0;
			checkType(l,2,out arg0);
			FormationDetail arg1;
			checkType(l,3,out arg1);
			LuaFunction arg2;
			checkType(l,4,out arg2);
			self.PillagePvPInit(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same three-argument shape again, forwarded to MonthBattlePvPInit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MonthBattlePvPInit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			FormationDetail arg0;
			checkType(l,2,out arg0);
			FormationDetail arg1;
			checkType(l,3,out arg1);
			LuaFunction arg2;
			checkType(l,4,out arg2);
			self.MonthBattlePvPInit(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes the guild copy result view from slot 2 and the scene config from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GuildCopyInit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			com.GardeVan.Protocol.FactionCopyResultView arg0;
			checkType(l,2,out arg0);
			GuildCopySceneConfig arg1;
			checkType(l,3,out arg1);
			self.GuildCopyInit(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Serves two PVPInit overloads, chosen by stack size alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PVPInit(IntPtr l)
	{
		try {
			// With the instance counted, 4 means two formations and a callback, and 5 adds a
			// trailing string. For example, mgr:PVPInit(a, b, f, "x") gives 5.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==4){
				BattleMgr self=(BattleMgr)checkSelf(l);
				FormationDetail arg0;
				checkType(l,2,out arg0);
				FormationDetail arg1;
				checkType(l,3,out arg1);
				LuaFunction arg2;
				checkType(l,4,out arg2);
				self.PVPInit(arg0,arg1,arg2);
				return 0;
			}
			else if(argc==5){
				BattleMgr self=(BattleMgr)checkSelf(l);
				FormationDetail arg0;
				checkType(l,2,out arg0);
				FormationDetail arg1;
				checkType(l,3,out arg1);
				LuaFunction arg2;
				checkType(l,4,out arg2);
				string arg3;
				checkType(l,5,out arg3);
				self.PVPInit(arg0,arg1,arg2,arg3);
				return 0;
			}
			// Any count other than 4 or 5 raises this fixed error without calling BattleMgr.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// All four overloads take 12 arguments, so the stack count alone cannot tell them apart.
	/// Instead, matchType tests the type of every value from slot 2 against each signature in turn.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BattlePVPCommonInit(IntPtr l)
	{
		try {
			int argc = LuaDLL.lua_gettop(l);
			// matchType checks that argc fits the 12 listed types starting at slot 2 (13 values in
			// all) and that each value converts. The first signature that matches runs, so where
			// one value could satisfy more than one branch, the order of these branches decides
			// the overload.
			if(matchType(l,argc,2,typeof(FormationDetail),typeof(FormationDetail),typeof(LuaFunction),typeof(string),typeof(int),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(LuaFunction))){
				BattleMgr self=(BattleMgr)checkSelf(l);
				FormationDetail arg0;
				checkType(l,2,out arg0);
				FormationDetail arg1;
				checkType(l,3,out arg1);
				LuaFunction arg2;
				checkType(l,4,out arg2);
				string arg3;
				checkType(l,5,out arg3);
				int arg4;
				checkType(l,6,out arg4);
				bool arg5;
				checkType(l,7,out arg5);
				bool arg6;
				checkType(l,8,out arg6);
				bool arg7;
				checkType(l,9,out arg7);
				bool arg8;
				checkType(l,10,out arg8);
				bool arg9;
				checkType(l,11,out arg9);
				bool arg10;
				checkType(l,12,out arg10);
				LuaFunction arg11;
				checkType(l,13,out arg11);
				self.BattlePVPCommonInit(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8,arg9,arg10,arg11);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(FormationDetail),typeof(XSanguoUnitDimic),typeof(LuaFunction),typeof(string),typeof(int),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(LuaFunction))){
				BattleMgr self=(BattleMgr)checkSelf(l);
				FormationDetail arg0;
				checkType(l,2,out arg0);
				XSanguoUnitDimic arg1;
				checkType(l,3,out arg1);
				LuaFunction arg2;
				checkType(l,4,out arg2);
				string arg3;
				checkType(l,5,out arg3);
				int arg4;
				checkType(l,6,out arg4);
				bool arg5;
				checkType(l,7,out arg5);
				bool arg6;
				checkType(l,8,out arg6);
				bool arg7;
				checkType(l,9,out arg7);
				bool arg8;
				checkType(l,10,out arg8);
				bool arg9;
				checkType(l,11,out arg9);
				bool arg10;
				checkType(l,12,out arg10);
				LuaFunction arg11;
				checkType(l,13,out arg11);
				self.BattlePVPCommonInit(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8,arg9,arg10,arg11);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(FormationDetail),typeof(XSanguoUnitDimic[]),typeof(LuaFunction),typeof(string),typeof(int),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(LuaFunction))){
				BattleMgr self=(BattleMgr)checkSelf(l);
				FormationDetail arg0;
				checkType(l,2,out arg0);
				XSanguoUnitDimic[] arg1;
				checkType(l,3,out arg1);
				LuaFunction arg2;
				checkType(l,4,out arg2);
				string arg3;
				checkType(l,5,out arg3);
				int arg4;
				checkType(l,6,out arg4);
				bool arg5;
				checkType(l,7,out arg5);
				bool arg6;
				checkType(l,8,out arg6);
				bool arg7;
				checkType(l,9,out arg7);
				bool arg8;
				checkType(l,10,out arg8);
				bool arg9;
				checkType(l,11,out arg9);
				bool arg10;
				checkType(l,12,out arg10);
				LuaFunction arg11;
				checkType(l,13,out arg11);
				self.BattlePVPCommonInit(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8,arg9,arg10,arg11);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(FormationDetail),typeof(System.Collections.Generic.List<XSanguoUnitDimic>),typeof(LuaFunction),typeof(string),typeof(int),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(LuaFunction))){
				BattleMgr self=(BattleMgr)checkSelf(l);
				FormationDetail arg0;
				checkType(l,2,out arg0);
				System.Collections.Generic.List<XSanguoUnitDimic> arg1;
				checkType(l,3,out arg1);
				LuaFunction arg2;
				checkType(l,4,out arg2);
				string arg3;
				checkType(l,5,out arg3);
				int arg4;
				checkType(l,6,out arg4);
				bool arg5;
				checkType(l,7,out arg5);
				bool arg6;
				checkType(l,8,out arg6);
				bool arg7;
				checkType(l,9,out arg7);
				bool arg8;
				checkType(l,10,out arg8);
				bool arg9;
				checkType(l,11,out arg9);
				bool arg10;
				checkType(l,12,out arg10);
				LuaFunction arg11;
				checkType(l,13,out arg11);
				self.BattlePVPCommonInit(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8,arg9,arg10,arg11);
				return 0;
			}
			// Reached when no signature matches, for example with 12 values on the stack or a
			// wrong type in any slot. No overload runs.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads a Stream from slot 2 and a bool from slot 3. Who opens or disposes the stream is not
	/// handled here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BattleRuntimeReplay(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			System.IO.Stream arg0;
			checkType(l,2,out arg0);
			bool arg1;
			checkType(l,3,out arg1);
			self.BattleRuntimeReplay(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Two overloads with very different argument lists, separated by stack count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BattleReportReplayInit(IntPtr l)
	{
		try {
			// A count of 4 selects the (string, bool, LuaFunction) form; a count of 9 selects the
			// byte-array form.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==4){
				BattleMgr self=(BattleMgr)checkSelf(l);
				string arg0;
				checkType(l,2,out arg0);
				bool arg1;
				checkType(l,3,out arg1);
				LuaFunction arg2;
				checkType(l,4,out arg2);
				self.BattleReportReplayInit(arg0,arg1,arg2);
				return 0;
			}
			else if(argc==9){
				BattleMgr self=(BattleMgr)checkSelf(l);
				byte[] arg0;
				checkType(l,2,out arg0);
				com.GardeVan.Protocol.SceneDuelView[] arg1;
				checkType(l,3,out arg1);
				bool arg2;
				checkType(l,4,out arg2);
				bool arg3;
				checkType(l,5,out arg3);
				bool arg4;
				checkType(l,6,out arg4);
				bool arg5;
				checkType(l,7,out arg5);
				LuaFunction arg6;
				checkType(l,8,out arg6);
				object[] args;
				// checkParams collects the values from slot 9 up to the stack top into the object
				// array. Since argc must be exactly 9, the array holds one element, for example a
				// single number passed last.
				checkParams(l,9,out args);
				self.BattleReportReplayInit(arg0,arg1,arg2,arg3,arg4,arg5,arg6,args);
				return 0;
			}
			// Counts other than 4 and 9, including 10 or more trailing values, end here with the
			// fixed error.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Forwards the int from slot 2 and pushes the int count BattleMgr returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRemainUnitCount(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			int ret=self.GetRemainUnitCount(arg0);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the XSangoUnitProperties object returned for the int in slot 2. Lua sees it through
	/// whatever binding that type has.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUnitProp(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			XSangoCommon.Plugin.XSangoUnitProperties ret=self.GetUnitProp(arg0);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes only the instance and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PreloadPoolFormation(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			self.PreloadPoolFormation();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same preload call, but with a LuaFunction from slot 2 handed to BattleMgr.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PreloadPoolFormationModel(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			LuaFunction arg0;
			checkType(l,2,out arg0);
			self.PreloadPoolFormationModel(arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes a Formation and a bool and pushes the resulting List&lt;string&gt; as a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormationResList(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			Formation arg0;
			checkType(l,2,out arg0);
			bool arg1;
			checkType(l,3,out arg1);
			System.Collections.Generic.List<string> ret=self.GetFormationResList(arg0,arg1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads an int, a List&lt;int&gt; and a bool from slots 2 to 4, in that order, and pushes the
	/// List&lt;string&gt; result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUnitTemResList(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			System.Collections.Generic.List<int> arg1;
			checkType(l,3,out arg1);
			bool arg2;
			checkType(l,4,out arg2);
			System.Collections.Generic.List<string> ret=self.GetUnitTemResList(arg0,arg1,arg2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The list of MasterSkillConfig in slot 2 must convert to List&lt;MasterSkillConfig&gt;. The
	/// string list result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMasterSkillcRes(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			System.Collections.Generic.List<MasterSkillConfig> arg0;
			checkType(l,2,out arg0);
			System.Collections.Generic.List<string> ret=self.GetMasterSkillcRes(arg0);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Returns a single string for the int id in slot 2, rather than a list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUnitModelRes(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			string ret=self.GetUnitModelRes(arg0);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same int-in, List&lt;string&gt;-out shape as GetSkillRes below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUnitRes(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			System.Collections.Generic.List<string> ret=self.GetUnitRes(arg0);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same int-in, List&lt;string&gt;-out shape as GetUnitRes above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSkillRes(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			System.Collections.Generic.List<string> ret=self.GetSkillRes(arg0);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The only wrapper that never reads an instance: it calls the static BattleMgr.LoadBaseLua, so
	/// the stack contents do not matter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadBaseLua_s(IntPtr l)
	{
		try {
			// Because checkSelf is not called, a failure here can only come from LoadBaseLua
			// itself.
			BattleMgr.LoadBaseLua();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter for Path: reads the instance from slot 1 and pushes the current value, returning 1.
	/// The getters below follow this same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Path(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.Path);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Setters receive the instance in slot 1 and the new value in slot 2; they push nothing and
	/// return 0. A value that does not convert to string fails into the catch and leaves Path
	/// unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Path(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Path=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes the int sceneID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sceneID(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.sceneID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Writes the int in slot 2 to sceneID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sceneID(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.sceneID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter for the isAuto flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isAuto(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isAuto);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Writes the bool in slot 2 to isAuto.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isAuto(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isAuto=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Lua keys are case-sensitive. This lowercase templatesMgr is read-write, while TemplatesMgr
	/// further down is a separate, read-only entry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_templatesMgr(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.templatesMgr);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 must convert to CommonAI.Zone.TemplateManager before it is assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_templatesMgr(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			CommonAI.Zone.TemplateManager v;
			checkType(l,2,out v);
			self.templatesMgr=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// This flag and the display and debug flags that follow each have a getter and setter of the
	/// same form: push the bool, or read a bool from slot 2 and assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isEnermyFirstDead(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isEnermyFirstDead);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isEnermyFirstDead(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isEnermyFirstDead=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isEnableLog(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isEnableLog);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns the bool read from slot 2 to isEnableLog.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isEnableLog(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isEnableLog=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowLog(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isShowLog);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowLog(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowLog=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowSkip(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isShowSkip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns the bool read from slot 2 to isShowSkip.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowSkip(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowSkip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowFPS(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isShowFPS);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowFPS(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowFPS=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isSaveReport(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isSaveReport);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns the bool read from slot 2 to isSaveReport.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isSaveReport(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isSaveReport=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isDrawBody(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isDrawBody);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isDrawBody(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isDrawBody=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isDrawAttack(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isDrawAttack);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns the bool read from slot 2 to isDrawAttack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isDrawAttack(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isDrawAttack=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowEffect(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isShowEffect);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowEffect(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowEffect=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowHeadTips(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isShowHeadTips);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowHeadTips(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowHeadTips=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isUseLuaFunction(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isUseLuaFunction);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns the bool read from slot 2 to isUseLuaFunction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isUseLuaFunction(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isUseLuaFunction=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowTalk(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isShowTalk);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowTalk(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowTalk=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowKill(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isShowKill);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowKill(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowKill=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowUI(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isShowUI);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Assigns the bool read from slot 2 to isShowUI.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowUI(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowUI=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isIncludeSkill(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isIncludeSkill);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isIncludeSkill(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isIncludeSkill=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Enum members cross to Lua as plain integers: the value is cast to int before pushEnum, so
	/// scripts compare it against numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_loaderType(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushEnum(l,(int)self.loaderType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// checkEnum turns the Lua number in slot 2 back into a LoaderType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_loaderType(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			LoaderType v;
			checkEnum(l,2,out v);
			self.loaderType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same integer form for loaderAsyncType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_loaderAsyncType(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushEnum(l,(int)self.loaderAsyncType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Converts the number in slot 2 to LoaderAsyncType before assigning it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_loaderAsyncType(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			LoaderAsyncType v;
			checkEnum(l,2,out v);
			self.loaderAsyncType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same integer form for LOADER_SOURCE_TYPE.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LOADER_SOURCE_TYPE(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushEnum(l,(int)self.LOADER_SOURCE_TYPE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Converts the number in slot 2 to LoaderSourceType before assigning it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LOADER_SOURCE_TYPE(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			LoaderSourceType v;
			checkEnum(l,2,out v);
			self.LOADER_SOURCE_TYPE=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same integer form for loaderMode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_loaderMode(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushEnum(l,(int)self.loaderMode);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Converts the number in slot 2 to LoaderMode before assigning it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_loaderMode(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			LoaderMode v;
			checkEnum(l,2,out v);
			self.loaderMode=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// PlatformConnect uses the enum type nested in BattleMgr, and reaches Lua as its integer
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PlatformConnect(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushEnum(l,(int)self.PlatformConnect);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The target type is BattleMgr.PlateformConnectConfig, spelled as it stands, and checkEnum
	/// converts slot 2 into it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PlatformConnect(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			BattleMgr.PlateformConnectConfig v;
			checkEnum(l,2,out v);
			self.PlatformConnect=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes loadSyncCount as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_loadSyncCount(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.loadSyncCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Writes the int in slot 2 to loadSyncCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_loadSyncCount(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.loadSyncCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_networkReconnectDelay(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.networkReconnectDelay);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The float comes from slot 2 and is assigned as is; no range check happens here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_networkReconnectDelay(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.networkReconnectDelay=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same float pattern as networkReconnectDelay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_aspectRatioFit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.aspectRatioFit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Writes the float in slot 2 to aspectRatioFit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_aspectRatioFit(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.aspectRatioFit=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter with no matching setter: reg registers clientBattle with a null setter, so Lua can
	/// read it but not assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clientBattle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.clientBattle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only: IsInBattle has no setter here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsInBattle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.IsInBattle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only: Templates has no setter here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Templates(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.Templates);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only capital-T TemplatesMgr, a separate entry from the writable templatesMgr above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TemplatesMgr(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.TemplatesMgr);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only: MessageFactory has no setter here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MessageFactory(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.MessageFactory);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The isXxx battle-type flags from here on are exposed read-only. Each sits next to a client
	/// object that usually has both getter and setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isTroopsPVEBattle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isTroopsPVEBattle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter for the TroopsPVEBattle object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clientTroopsPVE(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.clientTroopsPVE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Lets Lua replace clientTroopsPVE with a value that converts to TroopsPVEBattle. Nothing here
	/// keeps isTroopsPVEBattle in step with it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clientTroopsPVE(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			TroopsPVEBattle v;
			checkType(l,2,out v);
			self.clientTroopsPVE=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only flag; the matching clientRunTime object follows.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isRunTimeBattle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isRunTimeBattle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter for the RunTimeBattle object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clientRunTime(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.clientRunTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 must convert to RunTimeBattle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clientRunTime(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			RunTimeBattle v;
			checkType(l,2,out v);
			self.clientRunTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only flag; the matching clientTimePvE object follows.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isTimePvEBattle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isTimePvEBattle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter for the TimePvEBattle object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clientTimePvE(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.clientTimePvE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 must convert to TimePvEBattle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clientTimePvE(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			TimePvEBattle v;
			checkType(l,2,out v);
			self.clientTimePvE=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only flag; the matching clientStoryPvE object follows.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isStoryPvEBattle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isStoryPvEBattle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter for the StoryPvEBattle object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clientStoryPvE(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.clientStoryPvE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 must convert to StoryPvEBattle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clientStoryPvE(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			StoryPvEBattle v;
			checkType(l,2,out v);
			self.clientStoryPvE=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// The PvP client object is readable and writable, while the isPVP, isPillagePvPBattle and
	/// isMonthPVP flags below are read-only.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clientPVP(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.clientPVP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 must convert to UnityPVPBattle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clientPVP(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			UnityPVPBattle v;
			checkType(l,2,out v);
			self.clientPVP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only; registered with a null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isPillagePvPBattle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isPillagePvPBattle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only; registered with a null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isPVP(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isPVP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only; registered with a null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isMonthPVP(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isMonthPVP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Lowercase guildCopyBattle is the writable GuildCopyBattle object; isGuildCopyBattle is the
	/// separate read-only flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_guildCopyBattle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.guildCopyBattle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 must convert to GuildCopyBattle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_guildCopyBattle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			GuildCopyBattle v;
			checkType(l,2,out v);
			self.guildCopyBattle=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only; registered with a null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isGuildCopyBattle(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isGuildCopyBattle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Read-only flag paired with the writable clientBattleReportReplay below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isBattleReportReplay(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.isBattleReportReplay);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter for the BattleReportReplay object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_clientBattleReportReplay(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.clientBattleReportReplay);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 must convert to BattleReportReplay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_clientBattleReportReplay(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			BattleReportReplay v;
			checkType(l,2,out v);
			self.clientBattleReportReplay=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter for the BattleRuntimeReplay object, a different member from the BattleRuntimeReplay
	/// method wrapper above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_battleRuntimeReplay(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			pushValue(l,self.battleRuntimeReplay);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Slot 2 must convert to BattleRuntimeReplay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_battleRuntimeReplay(IntPtr l)
	{
		try {
			BattleMgr self=(BattleMgr)checkSelf(l);
			BattleRuntimeReplay v;
			checkType(l,2,out v);
			self.battleRuntimeReplay=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Builds the Lua type for BattleMgr. All getTypeTable, addMember and createTypeMetatable calls
	/// must stay in this order on one state, and a wrapper above that is not listed here cannot be
	/// called from Lua.
	/// </summary>
	static public void reg(IntPtr l) {
		// Opens the type table named BattleMgr that the addMember calls below fill in.
		getTypeTable(l,"BattleMgr");
		// Method wrappers are registered by delegate alone; the Lua key is the wrapper's own name.
		addMember(l,LoadTemplates);
		addMember(l,InitXSGBattleLua);
		addMember(l,InitPath);
		addMember(l,ClientUpdate);
		addMember(l,BattleResume);
		addMember(l,BattleContinue);
		addMember(l,ChangeToWaitState);
		addMember(l,GetPvESingleReports);
		addMember(l,LoadBattleSingle);
		addMember(l,GetOneHero);
		addMember(l,GetHeroById);
		addMember(l,GetOneEnemy);
		addMember(l,GetEnemyById);
		addMember(l,AddStoryRescueUnit);
		addMember(l,EnermyBackEscape);
		addMember(l,SecKillUnit);
		addMember(l,GetBattleHPRate);
		addMember(l,GetBattleMaxMP);
		addMember(l,GetIsCanAddSpeed);
		addMember(l,GetIsNewSoloResultDeal);
		addMember(l,GetIsServerReport);
		addMember(l,BattleExit);
		addMember(l,isTroopsPVEBattleStorySingle);
		addMember(l,TroopsPVEInit);
		addMember(l,ShowRunTimeUI);
		addMember(l,InitRuntime);
		addMember(l,TimePvEEnter);
		addMember(l,TimePvEInit);
		addMember(l,StoryEnterForReplay);
		addMember(l,StoryEnter);
		addMember(l,NorthBattleInit);
		addMember(l,ChatQiecuoInit);
		addMember(l,PvEPKBattleInit);
		addMember(l,FuckOtherPvPInit);
		addMember(l,PillagePvPInit);
		addMember(l,MonthBattlePvPInit);
		addMember(l,GuildCopyInit);
		addMember(l,PVPInit);
		addMember(l,BattlePVPCommonInit);
		addMember(l,BattleRuntimeReplay);
		addMember(l,BattleReportReplayInit);
		addMember(l,GetRemainUnitCount);
		addMember(l,GetUnitProp);
		addMember(l,PreloadPoolFormation);
		addMember(l,PreloadPoolFormationModel);
		addMember(l,GetFormationResList);
		addMember(l,GetUnitTemResList);
		addMember(l,GetMasterSkillcRes);
		addMember(l,GetUnitModelRes);
		addMember(l,GetUnitRes);
		addMember(l,GetSkillRes);
		// LoadBaseLua_s is registered by the same call as the instance wrappers but never reads
		// slot 1, so it works without an instance.
		addMember(l,LoadBaseLua_s);
		// Property entries take an explicit Lua name, a getter, a setter and a final true flag.
		// The true flag is passed for every entry here, including read-only ones.
		addMember(l,"Path",get_Path,set_Path,true);
		addMember(l,"sceneID",get_sceneID,set_sceneID,true);
		addMember(l,"isAuto",get_isAuto,set_isAuto,true);
		addMember(l,"templatesMgr",get_templatesMgr,set_templatesMgr,true);
		addMember(l,"isEnermyFirstDead",get_isEnermyFirstDead,set_isEnermyFirstDead,true);
		addMember(l,"isEnableLog",get_isEnableLog,set_isEnableLog,true);
		addMember(l,"isShowLog",get_isShowLog,set_isShowLog,true);
		addMember(l,"isShowSkip",get_isShowSkip,set_isShowSkip,true);
		addMember(l,"isShowFPS",get_isShowFPS,set_isShowFPS,true);
		addMember(l,"isSaveReport",get_isSaveReport,set_isSaveReport,true);
		addMember(l,"isDrawBody",get_isDrawBody,set_isDrawBody,true);
		addMember(l,"isDrawAttack",get_isDrawAttack,set_isDrawAttack,true);
		addMember(l,"isShowEffect",get_isShowEffect,set_isShowEffect,true);
		addMember(l,"isShowHeadTips",get_isShowHeadTips,set_isShowHeadTips,true);
		addMember(l,"isUseLuaFunction",get_isUseLuaFunction,set_isUseLuaFunction,true);
		addMember(l,"isShowTalk",get_isShowTalk,set_isShowTalk,true);
		addMember(l,"isShowKill",get_isShowKill,set_isShowKill,true);
		addMember(l,"isShowUI",get_isShowUI,set_isShowUI,true);
		addMember(l,"isIncludeSkill",get_isIncludeSkill,set_isIncludeSkill,true);
		addMember(l,"loaderType",get_loaderType,set_loaderType,true);
		addMember(l,"loaderAsyncType",get_loaderAsyncType,set_loaderAsyncType,true);
		addMember(l,"LOADER_SOURCE_TYPE",get_LOADER_SOURCE_TYPE,set_LOADER_SOURCE_TYPE,true);
		addMember(l,"loaderMode",get_loaderMode,set_loaderMode,true);
		addMember(l,"PlatformConnect",get_PlatformConnect,set_PlatformConnect,true);
		addMember(l,"loadSyncCount",get_loadSyncCount,set_loadSyncCount,true);
		addMember(l,"networkReconnectDelay",get_networkReconnectDelay,set_networkReconnectDelay,true);
		addMember(l,"aspectRatioFit",get_aspectRatioFit,set_aspectRatioFit,true);
		// A null setter makes the entry read-only from Lua; the 14 entries registered this way run
		// from here through isBattleReportReplay.
		addMember(l,"clientBattle",get_clientBattle,null,true);
		addMember(l,"IsInBattle",get_IsInBattle,null,true);
		addMember(l,"Templates",get_Templates,null,true);
		addMember(l,"TemplatesMgr",get_TemplatesMgr,null,true);
		addMember(l,"MessageFactory",get_MessageFactory,null,true);
		addMember(l,"isTroopsPVEBattle",get_isTroopsPVEBattle,null,true);
		addMember(l,"clientTroopsPVE",get_clientTroopsPVE,set_clientTroopsPVE,true);
		addMember(l,"isRunTimeBattle",get_isRunTimeBattle,null,true);
		addMember(l,"clientRunTime",get_clientRunTime,set_clientRunTime,true);
		addMember(l,"isTimePvEBattle",get_isTimePvEBattle,null,true);
		addMember(l,"clientTimePvE",get_clientTimePvE,set_clientTimePvE,true);
		addMember(l,"isStoryPvEBattle",get_isStoryPvEBattle,null,true);
		addMember(l,"clientStoryPvE",get_clientStoryPvE,set_clientStoryPvE,true);
		addMember(l,"clientPVP",get_clientPVP,set_clientPVP,true);
		addMember(l,"isPillagePvPBattle",get_isPillagePvPBattle,null,true);
		addMember(l,"isPVP",get_isPVP,null,true);
		addMember(l,"isMonthPVP",get_isMonthPVP,null,true);
		addMember(l,"guildCopyBattle",get_guildCopyBattle,set_guildCopyBattle,true);
		addMember(l,"isGuildCopyBattle",get_isGuildCopyBattle,null,true);
		addMember(l,"isBattleReportReplay",get_isBattleReportReplay,null,true);
		addMember(l,"clientBattleReportReplay",get_clientBattleReportReplay,set_clientBattleReportReplay,true);
		addMember(l,"battleRuntimeReplay",get_battleRuntimeReplay,set_battleRuntimeReplay,true);
		// Runs last, after every member is added, to finish the table that getTypeTable opened. It
		// names UnityEngine.MonoBehaviour as the base type, linking BattleMgr's Lua type to
		// MonoBehaviour's binding.
		createTypeMetatable(l,null, typeof(BattleMgr),typeof(UnityEngine.MonoBehaviour));
	}
}
