/*
 * Binds the label component to Lua. It exposes setter methods for text color, font size, anchor,
 * border times and border color, an onRead hook taking an editor, an XML node and a loader, and
 * several properties. Only Text and FontColor are writable properties. FontSize, TextAnchor,
 * BorderTimes and BorderColor are registered with a null setter, so from Lua they change only
 * through the Set methods, and DisplayText has no setter in these bindings at all. Colors travel
 * as uint values, and anchors travel as enum integers.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UI_UELabel : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel o;
			o=new CommonUI.Editor.UI.UELabel();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextColor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			// The color is read from slot 2 as an unsigned integer, the same type that FontColor
			// and BorderColor use.
			uint a1;
			checkType(l,2,out a1);
			self.SetTextColor(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFontSize(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.SetFontSize(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextAnchor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			CommonUI.Display.Anchor a1;
			// checkEnum reads slot 2 as an integer and casts it to Anchor. get_TextAnchor pushes
			// it back as an int, so Lua always sees numbers, not enum names.
			checkEnum(l,2,out a1);
			self.SetTextAnchor(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBorderTimes(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.SetBorderTimes(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBorderColor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			uint a1;
			checkType(l,2,out a1);
			self.SetBorderColor(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onRead(IntPtr l) {
		try {
			// onRead takes three arguments in a fixed order: the editor at slot 2, the XML node at
			// slot 3 and the loader at slot 4. The UERoot and UEScrollPan bindings expose the same
			// signature.
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			CommonUI.Editor.UIEditor a1;
			checkType(l,2,out a1);
			System.Xml.XmlNode a2;
			checkType(l,3,out a2);
			CommonUI.Editor.UIEditorLoader a3;
			checkType(l,4,out a3);
			self.onRead(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Text(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			pushValue(l,self.Text);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Text(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Text=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FontColor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			pushValue(l,self.FontColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_FontColor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			uint v;
			checkType(l,2,out v);
			self.FontColor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DisplayText(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			// DisplayText has only a getter. It is registered with a null setter below, so Lua can
			// read it but never assign it.
			pushValue(l,self.DisplayText);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FontSize(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			pushValue(l,self.FontSize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TextAnchor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			// The enum is cast to int before it is pushed, which mirrors the checkEnum read in
			// SetTextAnchor.
			pushEnum(l,(int)self.TextAnchor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BorderTimes(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			pushValue(l,self.BorderTimes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BorderColor(IntPtr l) {
		try {
			CommonUI.Editor.UI.UELabel self=(CommonUI.Editor.UI.UELabel)checkSelf(l);
			pushValue(l,self.BorderColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UI.UELabel");
		addMember(l,SetTextColor);
		addMember(l,SetFontSize);
		addMember(l,SetTextAnchor);
		addMember(l,SetBorderTimes);
		addMember(l,SetBorderColor);
		addMember(l,onRead);
		// Text and FontColor get both accessors. The remaining properties pass null as the setter
		// and are read-only from Lua.
		addMember(l,"Text",get_Text,set_Text,true);
		addMember(l,"FontColor",get_FontColor,set_FontColor,true);
		addMember(l,"DisplayText",get_DisplayText,null,true);
		addMember(l,"FontSize",get_FontSize,null,true);
		addMember(l,"TextAnchor",get_TextAnchor,null,true);
		addMember(l,"BorderTimes",get_BorderTimes,null,true);
		addMember(l,"BorderColor",get_BorderColor,null,true);
		// UICompment is the parent, so general component members resolve through its bindings.
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UI.UELabel),typeof(CommonUI.UI.UICompment));
	}
}
