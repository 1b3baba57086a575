/*
 * Exposes the static request methods of PvESession to Lua scripts through SLua. Each wrapper reads
 * its arguments from the Lua stack by position and turns any Lua function among them into the C#
 * delegate type PvESession expects. It then forwards the call and returns 0, so results reach Lua
 * only through the callbacks the script passed in. Any exception thrown while reading arguments or
 * inside PvESession is raised as a Lua error carrying the exception text. reg must run against a
 * live Lua state before scripts can reach any of these functions.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Every member is static and takes only the raw Lua state pointer. The int each one returns is the
/// number of values it left on the Lua stack for the caller.
/// </summary>
public class Lua_PvESession : LuaObject {
	/// <summary>
	/// Mono needs this attribute to let native Lua code call back into the method on ahead-of-time
	/// compiled platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		// Takes no arguments and pushes one new PvESession, hence the return of 1.
		try {
			PvESession o;
			o=new PvESession();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error with the full exception text, including the stack
			// trace. The script sees the C# failure instead of the exception unwinding into native
			// code.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChapters_s(IntPtr l) {
		try {
			PvESession.OnPvEInfoReturn a1;
			// Static wrappers have no self, so the first script argument sits at stack index 1.
			// checkDelegate wraps the Lua function there as an OnPvEInfoReturn.
			LuaDelegation.checkDelegate(l,1,out a1);
			PvESession.GetChapters(a1);
			// Nothing is pushed back, so the chapter data can arrive only through a1.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int levyCopy_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			System.Action<int> a2;
			// The callback is typed to receive a single int.
			LuaDelegation.checkDelegate(l,2,out a2);
			PvESession.levyCopy(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetStage_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Copy_getSmallCopyView a2;
			// The callback sits between the two ints, so a script must pass (int, function, int).
			// Swapping them fails the check on index 2 before GetStage runs.
			LuaDelegation.checkDelegate(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			PvESession.GetStage(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOccupyInfo_s(IntPtr l) {
		try {
			SLua.LuaFunction a1;
			// This wrapper takes a raw SLua LuaFunction rather than a typed delegate, so
			// PvESession decides how to call it and with what.
			checkType(l,1,out a1);
			PvESession.GetOccupyInfo(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartChallenge_s(IntPtr l) {
		try {
			Constants.PvEDifficultyType a1;
			// checkEnum reads the first argument as the numeric value of PvEDifficultyType.
			checkEnum(l,1,out a1);
			string a2;
			checkType(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			com.GardeVan.Protocol.Callback_Copy_beginChallenge a4;
			LuaDelegation.checkDelegate(l,4,out a4);
			Ice.ExceptionCallback a5;
			// Two callbacks are read. Index 4 receives the reply and index 5 an Ice exception
			// callback, a second handler none of the other wrappers here accept.
			LuaDelegation.checkDelegate(l,5,out a5);
			PvESession.StartChallenge(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopChallenge_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Copy_endChallenge a1;
			LuaDelegation.checkDelegate(l,1,out a1);
			PvESession.StopChallenge(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FailPvEChallenge_s(IntPtr l) {
		try {
			// No arguments are read, so any values passed from Lua are ignored by this wrapper.
			PvESession.FailPvEChallenge();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FailTimePvEChallenge_s(IntPtr l) {
		try {
			PvESession.FailTimePvEChallenge();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int calculateStar_s(IntPtr l) {
		try {
			byte a1;
			checkType(l,1,out a1);
			byte a2;
			checkType(l,2,out a2);
			float a3;
			checkType(l,3,out a3);
			float a4;
			checkType(l,4,out a4);
			com.GardeVan.Protocol.Callback_Copy_calculateStar a5;
			LuaDelegation.checkDelegate(l,5,out a5);
			// The first four arguments are read as byte, byte, float and float, then the callback.
			// A value that cannot be read as its type raises an error before calculateStar runs.
			PvESession.calculateStar(a1,a2,a3,a4,a5);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRmbyPrice_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView[] a1;
			// The whole ItemView array is converted from the Lua value at index 1.
			// BuySuccessItems_s below reads the same shape.
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Copy_getYuanbaoPrice a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			PvESession.GetRmbyPrice(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BuySuccessItems_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView[] a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Copy_buySuccess a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			PvESession.BuySuccessItems(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Sweep_s(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode a1;
			// Takes a display node and a stage config as C# objects already exposed to Lua, plus
			// an int. No callback is read, so nothing here reports back to Lua.
			checkType(l,1,out a1);
			PvEStageConfig a2;
			checkType(l,2,out a2);
			int a3;
			checkType(l,3,out a3);
			PvESession.Sweep(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SweepChapter_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			PvEUI a2;
			// The chapter number comes first and the PvEUI object second.
			checkType(l,2,out a2);
			PvESession.SweepChapter(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BuyChallengeTimes_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			com.GardeVan.Protocol.Callback_Copy_buyChallengeChance a3;
			// BuyChallengeTimes_s and BuyChapterChallengeTimes_s share the shape int, int,
			// callback.
			LuaDelegation.checkDelegate(l,3,out a3);
			PvESession.BuyChallengeTimes(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetBuyMilitaryOrderView_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Copy_getBuyMilitaryOrderView a1;
			LuaDelegation.checkDelegate(l,1,out a1);
			PvESession.GetBuyMilitaryOrderView(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReqBuyVit_s(IntPtr l) {
		try {
			System.Action a1;
			// The Lua function becomes a parameterless System.Action.
			LuaDelegation.checkDelegate(l,1,out a1);
			PvESession.ReqBuyVit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BuyMilitaryOrder_s(IntPtr l) {
		try {
			com.GardeVan.Protocol.Callback_Copy_buyMilitaryOrder a1;
			LuaDelegation.checkDelegate(l,1,out a1);
			PvESession.BuyMilitaryOrder(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BuyChapterChallengeTimes_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			com.GardeVan.Protocol.Callback_Copy_buyChapterChallengeChance a3;
			LuaDelegation.checkDelegate(l,3,out a3);
			PvESession.BuyChapterChallengeTimes(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCompleteAwardInfo_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Copy_getChapterRewardView a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			PvESession.GetCompleteAwardInfo(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCopyChallengeInfo_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			com.GardeVan.Protocol.Callback_Copy_getCopyChallengeInfo a2;
			LuaDelegation.checkDelegate(l,2,out a2);
			// The string key is read before the callback at index 2.
			PvESession.GetCopyChallengeInfo(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TimePvEChallenge_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			SLua.LuaFunction a3;
			// Reads a string, an int and a raw LuaFunction, in that order.
			checkType(l,3,out a3);
			PvESession.TimePvEChallenge(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UploadTimePvEBattle_s(IntPtr l) {
		try {
			TimePvEStageData a1;
			// Only the TimePvEStageData object is read; no callback is taken.
			checkType(l,1,out a1);
			PvESession.UploadTimePvEBattle(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AutoChallengeTa_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			// AutoChallengeTa_s, BeginChallengeTa_s and EndChallengeTa_s all read an int and then
			// a raw LuaFunction.
			PvESession.AutoChallengeTa(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BeginChallengeTa_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			PvESession.BeginChallengeTa(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EndChallengeTa_s(IntPtr l) {
		try {
			int a1;
			checkType(l,1,out a1);
			SLua.LuaFunction a2;
			checkType(l,2,out a2);
			PvESession.EndChallengeTa(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Builds the Lua table named PvESession. Each addMember whose method name ends in _s is added
	/// as a static function under the name without the suffix, so scripts call
	/// PvESession.GetChapters(cb).
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"PvESession");
		addMember(l,GetChapters_s);
		addMember(l,levyCopy_s);
		addMember(l,GetStage_s);
		addMember(l,GetOccupyInfo_s);
		addMember(l,StartChallenge_s);
		addMember(l,StopChallenge_s);
		addMember(l,FailPvEChallenge_s);
		addMember(l,FailTimePvEChallenge_s);
		addMember(l,calculateStar_s);
		addMember(l,GetRmbyPrice_s);
		addMember(l,BuySuccessItems_s);
		addMember(l,Sweep_s);
		addMember(l,SweepChapter_s);
		addMember(l,BuyChallengeTimes_s);
		addMember(l,GetBuyMilitaryOrderView_s);
		addMember(l,ReqBuyVit_s);
		addMember(l,BuyMilitaryOrder_s);
		addMember(l,BuyChapterChallengeTimes_s);
		addMember(l,GetCompleteAwardInfo_s);
		addMember(l,GetCopyChallengeInfo_s);
		addMember(l,TimePvEChallenge_s);
		addMember(l,UploadTimePvEBattle_s);
		addMember(l,AutoChallengeTa_s);
		addMember(l,BeginChallengeTa_s);
		addMember(l,EndChallengeTa_s);
		// Must follow every addMember, since it closes the tables getTypeTable opened. constructor
		// becomes what runs when the PvESession table is called.
		createTypeMetatable(l,constructor, typeof(PvESession));
	}
}
