/*
 * Exposes UnityPVPBattle to Lua. reg registers thirteen methods and three read-write properties
 * (stageName, isPlayRec, isRecordRec) on the "UnityPVPBattle" table, and names UnityBaseBattle as
 * the base type. Every wrapper reads self from slot 1 via checkSelf and then reads arguments by
 * position from slot 2 onward, forwarding them unchanged. It returns 1 after pushing a result, or
 * 0 for void calls and setters. Any exception is turned into a Lua error with the exception text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_UnityPVPBattle : LuaObject {

	static public void reg(IntPtr l) {
		getTypeTable(l, "UnityPVPBattle");
		addMember(l, new LuaCSFunction(setup));
		addMember(l, new LuaCSFunction(OnOneVsOneOver));
		addMember(l, new LuaCSFunction(GetOurQuality));
		addMember(l, new LuaCSFunction(GetOurQualityAdvance));
		addMember(l, new LuaCSFunction(GetEnemyQuality));
		addMember(l, new LuaCSFunction(GetEnemyQualityAdvance));
		addMember(l, new LuaCSFunction(GetEnemyImage));
		addMember(l, new LuaCSFunction(GetEnemyImageFrame));
		addMember(l, new LuaCSFunction(GetStageName));
		addMember(l, new LuaCSFunction(GetEnemyHeroQuality));
		addMember(l, new LuaCSFunction(GetEnemyHeroQualityAdvance));
		addMember(l, new LuaCSFunction(OnBtnAutoClicked));
		addMember(l, new LuaCSFunction(OnBtnRetreatClicked));
		// Each of these properties gets both a getter and a setter, so Lua can read and assign
		// stageName, isPlayRec and isRecordRec on an instance.
		addMember(l, "stageName", new LuaCSFunction(get_stageName), new LuaCSFunction(set_stageName), true);
		addMember(l, "isPlayRec", new LuaCSFunction(get_isPlayRec), new LuaCSFunction(set_isPlayRec), true);
		addMember(l, "isRecordRec", new LuaCSFunction(get_isRecordRec), new LuaCSFunction(set_isRecordRec), true);
		// Passing UnityBaseBattle as the second type links this metatable to the base type's, so
		// Lua lookups of names not registered here can fall through to the base-class bindings.
		createTypeMetatable(l, new LuaCSFunction(constructor), typeof(UnityPVPBattle), typeof(UnityBaseBattle));
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var obj = new UnityPVPBattle();
			pushValue(l, obj);
			// The constructor takes no arguments and pushes the new object as its single return
			// value; any values Lua passes are not read.
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setup(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			FormationDetail arg0;
			checkType<FormationDetail>(l, 2, out arg0);
			FormationDetail arg1;
			checkType<FormationDetail>(l, 3, out arg1);
			SLua.LuaFunction arg2;
			checkType(l, 4, out arg2);
			bool arg3;
			checkType(l, 5, out arg3);
			bool arg4;
			checkType(l, 6, out arg4);
			obj.setup(arg0,arg1,arg2,arg3,arg4);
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
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			com.GardeVan.Protocol.SceneDuelView arg0;
			checkType<com.GardeVan.Protocol.SceneDuelView>(l, 2, out arg0);
			int arg1;
			checkType(l, 3, out arg1);
			bool arg2;
			checkType(l, 4, out arg2);
			obj.OnOneVsOneOver(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOurQuality(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			// The string getters push one string and return 1, so Lua sees exactly one return
			// value.
			System.String o = obj.GetOurQuality();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOurQualityAdvance(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			System.String o = obj.GetOurQualityAdvance();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyQuality(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			System.String o = obj.GetEnemyQuality();
			pushValue(l, o);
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
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			System.String o = obj.GetEnemyQualityAdvance();
			pushValue(l, o);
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
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			CommonUI.Display.Image o = obj.GetEnemyImage();
			// The Image is pushed through the object overload of pushValue, as in
			// GetEnemyImageFrame below.
			pushValue(l, (object)o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyImageFrame(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			CommonUI.Display.Image o = obj.GetEnemyImageFrame();
			pushValue(l, (object)o);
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
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			System.String o = obj.GetStageName();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyHeroQuality(IntPtr l) {
		// The int read from slot 2 is passed straight to obj.GetEnemyHeroQuality; no range check
		// is done in this wrapper.
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			int arg0;
			checkType(l, 2, out arg0);
			System.String o = obj.GetEnemyHeroQuality(arg0);
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEnemyHeroQualityAdvance(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			int arg0;
			checkType(l, 2, out arg0);
			System.String o = obj.GetEnemyHeroQualityAdvance(arg0);
			pushValue(l, o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBtnAutoClicked(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			NGUIExtraControl arg0;
			checkType<NGUIExtraControl>(l, 2, out arg0);
			obj.OnBtnAutoClicked(arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBtnRetreatClicked(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			NGUIExtraControl arg0;
			checkType<NGUIExtraControl>(l, 2, out arg0);
			obj.OnBtnRetreatClicked(arg0);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_stageName(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			pushValue(l, obj.stageName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_stageName(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			string arg0;
			checkType(l, 2, out arg0);
			obj.stageName = arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isPlayRec(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			pushValue(l, obj.isPlayRec);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isPlayRec(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			bool arg0;
			checkType(l, 2, out arg0);
			// Only the isPlayRec field on this instance is assigned; this wrapper touches no other
			// state.
			obj.isPlayRec = arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isRecordRec(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			pushValue(l, obj.isRecordRec);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isRecordRec(IntPtr l) {
		try {
			UnityPVPBattle obj = (UnityPVPBattle)checkSelf(l);
			bool arg0;
			checkType(l, 2, out arg0);
			// isRecordRec is written the same way, from the boolean in slot 2.
			obj.isRecordRec = arg0;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
}
