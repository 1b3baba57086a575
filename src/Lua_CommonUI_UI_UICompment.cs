/*
 * Binds UICompment for Lua. The constructor takes a UILayout, and six methods cover sizing,
 * placement, image, child lookup, drawing and disposal. Six properties expose a tag, an edit name,
 * user data, the two size values and the layout. Each callback takes the component from argument 1
 * with checkSelf, reads its other arguments from index 2 upward in the order the C# method
 * declares them, and pushes at most one result. reg must run before scripts touch the type; it
 * registers each callback under its C# name and links ActionNode as the parent binding.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_UI_UICompment : LuaObject {
	public Lua_CommonUI_UI_UICompment() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UICompment o;
			CommonUI.Layout.UILayout a1;
			// The layout is read from index 2 and index 1 is not read. A missing or wrong-typed
			// layout fails checkType and surfaces as a Lua error, so no component is created.
			checkType<CommonUI.Layout.UILayout>(l,2,out a1);
			o=new CommonUI.UI.UICompment(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setSize(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			// Both numbers are passed straight through in argument order with no sign or range
			// check here, so a Lua call c:setSize(10, 20) arrives as setSize(10, 20).
			self.setSize(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLocation(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.SetLocation(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetImage(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			CommonUI.Display.Image a1;
			checkType<CommonUI.Display.Image>(l,2,out a1);
			CommonUI.Gemo.Rectangle2D a2;
			checkType<CommonUI.Gemo.Rectangle2D>(l,3,out a2);
			// The image is argument 2 and the rectangle argument 3. Both must be present and of
			// the right type, or the call raises a Lua error before SetImage runs.
			self.SetImage(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUI(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The string is passed unchanged, and whatever GetUI returns for it is pushed as the
			// single result.
			var ret=self.GetUI(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Draw(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			CommonUI.Display.Graphics a1;
			checkType<CommonUI.Display.Graphics>(l,2,out a1);
			self.Draw(a1);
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
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UserTag(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			pushValue(l,self.UserTag);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UserTag(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			System.Int32 v;
			// The tag is read as a 32-bit integer before it is stored.
			checkType(l,2,out v);
			self.UserTag=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EditName(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			pushValue(l,self.EditName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EditName(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.EditName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UserData(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			pushValue(l,self.UserData);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UserData(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			System.Object v;
			// Any Lua value that checkType accepts as System.Object is stored, so UserData can
			// hold values of unrelated types.
			checkType<System.Object>(l,2,out v);
			self.UserData=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Width(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			pushValue(l,self.Width);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Height(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			pushValue(l,self.Height);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Layout(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			pushValue(l,self.Layout);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Layout(IntPtr l) {
		try {
			CommonUI.UI.UICompment self=(CommonUI.UI.UICompment)checkSelf(l);
			CommonUI.Layout.UILayout v;
			checkType<CommonUI.Layout.UILayout>(l,2,out v);
			self.Layout=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.UI.UICompment");
		addMember(l,setSize);
		addMember(l,SetLocation);
		addMember(l,SetImage);
		addMember(l,GetUI);
		addMember(l,Draw);
		addMember(l,Dispose);
		addMember(l,"UserTag",get_UserTag,set_UserTag,true);
		addMember(l,"EditName",get_EditName,set_EditName,true);
		addMember(l,"UserData",get_UserData,set_UserData,true);
		// Width and Height get no setter here, so Lua code changes the size through setSize
		// instead.
		addMember(l,"Width",get_Width,null,true);
		addMember(l,"Height",get_Height,null,true);
		// Layout is read-write and takes the same kind of object as the constructor.
		addMember(l,"Layout",get_Layout,set_Layout,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UICompment),typeof(CommonUI.Action.ActionNode));
	}
}
