/*
 * Exposes CommonUI.UI.UIScrollBase to Lua scripts through SLua, with one static wrapper per method
 * or property. Each wrapper takes the Lua state pointer, reads the target object from stack slot 1
 * and any argument from slot 2, and calls the C# member. Results are pushed back onto the Lua
 * stack, and the returned int tells Lua how many values were pushed. Any exception is turned into
 * a Lua error carrying the exception text. reg must run against a Lua state before scripts can use
 * the type: it builds the member table and then ties it to the constructor and to the UICompment
 * base type.
 */
using System;
/// <summary>
/// Inherits from SLua.LuaObject, and the wrappers call its static helpers (checkSelf, checkType,
/// pushValue, addMember) by their full names.
/// </summary>
public class Lua_CommonUI_UI_UIScrollBase : SLua.LuaObject
{
	public Lua_CommonUI_UI_UIScrollBase ()
	{
	}

	#region method
	/// <summary>
	/// Lua-side constructor: builds a UIScrollBase with the parameterless constructor, ignores any
	/// Lua arguments, and pushes the new object as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int constructor (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase o = new CommonUI.UI.UIScrollBase ();
			SLua.LuaObject.pushValue (l, o);
			// Returning 1 tells Lua that one value (the new object) sits on the stack as the
			// result.
			return 1;
		} catch (Exception e) {
			// The full exception text, stack trace included, becomes the Lua error message, so
			// script callers see C# failures as ordinary Lua errors rather than a crash of the
			// host.
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int GetmContainer (System.IntPtr l)
	{
		try {
			// Slot 1 holds the object the method was called on, the colon-call receiver in Lua.
			// Its result is cast to UIScrollBase, so any object of another type fails the cast and
			// goes to the catch block.
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			// Whatever GetmContainer returns is pushed as it is, with no conversion of its own, so
			// Lua gets the same object reference.
			var ret = self.GetmContainer ();
			SLua.LuaObject.pushValue (l, ret);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int Initialize (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			self.Initialize ();
			// Returns 0 because Initialize has no result to hand back to Lua.
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int GetContentsRealSize (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			// The size value is pushed through pushValue, so its Lua form depends on how SLua
			// converts that C# type.
			var ret = self.GetContentsRealSize ();
			SLua.LuaObject.pushValue (l, ret);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int TouchBegin (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			CommonUI.Events.MFTouch a1;
			// Slot 2 is the first real argument after the receiver. checkType converts it to an
			// MFTouch, and a value of the wrong type fails here, before TouchBegin runs.
			SLua.LuaObject.checkType<CommonUI.Events.MFTouch> (l, 2, out a1);
			// TouchEnd, TouchMove and TouchOut below follow this same read-touch-and-forward
			// shape, so Lua scripts can feed touch phases into the scroll logic.
			self.TouchBegin (a1);
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int TouchEnd (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			CommonUI.Events.MFTouch a1;
			SLua.LuaObject.checkType<CommonUI.Events.MFTouch> (l, 2, out a1);
			self.TouchEnd (a1);
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int TouchMove (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			CommonUI.Events.MFTouch a1;
			SLua.LuaObject.checkType<CommonUI.Events.MFTouch> (l, 2, out a1);
			self.TouchMove (a1);
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int TouchOut (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			CommonUI.Events.MFTouch a1;
			SLua.LuaObject.checkType<CommonUI.Events.MFTouch> (l, 2, out a1);
			self.TouchOut (a1);
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int Visit (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			CommonUI.Display.Graphics a1;
			// Visit needs a Graphics object from Lua as its only argument. No null or state check
			// happens in this wrapper before the call.
			SLua.LuaObject.checkType<CommonUI.Display.Graphics> (l, 2, out a1);
			self.Visit (a1);
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int StopScroll (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			self.StopScroll ();
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int AddChild (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			CommonUI.Node.DisplayNode a1;
			SLua.LuaObject.checkType<CommonUI.Node.DisplayNode> (l, 2, out a1);
			// Slot 2 is converted to a DisplayNode, so any node type SLua can convert to
			// DisplayNode may be added as a child.
			self.AddChild (a1);
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int Dispose (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			// Only the C# Dispose runs here. The Lua-side reference to the object stays in the
			// script until the script drops it.
			self.Dispose ();
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int GetScrollPosition (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			var ret = self.GetScrollPosition ();
			// The ScrollPosition result is pushed as its integer value. Scripts compare it against
			// the numbers registered by Lua_CommonUI_UI_UIScrollBase_ScrollPosition.reg, for
			// example eTop.
			SLua.LuaObject.pushEnum (l, (int)ret);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}



	#endregion
	#region property
	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int get_CHANGE_TO_NEXT_PAGE_FACTOR (System.IntPtr l)
	{
		try {
			// Pushes the literal 0.3 without reading any instance, which is why reg registers this
			// getter as a static member that needs no receiver.
			SLua.LuaObject.pushValue (l, 0.3f);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnMove (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			CommonUI.UI.UIScrollBase.UIEventHandler v;
			// checkDelegate reads the Lua value in slot 2 as a UIEventHandler and returns a code
			// that says how to apply it to the event field.
			int op = SLua.LuaDelegation.checkDelegate (l, 2, out v);
			// Code 0 replaces every existing handler, 1 appends v, and 2 removes v. Any other code
			// leaves OnMove unchanged.
			if (op == 0) self.OnMove = v;
			else if (op == 1) self.OnMove += v;
			else if (op == 2) self.OnMove -= v;
			// Returns 0: a setter pushes no value back to Lua.
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnStop (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			CommonUI.UI.UIScrollBase.UIEventHandler v;
			// Same replace, add or remove handling as set_OnMove, applied to OnStop.
			int op = SLua.LuaDelegation.checkDelegate (l, 2, out v);
			if (op == 0) self.OnStop = v;
			else if (op == 1) self.OnStop += v;
			else if (op == 2) self.OnStop -= v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnStart (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			CommonUI.UI.UIScrollBase.UIEventHandler v;
			// Same replace, add or remove handling as set_OnMove, applied to OnStart.
			int op = SLua.LuaDelegation.checkDelegate (l, 2, out v);
			if (op == 0) self.OnStart = v;
			else if (op == 1) self.OnStart += v;
			else if (op == 2) self.OnStart -= v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_ScrollMaxTime (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			System.Single v;
			// Slot 2 is read as a float. No range check happens in this wrapper, so any float Lua
			// passes, negative or zero included, reaches ScrollMaxTime as it is.
			SLua.LuaObject.checkType (l, 2, out v);
			self.ScrollMaxTime = v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_ScrollMinTime (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			System.Single v;
			SLua.LuaObject.checkType (l, 2, out v);
			// Also written without a check here, and without being compared against ScrollMaxTime,
			// so keeping the two times in a sensible order is left to the caller.
			self.ScrollMinTime = v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_AutoElasticityValue (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			System.Single v;
			SLua.LuaObject.checkType (l, 2, out v);
			// The float from slot 2 is stored directly into AutoElasticityValue.
			self.AutoElasticityValue = v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int get_EnablePage (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			// EnablePage is one of the properties reg exposes with both a getter and a setter.
			SLua.LuaObject.pushValue (l, self.EnablePage);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_EnablePage (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			System.Boolean v;
			SLua.LuaObject.checkType (l, 2, out v);
			self.EnablePage = v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int get_PageIndex (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			// PageIndex is registered with no setter, so scripts can read the current page but
			// cannot assign it through this binding.
			SLua.LuaObject.pushValue (l, self.PageIndex);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int get_EnableElasticity (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			SLua.LuaObject.pushValue (l, self.EnableElasticity);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_EnableElasticity (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			System.Boolean v;
			SLua.LuaObject.checkType (l, 2, out v);
			self.EnableElasticity = v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int get_ContentWidth (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			SLua.LuaObject.pushValue (l, self.ContentWidth);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_ContentWidth (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			System.Single v;
			SLua.LuaObject.checkType (l, 2, out v);
			// Content dimensions are taken as floats from Lua and assigned directly, with no
			// clamping here.
			self.ContentWidth = v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int get_ContentHeight (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			SLua.LuaObject.pushValue (l, self.ContentHeight);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_ContentHeight (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			System.Single v;
			SLua.LuaObject.checkType (l, 2, out v);
			self.ContentHeight = v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int get_EnableScrollV (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			SLua.LuaObject.pushValue (l, self.EnableScrollV);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_EnableScrollV (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			System.Boolean v;
			SLua.LuaObject.checkType (l, 2, out v);
			self.EnableScrollV = v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int get_EnableScrollH (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			SLua.LuaObject.pushValue (l, self.EnableScrollH);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_EnableScrollH (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			System.Boolean v;
			SLua.LuaObject.checkType (l, 2, out v);
			self.EnableScrollH = v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int get_BorderSize (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			SLua.LuaObject.pushValue (l, self.BorderSize);
			return 1;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute (typeof(LuaInterface.LuaCSFunction))]
	static public int set_BorderSize (System.IntPtr l)
	{
		try {
			CommonUI.UI.UIScrollBase self = (CommonUI.UI.UIScrollBase)SLua.LuaObject.checkSelf (l);
			System.Single v;
			SLua.LuaObject.checkType (l, 2, out v);
			self.BorderSize = v;
			return 0;
		} catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error (l, e.ToString ());
			return 0;
		}
	}
	#endregion

	static public void reg (System.IntPtr l)
	{
		// Opens the type table for the full C# type name. The following addMember calls fill it,
		// and createTypeMetatable closes it.
		SLua.LuaObject.getTypeTable (l, "CommonUI.UI.UIScrollBase");
		// Method wrappers are added with no explicit name, so SLua keys each one by the wrapper
		// method's own name, which matches the C# method name.
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (GetmContainer));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (Initialize));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (GetContentsRealSize));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (TouchBegin));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (TouchEnd));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (TouchMove));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (TouchOut));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (Visit));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (StopScroll));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (AddChild));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (Dispose));
		SLua.LuaObject.addMember (l, new LuaInterface.LuaCSFunction (GetScrollPosition));
		// The trailing false marks a static member, read from the type itself. Having no setter
		// leaves the value read-only in Lua.
		SLua.LuaObject.addMember (l, "CHANGE_TO_NEXT_PAGE_FACTOR", new LuaInterface.LuaCSFunction (get_CHANGE_TO_NEXT_PAGE_FACTOR), null, false);
		// The OnMove, OnStop and OnStart events, the two scroll times and AutoElasticityValue all
		// have a null getter, so Lua can assign them but not read them back.
		SLua.LuaObject.addMember (l, "OnMove", null, new LuaInterface.LuaCSFunction (set_OnMove), true);
		SLua.LuaObject.addMember (l, "OnStop", null, new LuaInterface.LuaCSFunction (set_OnStop), true);
		SLua.LuaObject.addMember (l, "OnStart", null, new LuaInterface.LuaCSFunction (set_OnStart), true);
		SLua.LuaObject.addMember (l, "ScrollMaxTime", null, new LuaInterface.LuaCSFunction (set_ScrollMaxTime), true);
		SLua.LuaObject.addMember (l, "ScrollMinTime", null, new LuaInterface.LuaCSFunction (set_ScrollMinTime), true);
		SLua.LuaObject.addMember (l, "AutoElasticityValue", null, new LuaInterface.LuaCSFunction (set_AutoElasticityValue), true);
		SLua.LuaObject.addMember (l, "EnablePage", new LuaInterface.LuaCSFunction (get_EnablePage), new LuaInterface.LuaCSFunction (set_EnablePage), true);
		// A getter with a null setter gives a read-only instance property.
		SLua.LuaObject.addMember (l, "PageIndex", new LuaInterface.LuaCSFunction (get_PageIndex), null, true);
		SLua.LuaObject.addMember (l, "EnableElasticity", new LuaInterface.LuaCSFunction (get_EnableElasticity), new LuaInterface.LuaCSFunction (set_EnableElasticity), true);
		SLua.LuaObject.addMember (l, "ContentWidth", new LuaInterface.LuaCSFunction (get_ContentWidth), new LuaInterface.LuaCSFunction (set_ContentWidth), true);
		SLua.LuaObject.addMember (l, "ContentHeight", new LuaInterface.LuaCSFunction (get_ContentHeight), new LuaInterface.LuaCSFunction (set_ContentHeight), true);
		SLua.LuaObject.addMember (l, "EnableScrollV", new LuaInterface.LuaCSFunction (get_EnableScrollV), new LuaInterface.LuaCSFunction (set_EnableScrollV), true);
		SLua.LuaObject.addMember (l, "EnableScrollH", new LuaInterface.LuaCSFunction (get_EnableScrollH), new LuaInterface.LuaCSFunction (set_EnableScrollH), true);
		SLua.LuaObject.addMember (l, "BorderSize", new LuaInterface.LuaCSFunction (get_BorderSize), new LuaInterface.LuaCSFunction (set_BorderSize), true);
		// Passing UICompment as the base type lets lookups that miss in this table fall through to
		// the base class bindings. The constructor wrapper serves calls on the type table.
		SLua.LuaObject.createTypeMetatable (l, new LuaInterface.LuaCSFunction (constructor), typeof(CommonUI.UI.UIScrollBase), typeof(CommonUI.UI.UICompment));
	}
}
