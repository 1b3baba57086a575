/*
 * Exposes ChatRichTextLabel to Lua through SLua. Each static function here reads its arguments off
 * the Lua stack, calls the matching C# member and pushes any result back, and reg registers them
 * all on the type's table. Instance functions take the label itself from stack slot 1 through
 * checkSelf, so their first real argument is at slot 2. The count each function returns is how
 * many values it left for Lua. Any C# exception is turned into a Lua error that carries the
 * exception's text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ChatRichTextLabel : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			ChatRichTextLabel o;
			o=new ChatRichTextLabel();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetWidth(IntPtr l) {
		try {
			ChatRichTextLabel self=(ChatRichTextLabel)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.SetWidth(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitData(IntPtr l) {
		try {
			ChatRichTextLabel self=(ChatRichTextLabel)checkSelf(l);
			// The Lua value at slot 2 must convert to a list of RichTextLabelData, and checkType
			// does that conversion before InitData runs.
			System.Collections.Generic.List<RichTextLabelData> a1;
			checkType(l,2,out a1);
			self.InitData(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchClick(IntPtr l) {
		try {
			ChatRichTextLabel self=(ChatRichTextLabel)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			self.TouchClick(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetClickInfo(IntPtr l) {
		try {
			ChatRichTextLabel self=(ChatRichTextLabel)checkSelf(l);
			var ret=self.GetClickInfo();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTouchPoint(IntPtr l) {
		try {
			ChatRichTextLabel self=(ChatRichTextLabel)checkSelf(l);
			var ret=self.GetTouchPoint();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Bounds(IntPtr l) {
		try {
			ChatRichTextLabel self=(ChatRichTextLabel)checkSelf(l);
			pushValue(l,self.Bounds);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Bounds(IntPtr l) {
		try {
			ChatRichTextLabel self=(ChatRichTextLabel)checkSelf(l);
			CommonUI.Gemo.Rectangle2D v;
			checkType(l,2,out v);
			self.Bounds=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ChatRichTextLabel");
		addMember(l,SetWidth);
		addMember(l,InitData);
		addMember(l,TouchClick);
		addMember(l,GetClickInfo);
		addMember(l,GetTouchPoint);
		// Bounds is registered as an instance property with both a getter and a setter, so Lua can
		// read it and assign a Rectangle2D to it.
		addMember(l,"Bounds",get_Bounds,set_Bounds,true);
		// Naming ChatRichTextField as the base lets Lua reach members bound for that type through
		// a label too.
		createTypeMetatable(l,constructor, typeof(ChatRichTextLabel),typeof(CommonUI.UI.ChatRichTextField));
	}
}
