/*
 * Exposes MFUIIcon72 to Lua through SLua: methods for quality image, item, sizing and the
 * yizhuangbei display, plus direct access to its child UI fields. mLblNum, img_yizhuangbei,
 * img_gou, cav_tb7272xing, img_tixing and cavLevel are registered with getters and setters, so
 * scripts can reach those components and also replace the references. Each callback takes self
 * from index 1 and arguments from index 2, returns the count of pushed values and reports
 * exceptions as Lua errors. reg must run before use; it builds the "MFUIIcon72" metatable with
 * MFUIQualityBox as the base.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Keeps no state; each callback acts only on the MFUIIcon72 taken from the Lua stack.
/// </summary>
public class Lua_MFUIIcon72 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIIcon72 o;
			o=new MFUIIcon72();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetHeadQualityImg(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			// The three integers are read from indices 2, 3 and 4 and passed in that order.
			self.SetHeadQualityImg(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setYizhuangbeiShow(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			bool a1;
			// The flag is read from index 2 after self; a non-boolean there fails conversion and
			// becomes a Lua error.
			checkType(l,2,out a1);
			self.setYizhuangbeiShow(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetItem(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			Item a1;
			checkType(l,2,out a1);
			// The Item is converted before the call, so a bad argument leaves the icon unchanged.
			self.SetItem(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAllExpectedSize(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			// Width-like and height-like floats are not told apart here: the value at index 2 goes
			// first and the one at index 3 second.
			self.SetAllExpectedSize(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetStars(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			// The result of GetStars is pushed as the single return value, so the count returned
			// is 1.
			var ret=self.GetStars();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mLblNum(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			// Pushes the UELabel field itself, so Lua can call its members directly.
			pushValue(l,self.mLblNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mLblNum(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UELabel v;
			checkType(l,2,out v);
			// Replaces the label reference held by the icon; the setter is registered, so scripts
			// can swap it as well as read it.
			self.mLblNum=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_img_yizhuangbei(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.img_yizhuangbei);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_img_yizhuangbei(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			self.img_yizhuangbei=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_img_gou(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.img_gou);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_img_gou(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			self.img_gou=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cav_tb7272xing(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.cav_tb7272xing);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cav_tb7272xing(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType(l,2,out v);
			// cav_tb7272xing and cavLevel are typed UECanvas, unlike the UEImageBox fields around
			// them.
			self.cav_tb7272xing=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_img_tixing(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.img_tixing);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_img_tixing(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			self.img_tixing=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cavLevel(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.cavLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cavLevel(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType(l,2,out v);
			self.cavLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Hero(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.Hero);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Hero(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			HeroConfig v;
			checkType(l,2,out v);
			// Hero here takes a HeroConfig, not the HeroData used by MFUIHeroIcon.
			self.Hero=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Num(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Num=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Level(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// Level, like Num, has no getter registered, so Lua can set it but not read it through
			// this binding.
			self.Level=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_XuanzhongGouShow(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			pushValue(l,self.XuanzhongGouShow);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_XuanzhongGouShow(IntPtr l) {
		try {
			MFUIIcon72 self=(MFUIIcon72)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// XuanzhongGouShow is registered with both accessors, so scripts can read back the
			// flag they set.
			self.XuanzhongGouShow=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable must open the table first; the addMember calls fill it, and createTypeMetatable
	/// completes it at the end.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIIcon72");
		addMember(l,SetHeadQualityImg);
		addMember(l,setYizhuangbeiShow);
		addMember(l,SetItem);
		addMember(l,SetAllExpectedSize);
		addMember(l,GetStars);
		// The final true on each field and property registration marks an instance member,
		// accessed on an object rather than on the type table.
		addMember(l,"mLblNum",get_mLblNum,set_mLblNum,true);
		addMember(l,"img_yizhuangbei",get_img_yizhuangbei,set_img_yizhuangbei,true);
		addMember(l,"img_gou",get_img_gou,set_img_gou,true);
		addMember(l,"cav_tb7272xing",get_cav_tb7272xing,set_cav_tb7272xing,true);
		addMember(l,"img_tixing",get_img_tixing,set_img_tixing,true);
		addMember(l,"cavLevel",get_cavLevel,set_cavLevel,true);
		addMember(l,"Hero",get_Hero,set_Hero,true);
		// A null getter makes the property write-only from Lua.
		addMember(l,"Num",null,set_Num,true);
		addMember(l,"Level",null,set_Level,true);
		addMember(l,"XuanzhongGouShow",get_XuanzhongGouShow,set_XuanzhongGouShow,true);
		// MFUIQualityBox is passed as the base type so bindings of that class also apply to
		// MFUIIcon72.
		createTypeMetatable(l,constructor, typeof(MFUIIcon72),typeof(MFUIQualityBox));
	}
}
