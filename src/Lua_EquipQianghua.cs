/*
 * Exposes EquipQianghua to Lua as a DisplayNode subtype: a constructor taking equipment data, a
 * click handler and a UI component, plus moneyChange, Show, Close and Dispose. Each method takes
 * self from slot 1 and returns no values to Lua; Show and Close also read one bool from slot 2.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_EquipQianghua : LuaObject {
	/// <summary>
	/// Slot 1 is the class table, so arguments begin at slot 2; the Lua function in slot 3 is
	/// converted to a TouchClickEventHandler delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			EquipsItemData a1;
			checkType(l,2,out a1);
			CommonUI.Node.DisplayNode.TouchClickEventHandler a2;
			LuaDelegation.checkDelegate(l,3,out a2);
			CommonUI.UI.UICompment a3;
			checkType(l,4,out a3);
			EquipQianghua o;
			o=new EquipQianghua(a1,a2,a3);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int moneyChange(IntPtr l) {
		try {
			EquipQianghua self=(EquipQianghua)checkSelf(l);
			self.moneyChange();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			EquipQianghua self=(EquipQianghua)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.Show(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Close(IntPtr l) {
		try {
			EquipQianghua self=(EquipQianghua)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.Close(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			EquipQianghua self=(EquipQianghua)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EquipQianghua");
		addMember(l,moneyChange);
		addMember(l,Show);
		addMember(l,Close);
		addMember(l,Dispose);
		// The DisplayNode base lets inherited members resolve on EquipQianghua instances from Lua.
		createTypeMetatable(l,constructor, typeof(EquipQianghua),typeof(CommonUI.Node.DisplayNode));
	}
}
