/*
 * Gives Lua access to the form manager through its static Instance, since the null constructor
 * offers no way to create one. The instance methods place a form in the HUD stack or the UI list,
 * put it on or take it off the stage, query HasUIOpened, and call Dispose with a flag. The
 * mHUDStack list is exposed as a read-write property, so Lua can read or swap the whole list
 * object.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIFormManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			MFUIFormManager self=(MFUIFormManager)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			// The flag at index 2 is required, because only the Dispose(bool) form is bound.
			self.Dispose(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasUIOpened(IntPtr l) {
		try {
			MFUIFormManager self=(MFUIFormManager)checkSelf(l);
			var ret=self.HasUIOpened();
			// The result of HasUIOpened is the single value pushed, which is why 1 is returned.
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddToHUDStack(IntPtr l) {
		try {
			MFUIFormManager self=(MFUIFormManager)checkSelf(l);
			MFUIFormBase a1;
			checkType(l,2,out a1);
			self.AddToHUDStack(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddToUIList(IntPtr l) {
		try {
			MFUIFormManager self=(MFUIFormManager)checkSelf(l);
			MFUIFormBase a1;
			checkType(l,2,out a1);
			self.AddToUIList(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddUIToStage(IntPtr l) {
		try {
			MFUIFormManager self=(MFUIFormManager)checkSelf(l);
			MFUIFormBase a1;
			checkType(l,2,out a1);
			self.AddUIToStage(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveUIFromStage(IntPtr l) {
		try {
			MFUIFormManager self=(MFUIFormManager)checkSelf(l);
			MFUIFormBase a1;
			checkType(l,2,out a1);
			self.RemoveUIFromStage(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			// This getter reads no self, so Lua reads Instance from the MFUIFormManager table
			// itself.
			pushValue(l,MFUIFormManager.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mHUDStack(IntPtr l) {
		try {
			MFUIFormManager self=(MFUIFormManager)checkSelf(l);
			pushValue(l,self.mHUDStack);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mHUDStack(IntPtr l) {
		try {
			MFUIFormManager self=(MFUIFormManager)checkSelf(l);
			System.Collections.Generic.List<MFUIFormBase> v;
			checkType(l,2,out v);
			// This replaces the whole list object the manager holds rather than adding or removing
			// single forms.
			self.mHUDStack=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIFormManager");
		addMember(l,Dispose);
		addMember(l,HasUIOpened);
		addMember(l,AddToHUDStack);
		addMember(l,AddToUIList);
		addMember(l,AddUIToStage);
		addMember(l,RemoveUIFromStage);
		// false registers Instance as static, and the null setter keeps it read-only.
		addMember(l,"Instance",get_Instance,null,false);
		addMember(l,"mHUDStack",get_mHUDStack,set_mHUDStack,true);
		// With a null constructor, calling the MFUIFormManager table creates nothing, so Instance
		// is the way in.
		createTypeMetatable(l,null, typeof(MFUIFormManager));
	}
}
