/*
 * Makes CommonUI.Editor.UI.UECanvasEx usable from Lua. Each wrapper reads the instance from slot 1
 * and any arguments from later slots, calls the C# member, and returns how many values it pushed:
 * 1 for the constructor and getters, 0 for setters and void methods. Any exception is reported to
 * Lua as an error instead of crossing the native boundary. Scale and rotation are exposed twice,
 * as the method pairs SetScaleX/GetScaleX and the like and as properties such as ScaleX, and both
 * routes go to the same object.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_Editor_UI_UECanvasEx : LuaObject {
	/// <summary>
	/// This attribute lets the static method be handed to native Lua as a callback on ahead-of-time
	/// platforms such as IL2CPP.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx o;
			o=new CommonUI.Editor.UI.UECanvasEx();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The exception's full text, stack trace included, becomes the Lua error message, and
			// the return value below tells Lua that no results were pushed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAnchorPoint(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single a1;
			// The Lua number is read as a Single, so a double from script loses precision. The
			// second coordinate is read from slot 3.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.SetAnchorPoint(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Visit(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			CommonUI.Display.Graphics a1;
			checkType<CommonUI.Display.Graphics>(l,2,out a1);
			self.Visit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetScaleX(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetScaleX(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetScaleY(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetScaleY(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRotate(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetRotate(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetScaleX(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single v=self.GetScaleX();
			// The float result is pushed back as a Lua number, and returning 1 tells Lua to take
			// exactly that one value.
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetScaleY(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single v=self.GetScaleY();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRotate(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single v=self.GetRotate();
			pushValue(l,v);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AnchorPoint(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			pushValue(l,self.AnchorPoint);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AnchorPoint(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			CommonUI.Gemo.Point2D v;
			// The anchor must be passed as a Point2D object. SetAnchorPoint is the route that
			// takes two plain numbers.
			checkType<CommonUI.Gemo.Point2D>(l,2,out v);
			self.AnchorPoint=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Rotate(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			pushValue(l,self.Rotate);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Rotate(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Rotate=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Scale(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			pushValue(l,self.Scale);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Scale(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.Scale=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleX(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			pushValue(l,self.ScaleX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleX(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single v;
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
	static public int get_ScaleY(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			pushValue(l,self.ScaleY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleY(IntPtr l) {
		try {
			CommonUI.Editor.UI.UECanvasEx self=(CommonUI.Editor.UI.UECanvasEx)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.ScaleY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Plain addMember calls register methods called with self. The named calls below register
	/// properties, which pair a getter with a setter.
	/// </summary>
	public static void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.UECanvasEx");
		addMember(l,SetAnchorPoint);
		addMember(l,Visit);
		addMember(l,SetScaleX);
		addMember(l,SetScaleY);
		addMember(l,SetRotate);
		addMember(l,GetScaleX);
		addMember(l,GetScaleY);
		addMember(l,GetRotate);
		// The final true marks AnchorPoint as an instance property, so script reads and writes it
		// on an object rather than on the type.
		addMember(l,"AnchorPoint",get_AnchorPoint,set_AnchorPoint,true);
		addMember(l,"Rotate",get_Rotate,set_Rotate,true);
		// Scale is exposed next to ScaleX and ScaleY. How setting it affects the two axes is
		// decided by UECanvasEx, not by this wrapper.
		addMember(l,"Scale",get_Scale,set_Scale,true);
		addMember(l,"ScaleX",get_ScaleX,set_ScaleX,true);
		addMember(l,"ScaleY",get_ScaleY,set_ScaleY,true);
		// UECanvas is passed as the base type, so its onRead and Dispose stay reachable from a
		// UECanvasEx object in Lua.
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.UECanvasEx),typeof(CommonUI.Editor.UI.UECanvas));
	}
}
