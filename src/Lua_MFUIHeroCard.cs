/*
 * Binds the hero card display node to Lua. The constructor picks between a HeroData-only form and
 * a HeroData-plus-form version by checking the argument count and types. Instance methods refresh
 * the card from new HeroData, play a stat effect and fly text, and set expected sizes and scales.
 * SKILL_NUM and animStarWidth are static and read through the class, while ScaleX, ScaleY and the
 * star offsets can only be written.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIHeroCard : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// argc counts the called table at index 1 as well as the real arguments.
			int argc = LuaDLL.lua_gettop(l);
			// This matches MFUIHeroCard(hero): argc must be 2, with a HeroData at index 2.
			if(matchType(l,argc,2,typeof(HeroData))){
				HeroData a1;
				checkType(l,2,out a1);
				MFUIHeroCard o;
				o=new MFUIHeroCard(a1);
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(HeroData),typeof(MFUIFormBase))){
				HeroData a1;
				checkType(l,2,out a1);
				MFUIFormBase a2;
				checkType(l,3,out a2);
				MFUIHeroCard o;
				o=new MFUIHeroCard(a1,a2);
				pushValue(l,o);
				return 1;
			}
			// Any other call, such as MFUIHeroCard() with argc 1, ends here as a Lua error.
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Update(IntPtr l) {
		try {
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			HeroData a1;
			checkType(l,2,out a1);
			// Update takes a fresh HeroData at index 2, the same type the constructor accepts.
			self.Update(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int showStatUpEffect(IntPtr l) {
		try {
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			TabUIHeroValue a1;
			checkType(l,2,out a1);
			self.showStatUpEffect(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FinishTipShow(IntPtr l) {
		try {
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			self.FinishTipShow();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowFlyTxt(IntPtr l) {
		try {
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			System.Collections.Generic.List<string> a1;
			checkType(l,2,out a1);
			CommonUI.Gemo.Point2D a2;
			// The position is a single Point2D object at index 3, not two separate numbers, and
			// the int follows at index 4.
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.ShowFlyTxt(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetExpectedSize(IntPtr l) {
		try {
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetExpectedSize(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetExpectedScale(IntPtr l) {
		try {
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			// This has the same argument shape as SetExpectedSize and SetAllExpectedSize: two
			// floats at indexes 2 and 3.
			self.SetExpectedScale(a1,a2);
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
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetAllExpectedSize(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SKILL_NUM(IntPtr l) {
		try {
			// There is no checkSelf, because SKILL_NUM belongs to the class, so every card reports
			// the same value.
			pushValue(l,MFUIHeroCard.SKILL_NUM);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_animStarWidth(IntPtr l) {
		try {
			pushValue(l,MFUIHeroCard.animStarWidth);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_animStarWidth(IntPtr l) {
		try {
			int v;
			checkType(l,2,out v);
			// This writes a static field, so the new width applies to the class as a whole, not
			// only to the card it was reached through.
			MFUIHeroCard.animStarWidth=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleX(IntPtr l) {
		try {
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.ScaleX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleY(IntPtr l) {
		try {
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.ScaleY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_StarOffsetX(IntPtr l) {
		try {
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.StarOffsetX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_StarOffsetY(IntPtr l) {
		try {
			MFUIHeroCard self=(MFUIHeroCard)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.StarOffsetY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIHeroCard");
		addMember(l,Update);
		addMember(l,showStatUpEffect);
		addMember(l,FinishTipShow);
		addMember(l,ShowFlyTxt);
		addMember(l,SetExpectedSize);
		addMember(l,SetExpectedScale);
		addMember(l,SetAllExpectedSize);
		// false registers these two as static members of the MFUIHeroCard table, and SKILL_NUM
		// gets no setter.
		addMember(l,"SKILL_NUM",get_SKILL_NUM,null,false);
		addMember(l,"animStarWidth",get_animStarWidth,set_animStarWidth,false);
		// These four pass null as their getter, so this binding gives Lua no way to read them.
		addMember(l,"ScaleX",null,set_ScaleX,true);
		addMember(l,"ScaleY",null,set_ScaleY,true);
		addMember(l,"StarOffsetX",null,set_StarOffsetX,true);
		addMember(l,"StarOffsetY",null,set_StarOffsetY,true);
		// DisplayNode is named as the base type of this binding, and constructor runs when Lua
		// calls the MFUIHeroCard table.
		createTypeMetatable(l,constructor, typeof(MFUIHeroCard),typeof(CommonUI.Node.DisplayNode));
	}
}
