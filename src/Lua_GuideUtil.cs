/*
 * Exposes GuideUtil's static helpers to Lua through SLua, along with a constructor for GuideUtil
 * itself. Each binding reads its arguments from Lua stack slots 1, 2, 3 and onward in parameter
 * order, calls the matching GuideUtil method and pushes back at most one result. The draw and
 * completion calls push nothing. HasEquip is the only binding that chooses between two overloads,
 * which it does by counting arguments. Any exception becomes a Lua error with its text, and reg
 * gathers every binding into the GuideUtil type table.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_GuideUtil : LuaObject {

	/// <summary>
	/// Pushes a new GuideUtil as the single result when Lua calls the type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			GuideUtil o;
			o=new GuideUtil();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Takes six arguments in fixed slots: two UICompment objects, a Lua table, a boolean, a string
	/// and a float array. It returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int drawByMainUI_s(IntPtr l) {
		try {
				CommonUI.UI.UICompment a1;
				checkType<CommonUI.UI.UICompment>(l,1,out a1);
				CommonUI.UI.UICompment a2;
				checkType<CommonUI.UI.UICompment>(l,2,out a2);
				LuaTable a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				System.String a5;
				checkType(l,5,out a5);
				System.Single[] a6;
				checkType(l,6,out a6);
				GuideUtil.drawByMainUI(a1,a2,a3,a4,a5,a6);
				return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Has the same shape as drawByMainUI without the string argument, so the float array moves up
	/// to slot 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int drawMultipleUIGuide_s(IntPtr l) {
		try {
				CommonUI.UI.UICompment a1;
				checkType<CommonUI.UI.UICompment>(l,1,out a1);
				CommonUI.UI.UICompment a2;
				checkType<CommonUI.UI.UICompment>(l,2,out a2);
				LuaTable a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				System.Single[] a5;
				checkType(l,5,out a5);
				GuideUtil.drawMultipleUIGuide(a1,a2,a3,a4,a5);
				return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Works like drawMultipleUIGuide with an extra boolean in slot 6 after the float array. If a
	/// caller passes arguments in drawByMainUI's order, a string lands in slot 5, where a float
	/// array is expected, and the conversion fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int draw_s(IntPtr l) {
		try {
				CommonUI.UI.UICompment a1;
				checkType<CommonUI.UI.UICompment>(l,1,out a1);
				CommonUI.UI.UICompment a2;
				checkType<CommonUI.UI.UICompment>(l,2,out a2);
				LuaTable a3;
				checkType(l,3,out a3);
				System.Boolean a4;
				checkType(l,4,out a4);
				System.Single[] a5;
				checkType(l,5,out a5);
				System.Boolean a6;
				checkType(l,6,out a6);
				GuideUtil.draw(a1,a2,a3,a4,a5,a6);
				return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Keyed by a string in slot 1, while NeedGuide below takes an Int32. Both push one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int need_guide_s(IntPtr l) {
		try {
				System.String a1;
				checkType(l,1,out a1);
				System.Boolean o;
				o=GuideUtil.need_guide(a1);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// GetGuideConstantsInt and GetGuideConstantsStr take the same string key and differ only in
	/// the type of the value they push back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGuideConstantsInt_s(IntPtr l) {
		try {
				System.String a1;
				checkType(l,1,out a1);
				System.Int32 o;
				o=GuideUtil.GetGuideConstantsInt(a1);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGuideConstantsStr_s(IntPtr l) {
		try {
				System.String a1;
				checkType(l,1,out a1);
				System.String o;
				o=GuideUtil.GetGuideConstantsStr(a1);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Reads no arguments and pushes the single boolean from IsRepeatStoryWhenPvEFailed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsRepeatStoryWhenPvEFailed_s(IntPtr l) {
		try {
				System.Boolean o;
				o=GuideUtil.IsRepeatStoryWhenPvEFailed();
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// This is the integer-keyed counterpart of need_guide_s, so slot 1 must convert to Int32.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int NeedGuide_s(IntPtr l) {
		try {
				System.Int32 a1;
				checkType(l,1,out a1);
				System.Boolean o;
				o=GuideUtil.NeedGuide(a1);
				pushValue(l,o);
				return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Pushes nothing, so the return of 0 tells Lua the call has no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CompleteGuide4Obj_s(IntPtr l) {
		try {
				System.Int32 a1;
				checkType(l,1,out a1);
				GuideUtil.CompleteGuide4Obj(a1);
				return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int drawBtnBackGuide_s(IntPtr l) {
		try {
				CommonUI.UI.UICompment a1;
				checkType<CommonUI.UI.UICompment>(l,1,out a1);
				GuideUtil.drawBtnBackGuide(a1);
				return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int drawBtnCloseGuide_s(IntPtr l) {
		try {
				CommonUI.UI.UICompment a1;
				checkType<CommonUI.UI.UICompment>(l,1,out a1);
				System.Boolean a2;
				checkType(l,2,out a2);
				GuideUtil.drawBtnCloseGuide(a1,a2);
				return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Dispatches on lua_gettop, the number of values Lua passed. With 1 value it calls
	/// HasEquip(hero), and with 2 it calls HasEquip(hero, equipType). For example, HasEquip(h)
	/// takes the one-argument form, while HasEquip(h, t, x) with three values matches neither and
	/// raises the no-match error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasEquip_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				HeroData a1;
				checkType<HeroData>(l,1,out a1);
				System.Boolean o;
				o=GuideUtil.HasEquip(a1);
				pushValue(l,o);
				return 1;
			}
			else if(argc==2){
				HeroData a1;
				checkType<HeroData>(l,1,out a1);
				com.GardeVan.Protocol.EquipType a2;
				// Slot 2 goes through checkEnum rather than checkType because EquipType is an
				// enum.
				checkEnum<com.GardeVan.Protocol.EquipType>(l,2,out a2);
				System.Boolean o;
				o=GuideUtil.HasEquip(a1,a2);
				pushValue(l,o);
				return 1;
			}
			// Reached only when the argument count is neither 1 nor 2, which includes zero.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Each _s binding is added between getTypeTable and createTypeMetatable, and the last call
	/// closes the GuideUtil table with constructor as its callable.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"GuideUtil");
		addMember(l,drawByMainUI_s);
		addMember(l,drawMultipleUIGuide_s);
		addMember(l,draw_s);
		addMember(l,need_guide_s);
		addMember(l,GetGuideConstantsInt_s);
		addMember(l,GetGuideConstantsStr_s);
		addMember(l,IsRepeatStoryWhenPvEFailed_s);
		addMember(l,NeedGuide_s);
		addMember(l,CompleteGuide4Obj_s);
		addMember(l,drawBtnBackGuide_s);
		addMember(l,drawBtnCloseGuide_s);
		addMember(l,HasEquip_s);
		createTypeMetatable(l,constructor, typeof(GuideUtil));
	}
}
