/*
 * Exposes UnityBaseBattle to Lua scripts through SLua. Each static method is a Lua-callable
 * function that takes its receiver and arguments off the Lua stack, calls the matching
 * UnityBaseBattle member, and pushes any result back. reg fills the Lua type table with every
 * function and every property getter and setter under its C# name, then builds the metatable with
 * the constructor and UnityLocalBattle as the base type. Every wrapper catches all exceptions and
 * turns them into Lua errors, so a C# failure shows up in the calling script. The integer each
 * wrapper returns is how many values it pushed for the caller: 1 for getters and calls that return
 * a value, 0 for setters and void calls.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Static binding class with no state of its own. checkSelf, checkType, pushValue, matchType,
/// addMember, getTypeTable and createTypeMetatable are called unqualified, so they come from
/// LuaObject or its bases. All the state these functions touch lives on the UnityBaseBattle
/// instance passed in from Lua.
/// </summary>
public class Lua_UnityBaseBattle : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks the method so native Lua can call it as a function pointer under
	/// ahead-of-time compilation. This constructor is wired in by createTypeMetatable at the end of
	/// reg, not by addMember. It always uses the parameterless UnityBaseBattle constructor and
	/// never reads any arguments the script passes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			UnityBaseBattle o;
			o=new UnityBaseBattle();
			// pushValue places the new object on the Lua stack as a single value, and returning 1
			// hands exactly that value back to the script.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Any exception, including a failure inside the UnityBaseBattle constructor, is turned
			// into a Lua error that carries the full exception text. The 0 means no results were
			// pushed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Lua calls this with colon syntax, as battle:Dispose(), so the receiver sits at stack index 1
	/// and no further arguments are read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			// checkSelf fetches the object at index 1, and the cast to UnityBaseBattle throws if
			// that object is some other type. The catch below reports that case as a Lua error
			// instead of letting it escape.
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads one integer from stack index 2, the first argument after self. A value that can't be
	/// converted makes checkType fail, which ends up in the catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PreLoadStroyMonsterRes(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.PreLoadStroyMonsterRes(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes three arguments in stack order: an int at index 2, a List&lt;int&gt; at index 3 and a
	/// bool at index 4. The script has to pass them in that order, because each checkType reads a
	/// fixed position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUnitTemResList(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			System.Collections.Generic.List<int> a2;
			// checkType builds a C# List<int> from the Lua value at index 3. If the value can't be
			// converted, the call fails before GetUnitTemResList runs.
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			// Whatever GetUnitTemResList returns goes back to Lua as one value.
			var ret=self.GetUnitTemResList(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes no arguments beyond self and returns the result of GetRandomMusic as one Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRandomMusic(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetRandomMusic();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Void call with no arguments, so it pushes nothing and returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBgMusic(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.SetBgMusic();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// AddXUnit has two C# overloads, so this wrapper picks one at run time by comparing the Lua
	/// arguments with each overload's parameter list. It tries them in order and stops at the first
	/// match.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddXUnit(IntPtr l) {
		try {
			// lua_gettop gives the total stack size, and that count includes self at index 1. A
			// call such as battle:AddXUnit(dimic, true) gives argc 3.
			int argc = LuaDLL.lua_gettop(l);
			// matchType checks the arguments from index 2 onward against the six listed types. A
			// six-argument call such as battle:AddXUnit(1, 2, 3, 4, props, true) gives argc 7 and
			// matches this branch. Here 3 must convert to byte and props must be an
			// XSangoUnitProperties object.
			if(matchType(l,argc,2,typeof(int),typeof(int),typeof(byte),typeof(int),typeof(XSangoCommon.Plugin.XSangoUnitProperties),typeof(bool))){
				UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
				int a1;
				checkType(l,2,out a1);
				int a2;
				checkType(l,3,out a2);
				byte a3;
				checkType(l,4,out a3);
				int a4;
				checkType(l,5,out a4);
				XSangoCommon.Plugin.XSangoUnitProperties a5;
				checkType(l,6,out a5);
				bool a6;
				checkType(l,7,out a6);
				// This overload returns a value, so it is pushed and the wrapper returns 1.
				var ret=self.AddXUnit(a1,a2,a3,a4,a5,a6);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(XSanguoUnitDimic),typeof(bool))){
				UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
				XSanguoUnitDimic a1;
				checkType(l,2,out a1);
				bool a2;
				checkType(l,3,out a2);
				self.AddXUnit(a1,a2);
				return 0;
			}
			// Reached when neither parameter list matches, for example a wrong argument count or a
			// string where an int is expected. The script gets this message as a Lua error.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a SortedDictionary&lt;int, XSanguoUnitDimic&gt; from argument index 2, so the script
	/// must pass a value that checkType can turn into that dictionary type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLastUnitDimic(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			System.Collections.Generic.SortedDictionary<int, XSanguoUnitDimic> a1;
			checkType(l,2,out a1);
			var ret=self.GetLastUnitDimic(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Void call with no arguments, forwarded to the instance as it is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FreshManualFormateOurRescue(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.FreshManualFormateOurRescue();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes one int argument and returns the count that GetRemainUnitCount produces for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRemainUnitCount(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetRemainUnitCount(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Passes one int argument to FeatureStart and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FeatureStart(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.FeatureStart(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Void call with no arguments. This wrapper only forwards the call and adds no ordering check
	/// of its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FeatureOver(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.FeatureOver();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Looks up by an int taken from stack index 2 and pushes whatever GetUnitDimicByID returns,
	/// even null, as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUnitDimicByID(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetUnitDimicByID(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same pattern for GetXUnitByID: one int in, one value out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetXUnitByID(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetXUnitByID(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Void call with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BattleContinue(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.BattleContinue();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The argument is read as a byte, so the Lua number must fit that type for checkType to accept
	/// it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetForceUnit(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			byte a1;
			checkType(l,2,out a1);
			var ret=self.GetForceUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Forwards to OnExit, with no arguments and no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnExit(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.OnExit();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Forwards to BattleExit, with no arguments and no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BattleExit(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.BattleExit();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// One int in, and the GetXSangoUnit result comes back as a single Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetXSangoUnit(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetXSangoUnit(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter with no arguments, whose result is pushed as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOurQuality(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetOurQuality();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter with no arguments, forwarded to GetOurQualityAdvance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOurQualityAdvance(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetOurQualityAdvance();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter with no arguments, forwarded to GetOurImage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOurImage(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetOurImage();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter with no arguments, forwarded to GetOurImageFrame.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOurImageFrame(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetOurImageFrame();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter with no arguments, forwarded to GetEnemyQuality.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyQuality(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetEnemyQuality();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter with no arguments, forwarded to GetEnemyQualityAdvance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyQualityAdvance(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetEnemyQualityAdvance();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter with no arguments, forwarded to GetEnemyImage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyImage(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetEnemyImage();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter with no arguments, forwarded to GetEnemyImageFrame.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyImageFrame(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetEnemyImageFrame();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Returns the GetRescueList result to Lua as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRescueList(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetRescueList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// One int argument from index 2, and the matching result is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRescueUnitDimic(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetRescueUnitDimic(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter with no arguments that returns the GetFormateUnitDimicList result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFormateUnitDimicList(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetFormateUnitDimicList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a bool from index 2 and passes it to ShowResult. Nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowResult(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.ShowResult(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Returns the GetStageName result as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetStageName(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetStageName();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an int from index 2 and returns the GetOurHeroQuality result for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOurHeroQuality(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetOurHeroQuality(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an int from index 2 and returns the GetOurHeroQualityAdvance result for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOurHeroQualityAdvance(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetOurHeroQualityAdvance(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an int from index 2 and returns the GetEnemyHeroQuality result for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyHeroQuality(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetEnemyHeroQuality(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an int from index 2 and returns the GetEnemyHeroQualityAdvance result for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyHeroQualityAdvance(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetEnemyHeroQualityAdvance(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an int from index 2 and returns the GetMonsterQuality result for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMonsterQuality(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetMonsterQuality(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an int from index 2 and returns the GetMonsterQualityAdvanceSpriteName result for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMonsterQualityAdvanceSpriteName(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetMonsterQualityAdvanceSpriteName(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads an XSanguoUnitDimic object from index 2 and passes it to ManualAddRescueUnit, with no
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ManualAddRescueUnit(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			XSanguoUnitDimic a1;
			checkType(l,2,out a1);
			self.ManualAddRescueUnit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments. Returns the GetOurRemainUnitCount result, unlike GetRemainUnitCount above,
	/// which takes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOurRemainUnitCount(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetOurRemainUnitCount();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads an NGUIExtraControl from index 2 and passes it to the button handler. The script must
	/// supply that control object, or checkType fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBtnAutoClicked(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			NGUIExtraControl a1;
			checkType(l,2,out a1);
			self.OnBtnAutoClicked(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same shape as the auto button wrapper: one NGUIExtraControl argument and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBtnAddSpeedClicked(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			NGUIExtraControl a1;
			checkType(l,2,out a1);
			self.OnBtnAddSpeedClicked(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike the button handlers, TryPause takes no arguments and returns a value, which is pushed
	/// for the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TryPause(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.TryPause();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// One NGUIExtraControl argument is passed to OnBtnSkipClicked, and nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBtnSkipClicked(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			NGUIExtraControl a1;
			checkType(l,2,out a1);
			self.OnBtnSkipClicked(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// One NGUIExtraControl argument is passed to OnBtnRetreatClicked, and nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBtnRetreatClicked(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			NGUIExtraControl a1;
			checkType(l,2,out a1);
			self.OnBtnRetreatClicked(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// One NGUIExtraControl argument is passed to OnBtnPauseClicked, and nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBtnPauseClicked(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			NGUIExtraControl a1;
			checkType(l,2,out a1);
			self.OnBtnPauseClicked(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Returns the GetLootList result as one Lua value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLootList(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetLootList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Void call with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PreloadIconImage(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.PreloadIconImage();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an int from index 2 and returns the GetTemplateImage result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTemplateImage(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetTemplateImage(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments. Returns the GetEnemyRemainUnitCount result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyRemainUnitCount(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetEnemyRemainUnitCount();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Void call with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CountDownOver(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.CountDownOver();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Void call with no arguments. Neither this wrapper nor CountDownOver calls the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CountDownOverDetail(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.CountDownOverDetail();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Returns the GetPKDamage result as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPKDamage(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetPKDamage();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments. Returns the GetOneHero result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOneHero(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetOneHero();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an int id from index 2 and returns the GetHeroById result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroById(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetHeroById(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// No arguments. Returns the GetOneEnemy result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOneEnemy(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetOneEnemy();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes an int id from index 2 and returns the GetEnemyById result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyById(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetEnemyById(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a string from index 2 and passes it to AddStoryRescueUnit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddStoryRescueUnit(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.AddStoryRescueUnit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes a bool from index 2 and returns the GetRescueFormateIndex result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRescueFormateIndex(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			var ret=self.GetRescueFormateIndex(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a string from index 2 and passes it to EnermyBackEscape, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EnermyBackEscape(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.EnermyBackEscape(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads two strings, from indices 2 and 3 in that order, and passes them to SecKillUnit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SecKillUnit(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			self.SecKillUnit(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Returns the GetPvESingleReports result as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPvESingleReports(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			var ret=self.GetPvESingleReports();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Void call with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TryLoadOneVsOne(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.TryLoadOneVsOne();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a SceneDuelView protocol object from index 2 and a bool from index 3, then passes both
	/// to SendValidateSolo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SendValidateSolo(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView a1;
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			self.SendValidateSolo(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same argument layout as SendValidateSolo, a SceneDuelView and then a bool, forwarded to
	/// LoadBattleSingle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadBattleSingle(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView a1;
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			self.LoadBattleSingle(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Void call with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnOneVsOneStart(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.OnOneVsOneStart();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads three arguments: a SceneDuelView at index 2, an int at index 3 and a bool at index 4.
	/// Nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnOneVsOneOver(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			self.OnOneVsOneOver(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads one string from index 2 and passes it to SendServerErrorMsg.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SendServerErrorMsg(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.SendServerErrorMsg(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes a string from index 2 and returns the LuaSoloPercent result as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LuaSoloPercent(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.LuaSoloPercent(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Void call with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddScudTask(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			self.AddScudTask();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Property getter registered in reg under the name isOurPrivilege, so a script reads it as a
	/// field, battle.isOurPrivilege, not as a method call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isOurPrivilege(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.isOurPrivilege);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Setter for the same name. For an assignment the new value sits at index 2, right after the
	/// receiver, and is read as a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isOurPrivilege(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isOurPrivilege=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for isEnemyPrivilege, registered together with the setter below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isEnemyPrivilege(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.isEnemyPrivilege);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a bool from index 2 and assigns it to isEnemyPrivilege.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isEnemyPrivilege(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isEnemyPrivilege=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for isStageOver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isStageOver(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.isStageOver);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a bool and writes isStageOver directly. This wrapper adds no check on the new value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isStageOver(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isStageOver=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for isShowTimeCD.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowTimeCD(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.isShowTimeCD);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a bool and assigns it to isShowTimeCD.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowTimeCD(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowTimeCD=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for isShowTreasure.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowTreasure(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.isShowTreasure);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a bool and assigns it to isShowTreasure.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowTreasure(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowTreasure=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for isShowAddSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowAddSpeed(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.isShowAddSpeed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a bool and assigns it to isShowAddSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowAddSpeed(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowAddSpeed=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for isShowAuto.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowAuto(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.isShowAuto);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a bool and assigns it to isShowAuto.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowAuto(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowAuto=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for isCanControlUI.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isCanControlUI(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.isCanControlUI);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a bool and assigns it to isCanControlUI.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isCanControlUI(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isCanControlUI=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only from Lua, because reg registers a null setter for it. The script can't replace the
	/// collection, but it gets whatever object pushValue produces from it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OurUnitDimicList(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.OurUnitDimicList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for EnermyUnitDimicList. It has no setter, so any assignment from Lua is
	/// not routed to this class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EnermyUnitDimicList(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.EnermyUnitDimicList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for XSangoScene.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_XSangoScene(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.XSangoScene);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for CurBattleMusic, which is a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurBattleMusic(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.CurBattleMusic);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a string from index 2 and assigns it to CurBattleMusic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurBattleMusic(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.CurBattleMusic=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for IsAuto. Scripts can't set it through this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsAuto(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.IsAuto);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for IsAddSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsAddSpeed(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.IsAddSpeed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for DelayShowResult, which is a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DelayShowResult(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.DelayShowResult);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a float from index 2, so a Lua integer such as 2 is stored as 2.0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DelayShowResult(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.DelayShowResult=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for StageIndex.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_StageIndex(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.StageIndex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for BattleCD.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BattleCD(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.BattleCD);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for OurHeadImage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OurHeadImage(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.OurHeadImage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for OurHeadFrameImage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OurHeadFrameImage(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.OurHeadFrameImage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for EnemyHeadImage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EnemyHeadImage(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.EnemyHeadImage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for EnemyHeadFrameImage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EnemyHeadFrameImage(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.EnemyHeadFrameImage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for IsCanBattleAuto.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsCanBattleAuto(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.IsCanBattleAuto);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the current System.Action delegate held in OnAutoChange.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnAutoChange(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.OnAutoChange);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Delegate setter. One Lua assignment can replace, add to or remove from the OnAutoChange
	/// invocation list, depending on the op code that checkDelegate returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnAutoChange(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			System.Action v;
			// checkDelegate turns the Lua value at index 2 into a System.Action and reports the
			// operation. Code 0 replaces the whole list, 1 adds a handler and 2 removes one. Any
			// other code leaves the delegate unchanged, and the call still returns 0.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnAutoChange=v;
			else if(op==1) self.OnAutoChange+=v;
			else if(op==2) self.OnAutoChange-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for IsCanTriggerGuide.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsCanTriggerGuide(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.IsCanTriggerGuide);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for IsCanBattleAddSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsCanBattleAddSpeed(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.IsCanBattleAddSpeed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the current System.Action delegate held in OnAddSpeedTimesChange.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnAddSpeedTimesChange(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.OnAddSpeedTimesChange);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same op-code handling as set_OnAutoChange, applied to OnAddSpeedTimesChange.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnAddSpeedTimesChange(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			System.Action v;
			// For example, op 1 appends v, so handlers added earlier stay subscribed and run as
			// well.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnAddSpeedTimesChange=v;
			else if(op==1) self.OnAddSpeedTimesChange+=v;
			else if(op==2) self.OnAddSpeedTimesChange-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for IsBattleReplay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsBattleReplay(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.IsBattleReplay);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for IsServerReport, the only one of the three IsServerReport properties that has a
	/// setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsServerReport(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.IsServerReport);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a bool and assigns it to IsServerReport.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsServerReport(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsServerReport=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for IsServerReportAuto.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsServerReportAuto(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.IsServerReportAuto);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for IsServerReportSkip.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsServerReportSkip(IntPtr l) {
		try {
			UnityBaseBattle self=(UnityBaseBattle)checkSelf(l);
			pushValue(l,self.IsServerReportSkip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registration entry point. It fills the type table for UnityBaseBattle with every wrapper
	/// above. Any wrapper not listed here can't be reached from Lua by name.
	/// </summary>
	static public void reg(IntPtr l) {
		// Opens the Lua table named UnityBaseBattle, which the addMember calls below fill in.
		getTypeTable(l,"UnityBaseBattle");
		// Each addMember with a bare function registers it under its own method name as a callable
		// member.
		addMember(l,Dispose);
		addMember(l,PreLoadStroyMonsterRes);
		addMember(l,GetUnitTemResList);
		addMember(l,GetRandomMusic);
		addMember(l,SetBgMusic);
		// One entry serves both C# overloads of AddXUnit, because the wrapper picks between them
		// at run time.
		addMember(l,AddXUnit);
		addMember(l,GetLastUnitDimic);
		addMember(l,FreshManualFormateOurRescue);
		addMember(l,GetRemainUnitCount);
		addMember(l,FeatureStart);
		addMember(l,FeatureOver);
		addMember(l,GetUnitDimicByID);
		addMember(l,GetXUnitByID);
		addMember(l,BattleContinue);
		addMember(l,GetForceUnit);
		addMember(l,OnExit);
		addMember(l,BattleExit);
		addMember(l,GetXSangoUnit);
		addMember(l,GetOurQuality);
		addMember(l,GetOurQualityAdvance);
		addMember(l,GetOurImage);
		addMember(l,GetOurImageFrame);
		addMember(l,GetEnemyQuality);
		addMember(l,GetEnemyQualityAdvance);
		addMember(l,GetEnemyImage);
		addMember(l,GetEnemyImageFrame);
		addMember(l,GetRescueList);
		addMember(l,GetRescueUnitDimic);
		addMember(l,GetFormateUnitDimicList);
		addMember(l,ShowResult);
		addMember(l,GetStageName);
		addMember(l,GetOurHeroQuality);
		addMember(l,GetOurHeroQualityAdvance);
		addMember(l,GetEnemyHeroQuality);
		addMember(l,GetEnemyHeroQualityAdvance);
		addMember(l,GetMonsterQuality);
		addMember(l,GetMonsterQualityAdvanceSpriteName);
		addMember(l,ManualAddRescueUnit);
		addMember(l,GetOurRemainUnitCount);
		addMember(l,OnBtnAutoClicked);
		addMember(l,OnBtnAddSpeedClicked);
		addMember(l,TryPause);
		addMember(l,OnBtnSkipClicked);
		addMember(l,OnBtnRetreatClicked);
		addMember(l,OnBtnPauseClicked);
		addMember(l,GetLootList);
		addMember(l,PreloadIconImage);
		addMember(l,GetTemplateImage);
		addMember(l,GetEnemyRemainUnitCount);
		addMember(l,CountDownOver);
		addMember(l,CountDownOverDetail);
		addMember(l,GetPKDamage);
		addMember(l,GetOneHero);
		addMember(l,GetHeroById);
		addMember(l,GetOneEnemy);
		addMember(l,GetEnemyById);
		addMember(l,AddStoryRescueUnit);
		addMember(l,GetRescueFormateIndex);
		addMember(l,EnermyBackEscape);
		addMember(l,SecKillUnit);
		addMember(l,GetPvESingleReports);
		addMember(l,TryLoadOneVsOne);
		addMember(l,SendValidateSolo);
		addMember(l,LoadBattleSingle);
		addMember(l,OnOneVsOneStart);
		addMember(l,OnOneVsOneOver);
		addMember(l,SendServerErrorMsg);
		addMember(l,LuaSoloPercent);
		addMember(l,AddScudTask);
		// Named property form: getter, setter, and true to mark it as an instance member. This
		// group of bool flags can be both read and written from Lua.
		addMember(l,"isOurPrivilege",get_isOurPrivilege,set_isOurPrivilege,true);
		addMember(l,"isEnemyPrivilege",get_isEnemyPrivilege,set_isEnemyPrivilege,true);
		addMember(l,"isStageOver",get_isStageOver,set_isStageOver,true);
		addMember(l,"isShowTimeCD",get_isShowTimeCD,set_isShowTimeCD,true);
		addMember(l,"isShowTreasure",get_isShowTreasure,set_isShowTreasure,true);
		addMember(l,"isShowAddSpeed",get_isShowAddSpeed,set_isShowAddSpeed,true);
		addMember(l,"isShowAuto",get_isShowAuto,set_isShowAuto,true);
		addMember(l,"isCanControlUI",get_isCanControlUI,set_isCanControlUI,true);
		// A null setter makes the property read-only from Lua. These two lists and XSangoScene can
		// be read but not assigned.
		addMember(l,"OurUnitDimicList",get_OurUnitDimicList,null,true);
		addMember(l,"EnermyUnitDimicList",get_EnermyUnitDimicList,null,true);
		addMember(l,"XSangoScene",get_XSangoScene,null,true);
		// CurBattleMusic and DelayShowResult below have both accessors, so scripts can change
		// them.
		addMember(l,"CurBattleMusic",get_CurBattleMusic,set_CurBattleMusic,true);
		// IsAuto, IsAddSpeed, StageIndex, BattleCD and the four head image properties that follow
		// are getters only.
		addMember(l,"IsAuto",get_IsAuto,null,true);
		addMember(l,"IsAddSpeed",get_IsAddSpeed,null,true);
		addMember(l,"DelayShowResult",get_DelayShowResult,set_DelayShowResult,true);
		addMember(l,"StageIndex",get_StageIndex,null,true);
		addMember(l,"BattleCD",get_BattleCD,null,true);
		addMember(l,"OurHeadImage",get_OurHeadImage,null,true);
		addMember(l,"OurHeadFrameImage",get_OurHeadFrameImage,null,true);
		addMember(l,"EnemyHeadImage",get_EnemyHeadImage,null,true);
		addMember(l,"EnemyHeadFrameImage",get_EnemyHeadFrameImage,null,true);
		addMember(l,"IsCanBattleAuto",get_IsCanBattleAuto,null,true);
		// Delegate property. Its setter goes through the op-code logic, so scripts can add or
		// remove handlers, not just replace them.
		addMember(l,"OnAutoChange",get_OnAutoChange,set_OnAutoChange,true);
		addMember(l,"IsCanTriggerGuide",get_IsCanTriggerGuide,null,true);
		addMember(l,"IsCanBattleAddSpeed",get_IsCanBattleAddSpeed,null,true);
		addMember(l,"OnAddSpeedTimesChange",get_OnAddSpeedTimesChange,set_OnAddSpeedTimesChange,true);
		addMember(l,"IsBattleReplay",get_IsBattleReplay,null,true);
		// IsServerReport is writable, while IsServerReportAuto and IsServerReportSkip below are
		// read-only.
		addMember(l,"IsServerReport",get_IsServerReport,set_IsServerReport,true);
		addMember(l,"IsServerReportAuto",get_IsServerReportAuto,null,true);
		addMember(l,"IsServerReportSkip",get_IsServerReportSkip,null,true);
		// Finishes the type: it attaches constructor as the Lua-side creation function and names
		// UnityLocalBattle as the base type. Members of that base can then be reached through a
		// UnityBaseBattle object in Lua.
		createTypeMetatable(l,constructor, typeof(UnityBaseBattle),typeof(UnityLocalBattle));
	}
}
