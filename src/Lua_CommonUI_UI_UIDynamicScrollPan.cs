/*
 * Makes UIDynamicScrollPan available to Lua. It has a no-argument constructor; calls to add
 * children, clear and fetch records, set the scroll direction and dispose; and read-write
 * IsAutoScroll, CacheRecordNum and Gap properties. Each callback resolves the pane from argument 1
 * via checkSelf, reads further arguments from index 2, and raises a Lua error with the exception
 * text when any check or call throws. reg has to run before scripts use the type, and its parent
 * link to UIScrollBase makes that binding's members reachable too.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_UI_UIDynamicScrollPan : LuaObject {
	public Lua_CommonUI_UI_UIDynamicScrollPan() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan o;
			o=new CommonUI.UI.UIDynamicScrollPan();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddChild(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			// The child is read from index 2 as a DisplayNode; a value of another type makes the
			// call fail with a Lua error.
			checkType<CommonUI.Node.DisplayNode>(l,2,out a1);
			self.AddChild(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearRecord(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			// Returns 0 because nothing is pushed, so Lua sees no result from clearing.
			self.ClearRecord();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDirection(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			CommonUI.UI.UIDynamicScrollPan_Direction a1;
			// The direction comes in as a Lua number, and checkEnum turns it into
			// UIDynamicScrollPan_Direction before SetDirection sees it.
			checkEnum(l,2,out a1);
			self.SetDirection(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRecordList(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			// The record list is pushed as one value, however many records it holds.
			var ret=self.GetRecordList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsAutoScroll(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			pushValue(l,self.IsAutoScroll);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsAutoScroll(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// checkType reads a Lua boolean here, so IsAutoScroll is set from a true or false
			// value.
			self.IsAutoScroll=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CacheRecordNum(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			pushValue(l,self.CacheRecordNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CacheRecordNum(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// The count is taken as a 32-bit integer, and this binding applies no limit to its
			// range.
			self.CacheRecordNum=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Gap(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			pushValue(l,self.Gap);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Gap(IntPtr l) {
		try {
			CommonUI.UI.UIDynamicScrollPan self=(CommonUI.UI.UIDynamicScrollPan)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// Gap is a single-precision float, so a Lua number such as 0.1 is stored to float
			// precision.
			self.Gap=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.UI.UIDynamicScrollPan");
		addMember(l,AddChild);
		addMember(l,ClearRecord);
		addMember(l,SetDirection);
		addMember(l,Dispose);
		addMember(l,GetRecordList);
		addMember(l,"IsAutoScroll",get_IsAutoScroll,set_IsAutoScroll,true);
		addMember(l,"CacheRecordNum",get_CacheRecordNum,set_CacheRecordNum,true);
		addMember(l,"Gap",get_Gap,set_Gap,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UIDynamicScrollPan),typeof(CommonUI.UI.UIScrollBase));
	}
}
