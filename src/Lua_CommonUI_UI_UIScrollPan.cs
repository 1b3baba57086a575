/*
 * Exposes CommonUI.UI.UIScrollPan to Lua with the same callback pattern used for DisplayNode. reg
 * fills the type table, then createTypeMetatable links it to UIScrollBase so the base type's
 * bindings back members that are not bound here. Each callback takes the pan from slot 1, reads
 * arguments from slot 2 onward, forwards the call and returns the count of pushed results.
 * Initialize chooses between its two overloads by argument count and types, and the two bounds
 * events take assign, add or remove codes from checkDelegate.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_UI_UIScrollPan : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// The constructor checks no arguments, so anything passed after the type is ignored
			// and the parameterless constructor always runs.
			CommonUI.UI.UIScrollPan o;
			o=new CommonUI.UI.UIScrollPan();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRows(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			// The row count is pushed as reported by the pan, with no adjustment for Lua.
			var ret=self.GetRows();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetColumns(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			var ret=self.GetColumns();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGridAt(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			// The two ints from slots 2 and 3 go straight through, so pan:GetGridAt(1, 2) forwards
			// 1 and 2 without index conversion, and GetGridAt decides which is the row and which
			// the column.
			var ret=self.GetGridAt(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Initialize(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// The full form needs four values after the receiver, so argc is 5. For example,
			// pan:Initialize(100, 80, 3, 4) passes the floats 100 and 80, then the ints 3 and 4.
			if(matchType(l,argc,2,typeof(float),typeof(float),typeof(int),typeof(int))){
				CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
				float a1;
				checkType(l,2,out a1);
				float a2;
				checkType(l,3,out a2);
				int a3;
				checkType(l,4,out a3);
				int a4;
				checkType(l,5,out a4);
				self.Initialize(a1,a2,a3,a4);
				return 0;
			}
			else if(matchType(l,argc,2)){
				CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
				self.Initialize();
				return 0;
			}
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearGrid(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			// The flag in slot 2 is forwarded unchanged to ClearGrid.
			self.ClearGrid(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowAt(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			// Two ints and a flag must come in slots 2, 3 and 4, for example pan:ShowAt(0, 2,
			// true).
			self.ShowAt(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowTo(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			CommonUI.Gemo.Point2D a1;
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			// A Point2D from slot 2 and a flag from slot 3 are forwarded in that order.
			self.ShowTo(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCurrentPage(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			// The page value is pushed as the pan reports it.
			var ret=self.GetCurrentPage();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRowIndexInView(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			var ret=self.GetRowIndexInView();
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
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			// Disposing through this binding targets the UIScrollPan wrapper, while other members
			// fall back to the base type tables.
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnChildEnterBounds(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			pushValue(l,self.OnChildEnterBounds);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnChildEnterBounds(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			CommonUI.UI.UIScrollPan.ScrollPanAddChildHandler v;
			// checkDelegate turns slot 2 into a ScrollPanAddChildHandler. Code 0 replaces the
			// handler list, 1 adds and 2 removes, and other codes change nothing.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnChildEnterBounds=v;
			else if(op==1) self.OnChildEnterBounds+=v;
			else if(op==2) self.OnChildEnterBounds-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OnChildExitBounds(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			pushValue(l,self.OnChildExitBounds);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnChildExitBounds(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			CommonUI.UI.UIScrollPan.ScrollPanRemoveChildHandler v;
			// This follows the same op handling with a ScrollPanRemoveChildHandler, and op 0 drops
			// every handler already attached.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnChildExitBounds=v;
			else if(op==1) self.OnChildExitBounds+=v;
			else if(op==2) self.OnChildExitBounds-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UnitWidth(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			// UnitWidth and UnitHeight have getters only, so scripts set them through the
			// four-argument Initialize.
			pushValue(l,self.UnitWidth);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UnitHeight(IntPtr l) {
		try {
			CommonUI.UI.UIScrollPan self=(CommonUI.UI.UIScrollPan)checkSelf(l);
			pushValue(l,self.UnitHeight);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.UI.UIScrollPan");
		addMember(l,GetRows);
		addMember(l,GetColumns);
		addMember(l,GetGridAt);
		addMember(l,Initialize);
		addMember(l,ClearGrid);
		addMember(l,ShowAt);
		addMember(l,ShowTo);
		addMember(l,GetCurrentPage);
		addMember(l,GetRowIndexInView);
		addMember(l,Dispose);
		addMember(l,"OnChildEnterBounds",get_OnChildEnterBounds,set_OnChildEnterBounds,true);
		addMember(l,"OnChildExitBounds",get_OnChildExitBounds,set_OnChildExitBounds,true);
		addMember(l,"UnitWidth",get_UnitWidth,null,true);
		addMember(l,"UnitHeight",get_UnitHeight,null,true);
		// UIScrollBase is passed as the base type, so names missing from this table resolve
		// through the base type's bindings.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UIScrollPan),typeof(CommonUI.UI.UIScrollBase));
	}
}
