/*
 * Exposes MFUIIcon88 to Lua through SLua: quality image, item, stars, shadow and strength-level
 * display methods, the img_yizhuangbei field, Hero, and number display properties. Each callback
 * takes self from index 1 and arguments from index 2, returns the count of values pushed and
 * reports C# exceptions as Lua errors with their full text. reg must run before scripts use the
 * type; it fills the "MFUIIcon88" table and builds the metatable with MFUIQualityBox as the base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIIcon88 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			MFUIIcon88 o;
			o=new MFUIIcon88();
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
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			// Takes the three integers from indices 2, 3 and 4 in that order.
			self.SetHeadQualityImg(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HideShadow(IntPtr l) {
		try {
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			// Takes no arguments beyond self and pushes nothing, so it returns 0.
			self.HideShadow();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int hideYinying(IntPtr l) {
		try {
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			// hideYinying is a separate C# method from HideShadow and is registered under its own
			// name in reg.
			self.hideYinying();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowStrenthLvl(IntPtr l) {
		try {
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			// The level comes from index 2 as an int; a value that does not convert fails here
			// before ShowStrenthLvl runs.
			self.ShowStrenthLvl(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HideStrenthLvl(IntPtr l) {
		try {
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			self.HideStrenthLvl();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetStrengthIdentify(IntPtr l) {
		try {
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			// The flag is read from index 2 after self.
			self.SetStrengthIdentify(a1);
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
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			bool a1;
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
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			Item a1;
			checkType(l,2,out a1);
			// Converts the Item before the call, so a wrong type fails here and leaves the icon as
			// it was.
			self.SetItem(a1);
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
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			var ret=self.GetStars();
			// Pushes the value GetStars returns as the one result, so the count returned is 1.
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_img_yizhuangbei(IntPtr l) {
		try {
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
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
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			// Replaces the UEImageBox reference held by the icon; both accessors are registered
			// for this field.
			self.img_yizhuangbei=v;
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
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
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
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			HeroConfig v;
			checkType(l,2,out v);
			// Hero is typed HeroConfig here, matching the other numbered icon wrappers.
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
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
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
	static public int set_NumText(IntPtr l) {
		try {
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.NumText=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NumColor(IntPtr l) {
		try {
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			uint v;
			checkType(l,2,out v);
			// NumColor is read as a uint, while Num and NumFontSize are read as int.
			self.NumColor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NumFontSize(IntPtr l) {
		try {
			MFUIIcon88 self=(MFUIIcon88)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.NumFontSize=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Order matters: getTypeTable opens the table, the addMember calls fill it, and
	/// createTypeMetatable completes it.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIIcon88");
		addMember(l,SetHeadQualityImg);
		addMember(l,HideShadow);
		addMember(l,hideYinying);
		addMember(l,ShowStrenthLvl);
		addMember(l,HideStrenthLvl);
		addMember(l,SetStrengthIdentify);
		addMember(l,setYizhuangbeiShow);
		addMember(l,SetItem);
		addMember(l,GetStars);
		addMember(l,"img_yizhuangbei",get_img_yizhuangbei,set_img_yizhuangbei,true);
		addMember(l,"Hero",get_Hero,set_Hero,true);
		// Num, NumText, NumColor and NumFontSize have null getters, so Lua can set them but this
		// binding gives no read access.
		addMember(l,"Num",null,set_Num,true);
		addMember(l,"NumText",null,set_NumText,true);
		addMember(l,"NumColor",null,set_NumColor,true);
		addMember(l,"NumFontSize",null,set_NumFontSize,true);
		// Passing MFUIQualityBox as the base type makes that class's bindings reachable on an
		// MFUIIcon88.
		createTypeMetatable(l,constructor, typeof(MFUIIcon88),typeof(MFUIQualityBox));
	}
}
