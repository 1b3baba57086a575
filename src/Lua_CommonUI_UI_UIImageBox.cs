/*
 * Exposes the image box UI component to Lua through SLua, following the same pattern: the object
 * sits in stack slot 1, arguments start at slot 2, and exceptions become Lua errors. PlayAnimate
 * is the one function that chooses among C# overloads at run time, by inspecting the argument
 * count and types. The two callback properties can only be set from Lua, and scripts can use them
 * to assign, add or remove handlers.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_UI_UIImageBox : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UIImageBox o;
			o=new CommonUI.UI.UIImageBox();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetImg(IntPtr l) {
		try {
			CommonUI.UI.UIImageBox self=(CommonUI.UI.UIImageBox)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.SetImg(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsPlayAnimation(IntPtr l) {
		try {
			CommonUI.UI.UIImageBox self=(CommonUI.UI.UIImageBox)checkSelf(l);
			// The boolean result is pushed back, hence a return of 1 instead of 0.
			var ret=self.IsPlayAnimation();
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
			CommonUI.UI.UIImageBox self=(CommonUI.UI.UIImageBox)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayAnimate(IntPtr l) {
		try {
			// argc counts every stack slot, including the image box itself. A three-argument call
			// such as box:PlayAnimate(3, 1, cb) therefore gives argc 4. matchType checks from slot
			// 2 that the count and types fit, so here the first branch takes the overload whose
			// first parameter is an int.
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(System.Int32),typeof(System.Int32),typeof(CommonUI.UI.UIImageBox.PlayAnimationCallBack))){
				CommonUI.UI.UIImageBox self=(CommonUI.UI.UIImageBox)checkSelf(l);
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				CommonUI.UI.UIImageBox.PlayAnimationCallBack a3;
				LuaDelegation.checkDelegate(l,4,out a3);
				self.PlayAnimate(a1,a2,a3);
				return 0;
			}
			else if(matchType(l,argc,2,typeof(System.String),typeof(System.Int32),typeof(CommonUI.UI.UIImageBox.PlayAnimationCallBack))){
				CommonUI.UI.UIImageBox self=(CommonUI.UI.UIImageBox)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				CommonUI.UI.UIImageBox.PlayAnimationCallBack a3;
				LuaDelegation.checkDelegate(l,4,out a3);
				self.PlayAnimate(a1,a2,a3);
				return 0;
			}
			else if(argc==6){
				CommonUI.UI.UIImageBox self=(CommonUI.UI.UIImageBox)checkSelf(l);
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				CommonUI.UI.UIImageBox.PlayAnimationCallBack a3;
				LuaDelegation.checkDelegate(l,4,out a3);
				System.Int32 a4;
				checkType(l,5,out a4);
				CommonUI.UI.UIImageBox.PlayAnimationCallBack a5;
				LuaDelegation.checkDelegate(l,6,out a5);
				self.PlayAnimate(a1,a2,a3,a4,a5);
				return 0;
			}
			// Any other argument shape, such as a wrong count, ends here with a Lua error instead
			// of a call.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopAnimate(IntPtr l) {
		try {
			CommonUI.UI.UIImageBox self=(CommonUI.UI.UIImageBox)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.StopAnimate(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnAnimationCallBack(IntPtr l) {
		try {
			CommonUI.UI.UIImageBox self=(CommonUI.UI.UIImageBox)checkSelf(l);
			CommonUI.UI.UIImageBox.PlayAnimationCallBack v;
			// op tells which operation the Lua value asks for. 0 replaces every handler, 1 adds
			// this one and 2 removes it, matching C# =, += and -=.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnAnimationCallBack=v;
			else if(op==1) self.OnAnimationCallBack+=v;
			else if(op==2) self.OnAnimationCallBack-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnAppointFrameCallBack(IntPtr l) {
		try {
			CommonUI.UI.UIImageBox self=(CommonUI.UI.UIImageBox)checkSelf(l);
			CommonUI.UI.UIImageBox.PlayAnimationCallBack v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnAppointFrameCallBack=v;
			else if(op==1) self.OnAppointFrameCallBack+=v;
			else if(op==2) self.OnAppointFrameCallBack-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.UI.UIImageBox");
		addMember(l,SetImg);
		addMember(l,IsPlayAnimation);
		addMember(l,Dispose);
		addMember(l,PlayAnimate);
		addMember(l,StopAnimate);
		// The getter is null, so scripts can set these callbacks but no getter is bound for
		// reading them back.
		addMember(l,"OnAnimationCallBack",null,set_OnAnimationCallBack,true);
		addMember(l,"OnAppointFrameCallBack",null,set_OnAppointFrameCallBack,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UIImageBox),typeof(CommonUI.UI.UICompment));
	}
}
