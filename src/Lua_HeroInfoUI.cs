/*
 * Exposes the C# HeroInfoUI class to Lua scripts through SLua by giving each constructor overload,
 * method, field and constant a static entry point that has the LuaCSFunction shape. Each entry
 * point reads its arguments from the Lua stack behind the handle l, calls the matching HeroInfoUI
 * member, and pushes any result back. It returns how many values it pushed. Instance members take
 * the object from stack slot 1 through checkSelf. Static members and constants use the class
 * directly. Any exception is caught and sent back to Lua as an error carrying the exception text.
 * reg must run during binding setup to build the Lua type table from these functions; until it
 * does, Lua cannot reach any of them.
 */
using System;
using LuaInterface;
using SLua;
using System.Collections.Generic;
/// <summary>
/// Derives from SLua's LuaObject, which supplies checkSelf, checkType, pushValue, addMember,
/// getTypeTable and createTypeMetatable to every function below.
/// </summary>
public class Lua_HeroInfoUI : LuaObject {
	public Lua_HeroInfoUI() {}

	/// <summary>
	/// The attribute allows the native Lua runtime to call this static method through a function
	/// pointer. Every entry point in this class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try{
			// argc counts every value on the stack. No branch reads slot 1, and the arguments
			// begin at slot 2, so argc is always one more than the number of C# constructor
			// arguments.
			int argc = LuaDLL.lua_gettop(l);
			HeroInfoUI o;
			// One slot means the script passed no arguments, so the parameterless constructor is
			// used. The new object is pushed as the single return value.
			if(argc==1){
				o=new HeroInfoUI();
				pushValue(l,o);
				return 1;
			}
			else if(argc==4){
				HeroData a1;
				checkType<HeroData>(l,2,out a1);
				HeroInfoUI.BaseClose a2;
				// checkDelegate turns the Lua value in slot 3 into a HeroInfoUI.BaseClose
				// delegate, so the C# side can call back into the script.
				LuaDelegation.checkDelegate(l,3,out a2);
				System.Boolean a3;
				checkType(l,4,out a3);
				o=new HeroInfoUI(a1,a2,a3);
				pushValue(l,o);
				return 1;
			}
			else if(argc==3){
				HeroData a1;
				checkType<HeroData>(l,2,out a1);
				System.Byte a2;
				// The Lua number in slot 4 is read as a System.Byte, the type this constructor
				// overload takes.
				checkType(l,3,out a2);
				o=new HeroInfoUI(a1,a2);
				pushValue(l,o);
				return 1;
			}
			else if(argc==6){
				MFUIFormBase a1;
				checkType<MFUIFormBase>(l,2,out a1);
				HeroData a2;
				checkType<HeroData>(l,3,out a2);
				System.Byte a3;
				checkType(l,4,out a3);
				System.Boolean a4;
				checkType(l,5,out a4);
				System.Boolean a5;
				checkType(l,6,out a5);
				o=new HeroInfoUI(a1,a2,a3,a4,a5);
				pushValue(l,o);
				return 1;
			}
			// Any other count, such as 2 or 5, matches no overload. The script then gets the error
			// "New object failed." and no object is created.
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e){
			// The exception's full ToString text, including its stack trace, becomes the Lua error
			// message. Failed type checks and errors thrown inside the constructor both end up
			// here.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RefreshBtnWakeUp(IntPtr l) {
		try {
			// checkSelf reads slot 1 as the target object, which a script supplies when it uses
			// colon-call syntax.
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.RefreshBtnWakeUp();
			// A return of 0 tells Lua that no values were pushed, so the Lua call yields nothing.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowWithEvent(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			HeroInfoUI.DelegateClose a1;
			// The Lua callback in slot 2 is wrapped as a HeroInfoUI.DelegateClose before it is
			// handed to ShowWithEvent.
			LuaDelegation.checkDelegate(l,2,out a1);
			self.ShowWithEvent(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowWithHeroCallBack(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			HeroInfoUI.DelegateHeroCallback a1;
			// The function in slot 2 becomes a DelegateHeroCallback, so the C# object can call the
			// script back later.
			LuaDelegation.checkDelegate(l,2,out a1);
			self.ShowWithHeroCallBack(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Show(IntPtr l) {
		try {
			// Show has three overloads, chosen by slot count. One slot means no arguments. Three
			// slots pass a hero and an int. Four slots add a LuaFunction.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				HeroInfoUI self=(HeroInfoUI)checkSelf(l);
				self.Show();
				return 0;
			}
			else if(argc==3){
				HeroInfoUI self=(HeroInfoUI)checkSelf(l);
				HeroData a1;
				checkType<HeroData>(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				self.Show(a1,a2);
				return 0;
			}
			else if(argc==4){
				HeroInfoUI self=(HeroInfoUI)checkSelf(l);
				HeroData a1;
				checkType<HeroData>(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				LuaFunction a3;
				// Unlike the delegate entry points, this branch reads slot 4 as a LuaFunction
				// reference and passes it through without wrapping it in a typed delegate.
				checkType(l,4,out a3);
				self.Show(a1,a2,a3);
				return 0;
			}
			// Two slots, or more than four, match no Show overload and raise this error in the
			// script.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChangeBigTab(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Int32 a1;
			// The Lua number in slot 2 is converted to System.Int32 for ChangeBigTab. Only the
			// number of tabs is checked here; the value's range is left to ChangeBigTab.
			checkType(l,2,out a1);
			self.ChangeBigTab(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowHelpTab(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.ShowHelpTab();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowBigTab(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.ShowBigTab(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitBigTab(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.InitBigTab();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitUI(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.InitUI();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowTab(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.ShowTab(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CheckAttendantRedDot(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			HeroData a1;
			checkType<HeroData>(l,2,out a1);
			// The HeroData in slot 2 is read with the generic checkType, which fails if the slot
			// does not hold a value of that type.
			self.CheckAttendantRedDot(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int updateYuanfenRedDot(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.updateYuanfenRedDot();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isAvailableAttendant(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			// isAvailableAttendant is the only wrapped method that returns a value. Its result is
			// pushed and the function returns 1, so the Lua call returns it.
			var ret=self.isAvailableAttendant();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CloseUICreated(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.CloseUICreated();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int logUI(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			MFUIFormBase a1;
			// The form passed from Lua in slot 2 must be an MFUIFormBase.
			checkType<MFUIFormBase>(l,2,out a1);
			self.logUI(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CloseWithHeroViewUI(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.CloseWithHeroViewUI();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Close(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			self.Close();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_BIG_HERO(IntPtr l) {
		try {
			// TAB_BIG_HERO belongs to the class, not an instance, so checkSelf is not called. Lua
			// can read it from the class table with no object.
			pushValue(l,HeroInfoUI.TAB_BIG_HERO);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_BIG_PRACTICE(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_BIG_PRACTICE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_BIG_PRACTICE_DETAIL(IntPtr l) {
		try {
			// Like every TAB_ getter, this one is read-only: reg registers it with a null setter,
			// so Lua cannot assign to it.
			pushValue(l,HeroInfoUI.TAB_BIG_PRACTICE_DETAIL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_WAKE_UP(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_WAKE_UP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_HEROVALUE(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_HEROVALUE);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_SKILL(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_SKILL);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_DESTINY_MAIN(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_DESTINY_MAIN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_ACCOMPANY_MAIN(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_ACCOMPANY_MAIN);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_DESTINY(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_DESTINY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TAB_ACCOMPANY(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.TAB_ACCOMPANY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mTabContainer(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			// Instance field getters push the field's value from the object in slot 1 and return
			// 1.
			pushValue(l,self.mTabContainer);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mTabContainer(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			// Setters take the new value from slot 2 and assign it to the field on the object in
			// slot 1. A value of the wrong type raises an error before the assignment.
			checkType(l,2,out v);
			self.mTabContainer=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cav_nr(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.cav_nr);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cav_nr(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType(l,2,out v);
			self.cav_nr=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cav_WakeUp(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.cav_WakeUp);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cav_WakeUp(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			CommonUI.Editor.UI.UECanvas v;
			checkType(l,2,out v);
			self.cav_WakeUp=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isNeedRefreash(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.isNeedRefreash);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isNeedRefreash(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Boolean v;
			// isNeedRefreash is read as a Lua boolean.
			checkType(l,2,out v);
			self.isNeedRefreash=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroList(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.heroList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroList(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Collections.Generic.List<HeroData> v;
			// The whole list object in slot 2 replaces heroList. heroIndex is a separate field, so
			// setting one does not change the other.
			checkType(l,2,out v);
			self.heroList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_heroIndex(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.heroIndex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_heroIndex(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// heroIndex is stored just as given. No check ties it to the length of heroList, so a
			// script that changes either one should keep them consistent.
			self.heroIndex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_opacity(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.opacity);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_opacity(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.opacity=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_parentUI(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.parentUI);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_parentUI(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			HeroViewUI v;
			// parentUI requires a HeroViewUI, while parentForm below requires an MFUIFormBase. The
			// two references are set separately.
			checkType(l,2,out v);
			self.parentUI=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_parentForm(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.parentForm);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_parentForm(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			MFUIFormBase v;
			checkType(l,2,out v);
			self.parentForm=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFromMedAcquire(IntPtr l) {
		try {
			// uiFromMedAcquire is static, so every HeroInfoUI shares one value. Setting it from
			// any script affects all instances.
			pushValue(l,HeroInfoUI.uiFromMedAcquire);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFromMedAcquire(IntPtr l) {
		try {
			System.Boolean v;
			// Static setters read only slot 2. Slot 1 holds whatever was indexed, usually the
			// class table, and it is ignored.
			checkType(l,2,out v);
			HeroInfoUI.uiFromMedAcquire=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_herodataRecord(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.herodataRecord);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_herodataRecord(IntPtr l) {
		try {
			HeroData v;
			checkType<HeroData>(l,2,out v);
			// herodataRecord is static, so a hero stored here stays available after the HeroInfoUI
			// object that set it has been closed.
			HeroInfoUI.herodataRecord=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFromTupoDanAcquire(IntPtr l) {
		try {
			pushValue(l,HeroInfoUI.uiFromTupoDanAcquire);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFromTupoDanAcquire(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l,2,out v);
			HeroInfoUI.uiFromTupoDanAcquire=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_startX(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.startX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_startX(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Single v;
			// startX, startY, startXCanvas and startYCanvas are all System.Single. A Lua number is
			// narrowed to float, so very precise values may lose digits.
			checkType(l,2,out v);
			self.startX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_startY(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.startY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_startY(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.startY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_startXCanvas(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.startXCanvas);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_startXCanvas(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.startXCanvas=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_startYCanvas(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.startYCanvas);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_startYCanvas(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.startYCanvas=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_btn_WakeUp_Warn(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.btn_WakeUp_Warn);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_btn_WakeUp_Warn(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			// The image in slot 2 must be a CommonUI.Editor.UI.UEImageBox.
			self.btn_WakeUp_Warn=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mCurrTab(IntPtr l) {
		try {
			// mCurrTab is static, so it holds one current-tab value shared by all HeroInfoUI
			// objects rather than one per window.
			pushValue(l,HeroInfoUI.mCurrTab);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mCurrTab(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l,2,out v);
			// Any Int32 is accepted. Whether it matches one of the TAB_ constants is not checked
			// here.
			HeroInfoUI.mCurrTab=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hero(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			pushValue(l,self.hero);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hero(IntPtr l) {
		try {
			HeroInfoUI self=(HeroInfoUI)checkSelf(l);
			HeroData v;
			checkType<HeroData>(l,2,out v);
			// Replacing hero only reassigns the field. Nothing in this setter refreshes the
			// display.
			self.hero=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Builds the Lua-side type in order. getTypeTable opens the table, each addMember adds an
	/// entry to it, and createTypeMetatable closes it. A member added after that last call would
	/// not be part of the finished type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroInfoUI");
		// Method entries take no name argument, so SLua registers each one under its C# method
		// name.
		addMember(l,RefreshBtnWakeUp);
		addMember(l,ShowWithEvent);
		addMember(l,ShowWithHeroCallBack);
		addMember(l,Show);
		addMember(l,Init);
		addMember(l,ChangeBigTab);
		addMember(l,ShowHelpTab);
		addMember(l,ShowBigTab);
		addMember(l,InitBigTab);
		addMember(l,InitUI);
		addMember(l,ShowTab);
		addMember(l,CheckAttendantRedDot);
		addMember(l,updateYuanfenRedDot);
		addMember(l,isAvailableAttendant);
		addMember(l,CloseUICreated);
		addMember(l,logUI);
		addMember(l,CloseWithHeroViewUI);
		addMember(l,Close);
		// Property entries pass the Lua name, the getter, the setter (null for read-only) and a
		// flag. The flag is true for instance members and false for static ones.
		addMember(l,"TAB_BIG_HERO",get_TAB_BIG_HERO,null,false);
		addMember(l,"TAB_BIG_PRACTICE",get_TAB_BIG_PRACTICE,null,false);
		addMember(l,"TAB_BIG_PRACTICE_DETAIL",get_TAB_BIG_PRACTICE_DETAIL,null,false);
		addMember(l,"TAB_WAKE_UP",get_TAB_WAKE_UP,null,false);
		addMember(l,"TAB_HEROVALUE",get_TAB_HEROVALUE,null,false);
		addMember(l,"TAB_SKILL",get_TAB_SKILL,null,false);
		addMember(l,"TAB_DESTINY_MAIN",get_TAB_DESTINY_MAIN,null,false);
		addMember(l,"TAB_ACCOMPANY_MAIN",get_TAB_ACCOMPANY_MAIN,null,false);
		addMember(l,"TAB_DESTINY",get_TAB_DESTINY,null,false);
		addMember(l,"TAB_ACCOMPANY",get_TAB_ACCOMPANY,null,false);
		// Instance fields pass true, which matches their getters and setters calling checkSelf on
		// slot 1.
		addMember(l,"mTabContainer",get_mTabContainer,set_mTabContainer,true);
		addMember(l,"cav_nr",get_cav_nr,set_cav_nr,true);
		addMember(l,"cav_WakeUp",get_cav_WakeUp,set_cav_WakeUp,true);
		addMember(l,"isNeedRefreash",get_isNeedRefreash,set_isNeedRefreash,true);
		addMember(l,"heroList",get_heroList,set_heroList,true);
		addMember(l,"heroIndex",get_heroIndex,set_heroIndex,true);
		addMember(l,"opacity",get_opacity,set_opacity,true);
		addMember(l,"parentUI",get_parentUI,set_parentUI,true);
		addMember(l,"parentForm",get_parentForm,set_parentForm,true);
		// These static fields pass false, which matches their accessors using the class and never
		// calling checkSelf.
		addMember(l,"uiFromMedAcquire",get_uiFromMedAcquire,set_uiFromMedAcquire,false);
		addMember(l,"herodataRecord",get_herodataRecord,set_herodataRecord,false);
		addMember(l,"uiFromTupoDanAcquire",get_uiFromTupoDanAcquire,set_uiFromTupoDanAcquire,false);
		addMember(l,"startX",get_startX,set_startX,true);
		addMember(l,"startY",get_startY,set_startY,true);
		addMember(l,"startXCanvas",get_startXCanvas,set_startXCanvas,true);
		addMember(l,"startYCanvas",get_startYCanvas,set_startYCanvas,true);
		addMember(l,"btn_WakeUp_Warn",get_btn_WakeUp_Warn,set_btn_WakeUp_Warn,true);
		// mCurrTab is registered as static and writable, so any script can change the shared tab
		// value.
		addMember(l,"mCurrTab",get_mCurrTab,set_mCurrTab,false);
		addMember(l,"hero",get_hero,set_hero,true);
		// The constructor function becomes the type's creation entry point, and MFUIFormBase is
		// named as the parent type. Lua lookups that miss here can then fall back to the members
		// registered for MFUIFormBase.
		createTypeMetatable(l,constructor, typeof(HeroInfoUI),typeof(MFUIFormBase));
	}

}
