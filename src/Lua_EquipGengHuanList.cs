/*
 * Exposes EquipGengHuanList to Lua as a subtype of DisplayNode, with a six-argument constructor
 * and seven instance methods. Each wrapper takes self from stack slot 1 via checkSelf, reads any
 * further arguments from slot 2 onward as the C# types the target method expects, forwards the
 * call, and pushes at most one result. The int it returns tells Lua how many results were pushed.
 * A thrown exception becomes a Lua error carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_EquipGengHuanList : LuaObject {
	/// <summary>
	/// Arguments start at slot 2 because slot 1 holds the class table the call was made on; they
	/// must arrive in the order bool, handler, handler, EquipType, HeroData, bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			bool a1;
			checkType(l,2,out a1);
			CommonUI.Node.DisplayNode.TouchClickEventHandler a2;
			// checkDelegate turns the Lua function in this slot into a TouchClickEventHandler
			// delegate.
			LuaDelegation.checkDelegate(l,3,out a2);
			CommonUI.Node.DisplayNode.TouchClickEventHandler a3;
			LuaDelegation.checkDelegate(l,4,out a3);
			com.GardeVan.Protocol.EquipType a4;
			// The enum arrives from Lua as its integer value and checkEnum converts it to
			// EquipType.
			checkEnum(l,5,out a4);
			HeroData a5;
			checkType(l,6,out a5);
			bool a6;
			checkType(l,7,out a6);
			EquipGengHuanList o;
			o=new EquipGengHuanList(a1,a2,a3,a4,a5,a6);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateYuanfenEquip(IntPtr l) {
		try {
			EquipGengHuanList self=(EquipGengHuanList)checkSelf(l);
			self.UpdateYuanfenEquip();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a template ID string from slot 2 and hands the method's result back to Lua as one
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetDefaultEquipByTemplateID(IntPtr l) {
		try {
			EquipGengHuanList self=(EquipGengHuanList)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetDefaultEquipByTemplateID(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The two ints in slots 2 and 3 are forwarded in that order; the method's result is Lua's
	/// single return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnChildEnterBounds(IntPtr l) {
		try {
			EquipGengHuanList self=(EquipGengHuanList)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			var ret=self.OnChildEnterBounds(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			EquipGengHuanList self=(EquipGengHuanList)checkSelf(l);
			self.Dispose();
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
			EquipGengHuanList self=(EquipGengHuanList)checkSelf(l);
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
			EquipGengHuanList self=(EquipGengHuanList)checkSelf(l);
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
	/// <summary>
	/// Both arguments are C# objects read from slots 2 and 3, a UERoot and then an EquipsItemData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateUEItem(IntPtr l) {
		try {
			EquipGengHuanList self=(EquipGengHuanList)checkSelf(l);
			CommonUI.Editor.UI.UERoot a1;
			checkType(l,2,out a1);
			EquipsItemData a2;
			checkType(l,3,out a2);
			self.UpdateUEItem(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"EquipGengHuanList");
		addMember(l,UpdateYuanfenEquip);
		addMember(l,GetDefaultEquipByTemplateID);
		addMember(l,OnChildEnterBounds);
		addMember(l,Dispose);
		addMember(l,Show);
		addMember(l,Close);
		addMember(l,UpdateUEItem);
		// Passing DisplayNode as the base lets Lua resolve inherited DisplayNode members on these
		// instances.
		createTypeMetatable(l,constructor, typeof(EquipGengHuanList),typeof(CommonUI.Node.DisplayNode));
	}
}
