/*
 * Exposes the HeroViewCell display node to Lua through SLua. The binding covers a constructor with
 * or without a UERoot, SetData, the static getStrByProType, and properties for data, two UI
 * elements and a read-only Height. reg fills the type table and then creates the metatable with
 * CommonUI.Node.DisplayNode as base type. Every entry point turns a thrown exception into a Lua
 * error.
 */
using System;
using LuaInterface;
using SLua;
using System.Runtime.CompilerServices;
using Object = UnityEngine.Object;
public class Lua_HeroViewCell : LuaObject {
	/// <summary>
	/// argc includes the type in slot 1: a value of 2 means one UERoot argument, 1 means no
	/// arguments, and any other count fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			HeroViewCell o;
			if (argc == 2) {
				CommonUI.Editor.UI.UERoot a1;
				checkType<CommonUI.Editor.UI.UERoot>(l, 2, out a1);
				o=new HeroViewCell(a1);
				pushValue(l,o);
				return 1;
			}
			else if(argc==1){
				o=new HeroViewCell();
				pushValue(l,o);
				return 1;
			}
			// Reached for a count such as argc 3, because no overload takes two arguments.
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// SetData returns nothing, so 0 results are reported. Its HeroData argument sits in slot 2,
	/// after self in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetData(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			HeroData a1;
			checkType<HeroData>(l, 2, out a1);
			self.SetData(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static method: the integer is read from slot 1 because there is no self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getStrByProType_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l, 1, out a1);
			System.String o;
			o=HeroViewCell.getStrByProType(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_data(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			pushValue(l,self.data);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_data(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			HeroData v;
			checkType<HeroData>(l, 2, out v);
			// Writes the data field directly, which is a separate path from calling SetData.
			self.data=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cav_wujiang001(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			pushValue(l,self.cav_wujiang001);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cav_wujiang001(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType<CommonUI.Editor.UI.UECanvas>(l, 2, out v);
			self.cav_wujiang001=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_img_xuanzhong(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			pushValue(l,self.img_xuanzhong);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_img_xuanzhong(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType<CommonUI.Editor.UI.UEImageBox>(l, 2, out v);
			self.img_xuanzhong=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Height has only a getter; reg passes null as its setter, so Lua can read it but cannot
	/// assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Height(IntPtr l) {
		try {
			HeroViewCell self=(HeroViewCell)checkSelf(l);
			pushValue(l,self.Height);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// All four properties are registered as instance members (true), unlike the static fields in
	/// HeroSoulAcquire's binding.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroViewCell");
		addMember(l,SetData);
		addMember(l,getStrByProType_s);
		addMember(l,"data",get_data,set_data,true);
		addMember(l,"cav_wujiang001",get_cav_wujiang001,set_cav_wujiang001,true);
		addMember(l,"img_xuanzhong",get_img_xuanzhong,set_img_xuanzhong,true);
		addMember(l,"Height",get_Height,null,true);
		createTypeMetatable(l,constructor, typeof(HeroViewCell),typeof(CommonUI.Node.DisplayNode));
	}
}
