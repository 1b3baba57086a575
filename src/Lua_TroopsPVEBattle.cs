/*
 * Exposes TroopsPVEBattle to Lua scripts through SLua. Each instance wrapper receives the Lua
 * state pointer, takes the battle object from stack slot 1 and any arguments from slot 2 onward,
 * calls the matching C# member and pushes its result back. The int a wrapper returns is the number
 * of values it left on the Lua stack: 1 when it pushed a value, 0 otherwise. An exception inside
 * any wrapper becomes a Lua error carrying the exception text. reg must run on a Lua state to
 * build the type table, link the property accessors and chain the metatable to UnityBaseBattle.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Holds no state of its own. Every member is static, so one set of callbacks serves every
/// TroopsPVEBattle object that a Lua state holds.
/// </summary>
public class Lua_TroopsPVEBattle : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks the method as a callback from native code, which AOT-compiled
	/// Unity builds require before the Lua runtime may call it. Each wrapper below carries it for
	/// that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			TroopsPVEBattle o;
			// Runs when a script calls the type as a function. The new object is the single value
			// pushed, hence the return of 1.
			o=new TroopsPVEBattle();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error whose message is the full exception text, stack trace
			// included, so the failure surfaces in the calling script instead of as an unhandled
			// C# exception.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setup(IntPtr l) {
		try {
			// checkSelf reads slot 1, which a method-style call such as battle:setup(...) fills
			// with the receiver. That is why the arguments start at slot 2.
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			com.GardeVan.Protocol.CopyChallengeResultView a1;
			// All four arguments, slots 2 to 5, are read before self.setup runs, so a value that
			// fails conversion stops the call before the battle is touched.
			checkType(l,2,out a1);
			Formation a2;
			checkType(l,3,out a2);
			PvEStageData a3;
			checkType(l,4,out a3);
			int a4;
			checkType(l,5,out a4);
			self.setup(a1,a2,a3,a4);
			// Returning 0 tells Lua that this call yields no values.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SelectBgMusic(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			self.SelectBgMusic();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitOurUnitDimic(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			Formation a1;
			checkType(l,2,out a1);
			self.InitOurUnitDimic(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnAddCopyBattleBuff(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			self.OnAddCopyBattleBuff();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PreloadStoryRes(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			System.Action a1;
			// checkDelegate turns the Lua function in slot 2 into a System.Action, so
			// PreloadStoryRes receives an ordinary delegate it can invoke from C#.
			LuaDelegation.checkDelegate(l,2,out a1);
			self.PreloadStoryRes(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FreshTime(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			self.FreshTime();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyQuality(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			// Value-returning methods push exactly one result and return 1. The pushed value is
			// whatever the C# method produced, with no conversion here.
			var ret=self.GetEnemyQuality();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyQualityAdvance(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			var ret=self.GetEnemyQualityAdvance();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyImage(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			var ret=self.GetEnemyImage();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetStageName(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			var ret=self.GetStageName();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnHeroCaptureClose(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			self.OnHeroCaptureClose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPvESingleReports(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			var ret=self.GetPvESingleReports();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadBattleSingle(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView a1;
			// LoadBattleSingle takes the duel view from slot 2 and a bool from slot 3.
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnOneVsOneOver(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView a1;
			// OnOneVsOneOver reads three arguments, a duel view, an int and a bool, from slots 2
			// to 4 in that order, so passing them in another order from Lua fails the type checks.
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOneHero(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			var ret=self.GetOneHero();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHeroById(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			int a1;
			// The id in slot 2 is read as an int and passed on. GetEnemyById below follows the
			// same pattern.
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOneEnemy(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			var ret=self.GetOneEnemy();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyById(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_formation(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			// Property getters take only the instance and push the current field value. Scripts
			// reach them through the property entries made in reg, by reading battle.formation,
			// not by calling get_formation.
			pushValue(l,self.formation);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_formation(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			Formation v;
			// Setters read the assigned value from slot 2, after the instance in slot 1, and store
			// it directly with no validation in this wrapper.
			checkType(l,2,out v);
			self.formation=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_stage(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			pushValue(l,self.stage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_stage(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			PvEStageData v;
			checkType(l,2,out v);
			self.stage=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowFirstTip(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			pushValue(l,self.isShowFirstTip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowFirstTip(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isShowFirstTip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_levelWeal(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			pushValue(l,self.levelWeal);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_levelWeal(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.levelWeal=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isStorySingle(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			pushValue(l,self.isStorySingle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isStorySingle(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.isStorySingle=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_buff(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			pushValue(l,self.buff);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_buff(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.buff=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maxKillNum(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			pushValue(l,self.maxKillNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maxKillNum(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			byte v;
			// maxKillNum is a byte, so the Lua number is read as that type rather than as an int
			// like levelWeal and buff.
			checkType(l,2,out v);
			self.maxKillNum=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_minTime(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			pushValue(l,self.minTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_minTime(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			float v;
			// minTime and maxTime are read as floats and stored independently of each other.
			checkType(l,2,out v);
			self.minTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maxTime(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			pushValue(l,self.maxTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maxTime(IntPtr l) {
		try {
			TroopsPVEBattle self=(TroopsPVEBattle)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.maxTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable opens the table named TroopsPVEBattle. Every addMember below writes into
		// it, so they must all come before createTypeMetatable finishes it.
		getTypeTable(l,"TroopsPVEBattle");
		// Methods are added by delegate with no _s suffix, so each is registered as an instance
		// method that expects the battle in slot 1.
		addMember(l,setup);
		addMember(l,SelectBgMusic);
		addMember(l,InitOurUnitDimic);
		addMember(l,OnAddCopyBattleBuff);
		addMember(l,PreloadStoryRes);
		addMember(l,FreshTime);
		addMember(l,GetEnemyQuality);
		addMember(l,GetEnemyQualityAdvance);
		addMember(l,GetEnemyImage);
		addMember(l,GetStageName);
		addMember(l,OnHeroCaptureClose);
		addMember(l,GetPvESingleReports);
		addMember(l,LoadBattleSingle);
		addMember(l,OnOneVsOneOver);
		addMember(l,GetOneHero);
		addMember(l,GetHeroById);
		addMember(l,GetOneEnemy);
		addMember(l,GetEnemyById);
		// For properties, the string is the name scripts use, get_ serves reads, set_ serves
		// assignments, and the trailing true marks the property as belonging to instances.
		addMember(l,"formation",get_formation,set_formation,true);
		addMember(l,"stage",get_stage,set_stage,true);
		addMember(l,"isShowFirstTip",get_isShowFirstTip,set_isShowFirstTip,true);
		addMember(l,"levelWeal",get_levelWeal,set_levelWeal,true);
		addMember(l,"isStorySingle",get_isStorySingle,set_isStorySingle,true);
		addMember(l,"buff",get_buff,set_buff,true);
		addMember(l,"maxKillNum",get_maxKillNum,set_maxKillNum,true);
		addMember(l,"minTime",get_minTime,set_minTime,true);
		addMember(l,"maxTime",get_maxTime,set_maxTime,true);
		// createTypeMetatable finishes the table and sets constructor as the function run when the
		// type is called. It also names UnityBaseBattle as the parent type, so members of the base
		// class bound elsewhere stay reachable from a TroopsPVEBattle.
		createTypeMetatable(l,constructor, typeof(TroopsPVEBattle),typeof(UnityBaseBattle));
	}
}
