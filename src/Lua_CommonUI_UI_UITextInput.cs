/*
 * Exposes CommonUI.UI.UITextInput to Lua through SLua. reg fills the type table with each static
 * wrapper as a method or as a getter/setter pair, then builds the metatable with constructor and
 * UICompment as the parent type. Every wrapper has the same shape. checkSelf takes the instance
 * from stack slot 1, and checkType or checkEnum read arguments from slot 2 onward. The call is
 * forwarded, and the int returned tells Lua how many results were pushed. Any .NET exception
 * becomes a Lua error, and reg must run on a state before scripts can use the type.
 */
using LuaInterface;
using SLua;
using System;
public class Lua_CommonUI_UI_UITextInput : LuaObject {
	public Lua_CommonUI_UI_UITextInput() {}
	/// <summary>
	/// The attribute marks each wrapper as a managed method handed to native Lua as a function
	/// pointer, which ahead-of-time compiled Mono targets need in order to call it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.UI.UITextInput o;
			// The constructor reads no Lua arguments, so any values passed to it are ignored and
			// each call builds a fresh default instance.
			o=new CommonUI.UI.UITextInput();
			pushValue(l,o);
			// One result, the new instance, is left on the Lua stack.
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error whose message is the full exception text, so the
			// script sees the .NET type, message and stack trace; the return below only satisfies
			// the C# signature.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextSize(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.Int32 a1;
			// Slot 2 is the first script argument because slot 1 holds the instance; a value that
			// cannot convert to Int32 throws and lands in the catch.
			checkType(l,2,out a1);
			self.SetTextSize(a1);
			// Returning 0 tells Lua the call produced no results, matching the void target method.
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
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			CommonUI.Display.Anchor a1;
			// checkEnum reads the Lua value as an Anchor, so scripts pass the enum's numeric
			// value.
			checkEnum<CommonUI.Display.Anchor>(l,2,out a1);
			self.SetTextAnchor(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetExpectSize(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			CommonUI.Gemo.Size2D a1;
			checkType(l,2,out a1);
			self.SetExpectSize(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetFontColor(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			self.SetFontColor(a1);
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
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.UInt32 a2;
			// Arguments are read in order from slots 2 and 3, so a script call passes the Int32
			// first and the UInt32 second.
			checkType(l,3,out a2);
			self.SetBorderTimes(a1,a2);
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
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			// After Dispose the Lua-side reference still exists; later calls through it reach the
			// disposed instance.
			self.Dispose();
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
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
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
	static public int TouchOut(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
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
	static public int ShowText(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			// The flag is forwarded unchanged; what true or false means is decided by UITextInput
			// itself.
			self.ShowText(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FadeTextField(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.FadeTextField(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAlphaFadeFrameFrequency(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.UInt32 a1;
			checkType(l,2,out a1);
			self.SetAlphaFadeFrameFrequency(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetInputFinish(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The string comes from slot 2; a Lua nil or non-string value is handled by checkType,
			// not here.
			self.SetInputFinish(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DoValidator(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Char a2;
			checkType(l,3,out a2);
			// DoValidator returns an enum; casting to int pushes it as a plain number, so Lua gets
			// one numeric code rather than a named value.
			var ret=self.DoValidator(a1,a2);
			pushValue(l,(int)ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnValidator(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			CommonUI.UI.UITextInput.Validator v;
			// checkDelegate converts the Lua function in slot 2 into a Validator and returns an
			// operation code. 0 replaces every handler, 1 adds this one, and 2 removes it. Any
			// other code leaves the event untouched.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnValidator=v;
			else if(op==1) self.OnValidator+=v;
			else if(op==2) self.OnValidator-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnInputFinishCallBack(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			CommonUI.UI.UITextInput.InputFinishCallBack v;
			// Same replace/add/remove protocol as set_OnValidator, applied to the input-finish
			// callback.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnInputFinishCallBack=v;
			else if(op==1) self.OnInputFinishCallBack+=v;
			else if(op==2) self.OnInputFinishCallBack-=v;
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
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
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
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Assigning through the property setter lets UITextInput apply whatever side effects
			// it ties to a new text.
			self.Text=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TextAsPassWord(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			pushValue(l,self.TextAsPassWord);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TextAsPassWord(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.TextAsPassWord=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MaxLength(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			pushValue(l,self.MaxLength);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MaxLength(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.MaxLength=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_InputType(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			// pushEnum sends the KeyBoardType as its integer value, the same numbers listed in
			// Lua_CommonUI_UI_UITextInput_KeyBoardType.
			pushEnum(l,(int)self.InputType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_InputType(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			CommonUI.UI.UITextInput.KeyBoardType v;
			// Scripts can assign either the numbers 0 to 9 or the named entries from the
			// KeyBoardType enum table.
			checkEnum<CommonUI.UI.UITextInput.KeyBoardType>(l,2,out v);
			self.InputType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MutlipleLine(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			pushValue(l,self.MutlipleLine);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MutlipleLine(IntPtr l) {
		try {
			CommonUI.UI.UITextInput self=(CommonUI.UI.UITextInput)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.MutlipleLine=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable must come first so every addMember lands in this type's table, and
	/// createTypeMetatable must come last so it seals the members already added.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.UI.UITextInput");
		addMember(l,SetTextSize);
		addMember(l,SetTextAnchor);
		addMember(l,SetExpectSize);
		addMember(l,SetFontColor);
		addMember(l,SetBorderTimes);
		addMember(l,Dispose);
		addMember(l,TouchClick);
		addMember(l,TouchOut);
		addMember(l,ShowText);
		addMember(l,FadeTextField);
		addMember(l,SetAlphaFadeFrameFrequency);
		addMember(l,SetInputFinish);
		addMember(l,DoValidator);
		// The getter slot is null, so both event members can only be assigned from Lua, never
		// read.
		addMember(l,"OnValidator",null,set_OnValidator,true);
		addMember(l,"OnInputFinishCallBack",null,set_OnInputFinishCallBack,true);
		addMember(l,"Text",get_Text,set_Text,true);
		addMember(l,"TextAsPassWord",get_TextAsPassWord,set_TextAsPassWord,true);
		addMember(l,"MaxLength",get_MaxLength,set_MaxLength,true);
		addMember(l,"InputType",get_InputType,set_InputType,true);
		addMember(l,"MutlipleLine",get_MutlipleLine,set_MutlipleLine,true);
		// Passing UICompment as the parent type links this metatable to the base class
		// registration.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UITextInput),typeof(CommonUI.UI.UICompment));
	}
}
