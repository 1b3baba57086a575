/*
 * Binds CommonAI.Zone.Helper.HateSystem for Lua. Scripts can add and remove units, test whether
 * one is present, clear it, pass amounts to AddHate, read GetHated, and Compare two HateInfo
 * entries. Each instance call takes the system from slot 1 and its arguments from slot 2 on. Owner
 * and Count are exposed read-only.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonAI_Zone_Helper_HateSystem : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonAI.Zone.Instance.InstanceUnit a1;
			checkType(l,2,out a1);
			CommonAI.Zone.Helper.HateSystem o;
			o=new CommonAI.Zone.Helper.HateSystem(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Add(IntPtr l) {
		try {
			CommonAI.Zone.Helper.HateSystem self=(CommonAI.Zone.Helper.HateSystem)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			checkType(l,2,out a1);
			self.Add(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Contains(IntPtr l) {
		try {
			CommonAI.Zone.Helper.HateSystem self=(CommonAI.Zone.Helper.HateSystem)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			checkType(l,2,out a1);
			// Add, Remove and Clear return nothing to Lua, while Contains pushes one value, its
			// answer.
			var ret=self.Contains(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Remove(IntPtr l) {
		try {
			CommonAI.Zone.Helper.HateSystem self=(CommonAI.Zone.Helper.HateSystem)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			checkType(l,2,out a1);
			self.Remove(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			CommonAI.Zone.Helper.HateSystem self=(CommonAI.Zone.Helper.HateSystem)checkSelf(l);
			self.Clear();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddHate(IntPtr l) {
		try {
			CommonAI.Zone.Helper.HateSystem self=(CommonAI.Zone.Helper.HateSystem)checkSelf(l);
			CommonAI.Zone.Instance.InstanceUnit a1;
			checkType(l,2,out a1);
			// The amount is read as a long before it reaches AddHate.
			long a2;
			checkType(l,3,out a2);
			self.AddHate(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHated(IntPtr l) {
		try {
			CommonAI.Zone.Helper.HateSystem self=(CommonAI.Zone.Helper.HateSystem)checkSelf(l);
			var ret=self.GetHated();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Compare(IntPtr l) {
		try {
			CommonAI.Zone.Helper.HateSystem self=(CommonAI.Zone.Helper.HateSystem)checkSelf(l);
			// Compare takes two HateSystem.HateInfo values from slots 2 and 3 and pushes its
			// result for Lua; the system in slot 1 supplies the instance.
			CommonAI.Zone.Helper.HateSystem.HateInfo a1;
			checkType(l,2,out a1);
			CommonAI.Zone.Helper.HateSystem.HateInfo a2;
			checkType(l,3,out a2);
			var ret=self.Compare(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Owner(IntPtr l) {
		try {
			CommonAI.Zone.Helper.HateSystem self=(CommonAI.Zone.Helper.HateSystem)checkSelf(l);
			pushValue(l,self.Owner);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Count(IntPtr l) {
		try {
			CommonAI.Zone.Helper.HateSystem self=(CommonAI.Zone.Helper.HateSystem)checkSelf(l);
			pushValue(l,self.Count);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonAI.Zone.Helper.HateSystem");
		addMember(l,Add);
		addMember(l,Contains);
		addMember(l,Remove);
		addMember(l,Clear);
		addMember(l,AddHate);
		addMember(l,GetHated);
		addMember(l,Compare);
		// A null setter makes Owner readable but not assignable from Lua, and Count is registered
		// the same way.
		addMember(l,"Owner",get_Owner,null,true);
		addMember(l,"Count",get_Count,null,true);
		// Registering a constructor lets Lua build a HateSystem for a unit directly.
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.Helper.HateSystem));
	}
}
