/*
 * Exposes the ZhenfaUI form to Lua scripts through SLua, so scripts can create the form, call its
 * display and setup methods, read five fixed tab numbers and get or set four of its fields. Each
 * static callback follows the same path: it reads the receiver and any arguments from the Lua
 * stack, calls the matching ZhenfaUI member, pushes any result and returns how many values it
 * pushed. Nothing is stored in the wrapper itself. reg must run against a Lua state before scripts
 * can use the type, and it links ZhenfaUI to its MFUIFormBase parent.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_ZhenfaUI : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			ZhenfaUI o;
			// Uses the parameterless ZhenfaUI constructor and returns 1 because exactly one value,
			// the new object, is left on the stack for Lua.
			o=new ZhenfaUI();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Every callback catches any exception and passes its full text to luaL_error, so a C#
			// failure reaches the script as a Lua error.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Show(System.IntPtr l) {
		try {
			// checkSelf takes the receiver from stack slot 1, so scripts call this as ui:Show();
			// the return of 0 tells Lua that nothing was pushed.
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			self.Show();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowWithSaveable(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			LuaFunction a1;
			// The Lua function in slot 2 is handed to ShowWithSaveable as it is.
			checkType(l,2,out a1);
			self.ShowWithSaveable(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowUI(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.ShowUI(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowWithCallback(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			ZhenfaUI.DelegateHeroCallback a1;
			// checkDelegate turns the Lua function in slot 2 into a DelegateHeroCallback, and the
			// integer comes from slot 3, so the callback must come first and the number second in
			// the Lua call.
			LuaDelegation.checkDelegate(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.ShowWithCallback(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HideBackground(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			self.HideBackground();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowBackground(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			self.ShowBackground();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowTab(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The index is forwarded as given; the TAB_ getters below push the integers 1 to 5.
			self.ShowTab(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_BUZHEN(System.IntPtr l) {
		try {
			// Pushes a constant without reading any receiver, which fits its static registration;
			// scripts read TAB_BUZHEN as 1, TAB_ZHENFA as 2 and so on up to TAB_LIANZHEN as 5.
			pushValue(l,1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_ZHENFA(System.IntPtr l) {
		try {
			pushValue(l,2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_ZHUGONGJI(System.IntPtr l) {
		try {
			pushValue(l,3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_HUOBAN(System.IntPtr l) {
		try {
			pushValue(l,4);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_LIANZHEN(System.IntPtr l) {
		try {
			pushValue(l,5);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mTabContainer(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			pushValue(l,self.mTabContainer);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mTabContainer(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			// checkType converts slot 2 to a UECanvas first, so if the value has the wrong type it
			// throws before the assignment and the field keeps its old value.
			checkType(l,2,out v);
			self.mTabContainer=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrFormationTabIndex(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			pushValue(l,self.CurrFormationTabIndex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurrFormationTabIndex(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.CurrFormationTabIndex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrSelectedFormation(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			pushValue(l,self.CurrSelectedFormation);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurrSelectedFormation(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			Formation v;
			checkType(l,2,out v);
			self.CurrSelectedFormation=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrSelectedFormationBuff(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			pushValue(l,self.CurrSelectedFormationBuff);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurrSelectedFormationBuff(System.IntPtr l) {
		try {
			ZhenfaUI self=(ZhenfaUI)checkSelf(l);
			FormationBuffItem v;
			checkType(l,2,out v);
			self.CurrSelectedFormationBuff=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// Fills the Lua type table named ZhenfaUI: methods are added by delegate, and constants
		// and fields are added by name with a getter, an optional setter and an instance flag.
		getTypeTable(l,"ZhenfaUI");
		addMember(l,Show);
		addMember(l,ShowWithSaveable);
		addMember(l,ShowUI);
		addMember(l,ShowWithCallback);
		addMember(l,Init);
		addMember(l,HideBackground);
		addMember(l,ShowBackground);
		addMember(l,ShowTab);
		// A null setter together with false makes each TAB_ entry static and read-only, so scripts
		// read it from the type and cannot assign it.
		addMember(l,"TAB_BUZHEN",get_TAB_BUZHEN,null,false);
		addMember(l,"TAB_ZHENFA",get_TAB_ZHENFA,null,false);
		addMember(l,"TAB_ZHUGONGJI",get_TAB_ZHUGONGJI,null,false);
		addMember(l,"TAB_HUOBAN",get_TAB_HUOBAN,null,false);
		addMember(l,"TAB_LIANZHEN",get_TAB_LIANZHEN,null,false);
		// These four entries pass true and both accessors, so scripts can read and assign them on
		// a ZhenfaUI instance.
		addMember(l,"mTabContainer",get_mTabContainer,set_mTabContainer,true);
		addMember(l,"CurrFormationTabIndex",get_CurrFormationTabIndex,set_CurrFormationTabIndex,true);
		addMember(l,"CurrSelectedFormation",get_CurrSelectedFormation,set_CurrSelectedFormation,true);
		addMember(l,"CurrSelectedFormationBuff",get_CurrSelectedFormationBuff,set_CurrSelectedFormationBuff,true);
		// With MFUIFormBase given as parent, a lookup that fails here falls through to the base
		// type's registered members, and constructor becomes the function that creates instances
		// from Lua.
		createTypeMetatable(l,constructor, typeof(ZhenfaUI),typeof(MFUIFormBase));
	}
}
