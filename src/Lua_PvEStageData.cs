/*
 * Lets Lua scripts build PvEStageData objects from a PvEStageConfig and call their loading,
 * dialog, monster and loot methods. Scripts can also read or replace three of the object's fields
 * as properties. Instance wrappers find the object at stack index 1 and read real arguments from
 * index 2 on. Results are pushed back as single values, and exceptions become Lua errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_PvEStageData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PvEStageConfig a1;
			// Reading starts at index 2, not 1, because calling the type table as a constructor
			// passes the table itself as the first argument.
			checkType(l,2,out a1);
			PvEStageData o;
			o=new PvEStageData(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Load(IntPtr l) {
		try {
			// checkSelf fetches the C# object behind the Lua value at index 1, which colon call
			// syntax supplies. The cast throws for any other type, and the catch reports that as a
			// Lua error.
			PvEStageData self=(PvEStageData)checkSelf(l);
			self.Load();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasDialog(IntPtr l) {
		try {
			PvEStageData self=(PvEStageData)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.HasDialog(a1);
			// The result of HasDialog is pushed, and returning 1 tells Lua one value is waiting.
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RandomMonster(IntPtr l) {
		try {
			PvEStageData self=(PvEStageData)checkSelf(l);
			// Takes no argument besides self and returns whatever RandomMonster picks.
			var ret=self.RandomMonster();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMonsterById(IntPtr l) {
		try {
			PvEStageData self=(PvEStageData)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			var ret=self.GetMonsterById(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int allotStageLoots(IntPtr l) {
		try {
			PvEStageData self=(PvEStageData)checkSelf(l);
			System.Collections.Generic.List<com.GardeVan.Protocol.ItemView> a1;
			// The Lua value at index 2 is converted into a List of ItemView before allotStageLoots
			// receives it.
			checkType(l,2,out a1);
			self.allotStageLoots(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_stageConfig(IntPtr l) {
		try {
			PvEStageData self=(PvEStageData)checkSelf(l);
			pushValue(l,self.stageConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_stageConfig(IntPtr l) {
		try {
			PvEStageData self=(PvEStageData)checkSelf(l);
			PvEStageConfig v;
			checkType(l,2,out v);
			// Only the reference is replaced; this wrapper does not call Load again.
			self.stageConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Scenes(IntPtr l) {
		try {
			PvEStageData self=(PvEStageData)checkSelf(l);
			pushValue(l,self.Scenes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Scenes(IntPtr l) {
		try {
			PvEStageData self=(PvEStageData)checkSelf(l);
			System.Collections.Generic.List<PvESceneData> v;
			checkType(l,2,out v);
			// The Scenes list is swapped as a whole, not merged.
			self.Scenes=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_dialogConfig(IntPtr l) {
		try {
			PvEStageData self=(PvEStageData)checkSelf(l);
			pushValue(l,self.dialogConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_dialogConfig(IntPtr l) {
		try {
			PvEStageData self=(PvEStageData)checkSelf(l);
			DialogConfig v;
			checkType(l,2,out v);
			self.dialogConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"PvEStageData");
		addMember(l,Load);
		addMember(l,HasDialog);
		addMember(l,RandomMonster);
		addMember(l,GetMonsterById);
		addMember(l,allotStageLoots);
		// Each property entry gives the Lua name, the getter, the setter and true, which marks it
		// as read through an object rather than the type table.
		addMember(l,"stageConfig",get_stageConfig,set_stageConfig,true);
		addMember(l,"Scenes",get_Scenes,set_Scenes,true);
		addMember(l,"dialogConfig",get_dialogConfig,set_dialogConfig,true);
		// Passing constructor lets scripts call PvEStageData(config) to create one.
		createTypeMetatable(l,constructor, typeof(PvEStageData));
	}
}
