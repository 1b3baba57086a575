/*
 * Exposes the text button type to Lua through SLua. Each wrapper fetches the button from stack
 * slot 1, converts arguments from the later slots, calls the matching member and reports any
 * exception as a Lua error. Touch input reaches the button through TouchBegin, TouchEnd and
 * TouchOut, each taking an MFTouch from the script. Alongside these come writable TouchScale,
 * IsTouching, Text and FontColor properties and several read-only layout and text properties. reg
 * ties the wrappers together and must run before scripts create buttons.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_UI_UITextButton : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UITextButton o;
			o=new CommonUI.UI.UITextButton();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonTextSize(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			CommonUI.UI.TextSizeEnum a1;
			// checkEnum reads the enum from slot 2 as its integer value, so scripts pass the
			// number of a TextSizeEnum member; get_ButtonTextSize returns it in the same integer
			// form.
			checkEnum(l,2,out a1);
			self.SetButtonTextSize(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonLayout(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			CommonUI.Layout.UILayout a1;
			checkType(l,2,out a1);
			CommonUI.Layout.UILayout a2;
			checkType(l,3,out a2);
			CommonUI.Layout.UILayout a3;
			checkType(l,4,out a3);
			CommonUI.Layout.UILayout a4;
			checkType(l,5,out a4);
			// The four layouts come from slots 2 to 5 in order: btn:SetButtonLayout(a, b, c, d)
			// maps a to a1 and d to a4.
			self.SetButtonLayout(a1,a2,a3,a4);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonBounds(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			CommonUI.Gemo.Rectangle2D a1;
			checkType(l,2,out a1);
			// The bounds arrive as one Rectangle2D object from slot 2, not as separate numbers.
			self.SetButtonBounds(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetBaseButton(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			// Whatever GetBaseButton returns is pushed as the single result, hence the 1.
			var ret=self.GetBaseButton();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonText(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.SetButtonText(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchBegin(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			// The wrapper keeps no touch state of its own; it only forwards the MFTouch from slot
			// 2 to the button.
			self.TouchBegin(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchEnd(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			self.TouchEnd(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchOut(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			self.TouchOut(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TouchScale(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			pushValue(l,self.TouchScale);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TouchScale(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// A Lua number is read as float here, so an integer such as 1 arrives as 1.0f.
			self.TouchScale=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ButtonTextSize(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			// The enum goes to Lua as a plain int cast, not as a boxed object.
			pushEnum(l,(int)self.ButtonTextSize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PressedLayout(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			// PressedLayout, DisabledLayout and SelectedLayout are registered with null setters,
			// so Lua can read each layout but can't assign it.
			pushValue(l,self.PressedLayout);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DisabledLayout(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			pushValue(l,self.DisabledLayout);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SelectedLayout(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			pushValue(l,self.SelectedLayout);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Text(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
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
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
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
	static public int get_IsTouching(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			pushValue(l,self.IsTouching);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsTouching(IntPtr l) {
		try {
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			// IsTouching is writable from Lua, so a script can set or clear the flag without
			// sending any touch event.
			self.IsTouching=v;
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
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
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
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			uint v;
			checkType(l,2,out v);
			// FontColor is read from slot 2 as uint, the same type the text box colour setters
			// take.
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
			CommonUI.UI.UITextButton self=(CommonUI.UI.UITextButton)checkSelf(l);
			pushValue(l,self.DisplayText);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// Entry order between getTypeTable and createTypeMetatable doesn't matter, but those two
		// calls must stay first and last.
		getTypeTable(l,"CommonUI.UI.UITextButton");
		addMember(l,SetButtonTextSize);
		addMember(l,SetButtonLayout);
		addMember(l,SetButtonBounds);
		// A method added by delegate alone is named after its wrapper, so Lua sees it as
		// GetBaseButton.
		addMember(l,GetBaseButton);
		addMember(l,SetButtonText);
		addMember(l,TouchBegin);
		addMember(l,TouchEnd);
		addMember(l,TouchOut);
		addMember(l,"TouchScale",get_TouchScale,set_TouchScale,true);
		addMember(l,"ButtonTextSize",get_ButtonTextSize,null,true);
		addMember(l,"PressedLayout",get_PressedLayout,null,true);
		addMember(l,"DisabledLayout",get_DisabledLayout,null,true);
		addMember(l,"SelectedLayout",get_SelectedLayout,null,true);
		addMember(l,"Text",get_Text,set_Text,true);
		// IsTouching, TouchScale, Text and FontColor are the only entries given both a getter and
		// a setter.
		addMember(l,"IsTouching",get_IsTouching,set_IsTouching,true);
		addMember(l,"FontColor",get_FontColor,set_FontColor,true);
		addMember(l,"DisplayText",get_DisplayText,null,true);
		// UICompment is the base type here too, matching both text box bindings.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UITextButton),typeof(CommonUI.UI.UICompment));
	}
}
