/// <summary>
/// Exposes TimePvEBattle to Lua through SLua. Each static wrapper takes a Lua state pointer, reads
/// the receiver and arguments off the Lua stack, calls the matching TimePvEBattle method and pushes
/// any result back. The int each wrapper returns is the number of values it leaves for Lua: 1 for
/// getters and 0 for void calls. Any exception is caught and raised in Lua as an error carrying the
/// exception text. reg must run against a state before Lua can call any of these, because it builds
/// the TimePvEBattle type table, adds the wrappers to it and attaches the constructor.
/// </summary>
public class Lua_TimePvEBattle : SLua.LuaObject {
	public Lua_TimePvEBattle() {}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			TimePvEBattle o;
			o=new TimePvEBattle();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// Turns any failure, including a bad argument caught by the checks above, into a Lua
			// error. Its message is the full exception text, which includes the stack trace.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int setup(System.IntPtr l) {
		try {
			// checkSelf resolves stack slot 1, the object the method was called on, so the
			// explicit arguments start at slot 2.
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			TimePvEStageData a1;
			SLua.LuaObject.checkType<TimePvEStageData>(l,2,out a1);
			TimePvEBattle.BattleStopHandler a2;
			// checkDelegate converts slot 3 into a BattleStopHandler, so the caller can pass the
			// stop handler for setup from Lua.
			SLua.LuaDelegation.checkDelegate(l,3,out a2);
			// Returns 0 because setup produces no value for Lua.
			self.setup(a1,a2);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetCurrScene(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			TimePvESceneData o;
			o=self.GetCurrScene();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetRescueHeroList(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<HeroData> o;
			o=self.GetRescueHeroList();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnOneVsOneOver(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView a1;
			// Three arguments are read in order: a SceneDuelView at slot 2, an integer at slot 3
			// and a boolean at slot 4. Each checkType reads a fixed slot, so the Lua call must
			// pass them in this order.
			SLua.LuaObject.checkType<com.GardeVan.Protocol.SceneDuelView>(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			System.Boolean a3;
			SLua.LuaObject.checkType(l,4,out a3);
			self.OnOneVsOneOver(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetOneHero(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			System.Object[] o;
			// GetOneHero returns an object array, which is pushed as one value, matching the
			// reported result count of 1.
			o=self.GetOneHero();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetHeroById(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// The id comes from slot 2, directly after the receiver.
			SLua.LuaObject.checkType(l,2,out a1);
			System.Object[] o;
			o=self.GetHeroById(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetOneEnemy(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			System.Object[] o;
			o=self.GetOneEnemy();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetEnemyById(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Object[] o;
			o=self.GetEnemyById(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetLootList(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<com.GardeVan.Protocol.ItemView> o;
			o=self.GetLootList();
			// The loot list is pushed as a single value rather than as separate results, matching
			// the return count of 1.
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetEnemyQuality(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			System.String o;
			o=self.GetEnemyQuality();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetEnemyQualityAdvance(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			System.String o;
			o=self.GetEnemyQualityAdvance();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetEnemyImage(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			CommonUI.Display.Image o;
			o=self.GetEnemyImage();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetStageName(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			System.String o;
			o=self.GetStageName();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CountDownOver(System.IntPtr l) {
		try {
			TimePvEBattle self=(TimePvEBattle)SLua.LuaObject.checkSelf(l);
			// CountDownOver needs only the receiver and returns nothing, so the wrapper reports 0
			// results.
			self.CountDownOver();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		// getTypeTable opens the TimePvEBattle table that the following addMember calls fill, so
		// this call has to come first.
		SLua.LuaObject.getTypeTable(l,"TimePvEBattle");
		// Each addMember registers one wrapper. The constructor is not added here; it is passed to
		// createTypeMetatable instead.
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(setup));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetCurrScene));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetRescueHeroList));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(OnOneVsOneOver));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetOneHero));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetHeroById));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetOneEnemy));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetEnemyById));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetLootList));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetEnemyQuality));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetEnemyQualityAdvance));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetEnemyImage));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetStageName));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(CountDownOver));
		// Completes the registration by binding the constructor and the CLR type. It names
		// UnityBaseBattle as the parent type, so members not registered here are resolved through
		// the base class bindings.
		SLua.LuaObject.createTypeMetatable(l,new LuaInterface.LuaCSFunction(constructor), typeof(TimePvEBattle),typeof(UnityBaseBattle));
	}
}
