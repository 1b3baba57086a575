/*
 * Exposes the UI stage class to Lua scripts through SLua. Each static function here reads its
 * receiver and arguments off the Lua stack, calls the matching UIStage member, and pushes any
 * result back. The reg function registers them all under the Lua type name MFUI.UIStage. Instance
 * wrappers take the stage object at stack index 1 and their arguments from index 2. Static getters
 * and setters act on UIStage's shared fields or push fixed literals. Any exception becomes a Lua
 * error carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;
using MFUI;

/// <summary>
/// Derives from LuaObject for the stack helpers every wrapper below relies on: checkSelf,
/// checkType, pushValue, addMember and the type-table calls.
/// </summary>
public class Lua_MFUI_UIStage : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUIAlertLayer(IntPtr l)
	{
		try
		{
			// checkSelf reads stack index 1, the object the Lua method call was made on. If that
			// value is not a UIStage, the failure lands in the catch below and surfaces as a Lua
			// error.
			UIStage self = (UIStage)checkSelf(l);
			var ret = self.GetUIAlertLayer();
			// Returns 1 because exactly one value, the layer, is pushed for the Lua caller. The
			// int each wrapper returns is the count of results left on the Lua stack.
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Turns any exception, including a bad argument type from the check helpers, into a
			// Lua error with the full exception text. The return 0 only tells Lua that no results
			// were pushed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetHUDLayer(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			var ret = self.GetHUDLayer();
			pushValue(l, ret);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LastLayerAddChild(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			// Argument index 2 because index 1 holds the stage itself. checkType fills a1 from the
			// Lua value there.
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			self.LastLayerAddChild(a1);
			// Returns 0 because the call has no result, so nothing is pushed.
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HUDLayerAddChild(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			self.HUDLayerAddChild(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HUDLayerRemoveChild(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			System.Boolean a2;
			// The boolean at index 3 is passed as is to the second parameter of
			// HUDLayerRemoveChild, so a Lua call must supply both the node and this flag.
			checkType(l, 3, out a2);
			self.HUDLayerRemoveChild(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UILayerAddChild(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			self.UILayerAddChild(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UILayerRemoveChild(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			System.Boolean a2;
			// Same two-argument shape as HUDLayerRemoveChild: the node at index 2 and the boolean
			// at index 3.
			checkType(l, 3, out a2);
			self.UILayerRemoveChild(a1, a2);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UIAlertLayerAddChild(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			self.UIAlertLayerAddChild(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			// Only the stage's own Dispose runs here. The Lua-side reference to the object is not
			// cleared by this wrapper.
			self.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetHUDFilter(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType<CommonUI.Node.DisplayNode>(l, 2, out a1);
			self.SetHUDFilter(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchOut(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			// TouchOut, TouchClick, TouchMove, TouchEnd and TouchBegin share this shape. Each
			// forwards one MFTouch from index 2 to the stage method of the same name and returns
			// nothing.
			checkType<CommonUI.Events.MFTouch>(l, 2, out a1);
			self.TouchOut(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchClick(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType<CommonUI.Events.MFTouch>(l, 2, out a1);
			self.TouchClick(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchMove(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType<CommonUI.Events.MFTouch>(l, 2, out a1);
			self.TouchMove(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchEnd(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType<CommonUI.Events.MFTouch>(l, 2, out a1);
			self.TouchEnd(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchBegin(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType<CommonUI.Events.MFTouch>(l, 2, out a1);
			self.TouchBegin(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SCALEMODE_SHOWALL(IntPtr l)
	{
		try
		{
			// No object is read. The Lua-visible constant is the literal string pushed here.
			pushValue(l, "showAll");
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SCALEMODE_NONE(IntPtr l)
	{
		try
		{
			pushValue(l, "none");
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAX_WIDTH(IntPtr l)
	{
		try
		{
			// The MAX and MIN getters push literal integers from this wrapper. MAX_WIDTH and
			// MIN_WIDTH both give 1024, and MAX_HEIGHT and MIN_HEIGHT both give 616.
			pushValue(l, 1024);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MAX_HEIGHT(IntPtr l)
	{
		try
		{
			pushValue(l, 616);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MIN_WIDTH(IntPtr l)
	{
		try
		{
			pushValue(l, 1024);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MIN_HEIGHT(IntPtr l)
	{
		try
		{
			pushValue(l, 616);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SCREEN_WIDTH(IntPtr l)
	{
		try
		{
			// Reads the static UIStage.SCREEN_WIDTH on every access, so Lua sees assignments made
			// from either C# or Lua.
			pushValue(l, UIStage.SCREEN_WIDTH);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SCREEN_WIDTH(IntPtr l)
	{
		try
		{
			System.Int32 v;
			// The assigned value is taken from index 2. A value checkType cannot read as Int32
			// raises a Lua error, and the field is left unchanged.
			checkType(l, 2, out v);
			// Writes a static field, so no stage object is read.
			UIStage.SCREEN_WIDTH = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SCREEN_HEIGHT(IntPtr l)
	{
		try
		{
			pushValue(l, UIStage.SCREEN_HEIGHT);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SCREEN_HEIGHT(IntPtr l)
	{
		try
		{
			System.Int32 v;
			checkType(l, 2, out v);
			UIStage.SCREEN_HEIGHT = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mUETutoialSystem(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			// Unlike the screen sizes, this field belongs to the stage instance at index 1.
			pushValue(l, self.mUETutoialSystem);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mUETutoialSystem(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.mUETutoialSystem = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UIRootOffsetX(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			// The offset and scale members are read-only from Lua, because reg gives them a getter
			// with a null setter.
			pushValue(l, self.UIRootOffsetX);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UIRootOffsetY(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			pushValue(l, self.UIRootOffsetY);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_StageOffsetX(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			pushValue(l, self.StageOffsetX);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_StageOffsetY(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			pushValue(l, self.StageOffsetY);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_StageScale(IntPtr l)
	{
		try
		{
			UIStage self = (UIStage)checkSelf(l);
			pushValue(l, self.StageScale);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l)
	{
		try
		{
			// Pushes whatever the static Instance holds at the moment of the call.
			pushValue(l, UIStage.Instance);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l)
	{
		// getTypeTable opens the table for the Lua name MFUI.UIStage. Every addMember below adds
		// to that table until createTypeMetatable finishes it, so this order must hold.
		getTypeTable(l,"MFUI.UIStage");
		// This addMember form takes the Lua name from the delegate's method name, so renaming a
		// wrapper renames the Lua method.
		addMember(l, new LuaCSFunction(GetUIAlertLayer));
		addMember(l, new LuaCSFunction(GetHUDLayer));
		addMember(l, new LuaCSFunction(LastLayerAddChild));
		addMember(l, new LuaCSFunction(HUDLayerAddChild));
		addMember(l, new LuaCSFunction(HUDLayerRemoveChild));
		addMember(l, new LuaCSFunction(UILayerAddChild));
		addMember(l, new LuaCSFunction(UILayerRemoveChild));
		addMember(l, new LuaCSFunction(UIAlertLayerAddChild));
		addMember(l, new LuaCSFunction(Dispose));
		addMember(l, new LuaCSFunction(SetHUDFilter));
		addMember(l, new LuaCSFunction(TouchOut));
		addMember(l, new LuaCSFunction(TouchClick));
		addMember(l, new LuaCSFunction(TouchMove));
		addMember(l, new LuaCSFunction(TouchEnd));
		addMember(l, new LuaCSFunction(TouchBegin));
		// The named form takes a getter, a setter (null means read-only from Lua) and a flag. The
		// flag is false for static members and true for instance members.
		addMember(l, "SCALEMODE_SHOWALL", new LuaCSFunction(get_SCALEMODE_SHOWALL), null, false);
		addMember(l, "SCALEMODE_NONE", new LuaCSFunction(get_SCALEMODE_NONE), null, false);
		addMember(l, "MAX_WIDTH", new LuaCSFunction(get_MAX_WIDTH), null, false);
		addMember(l, "MAX_HEIGHT", new LuaCSFunction(get_MAX_HEIGHT), null, false);
		addMember(l, "MIN_WIDTH", new LuaCSFunction(get_MIN_WIDTH), null, false);
		addMember(l, "MIN_HEIGHT", new LuaCSFunction(get_MIN_HEIGHT), null, false);
		addMember(l, "SCREEN_WIDTH", get_SCREEN_WIDTH, set_SCREEN_WIDTH, false);
		addMember(l, "SCREEN_HEIGHT", get_SCREEN_HEIGHT, set_SCREEN_HEIGHT, false);
		// mUETutoialSystem is the only instance member here that has a setter.
		addMember(l, "mUETutoialSystem", get_mUETutoialSystem, set_mUETutoialSystem, true);
		addMember(l, "UIRootOffsetX", get_UIRootOffsetX, null, true);
		addMember(l, "UIRootOffsetY", get_UIRootOffsetY, null, true);
		addMember(l, "StageOffsetX", get_StageOffsetX, null, true);
		addMember(l, "StageOffsetY", get_StageOffsetY, null, true);
		addMember(l, "StageScale", get_StageScale, null, true);
		addMember(l, "Instance", get_Instance, null, false);
		// Passing DisplayStage as the base type lets lookups on a UIStage fall back to the
		// DisplayStage bindings. The null constructor means Lua cannot create a UIStage itself.
		createTypeMetatable(l, null, typeof(UIStage),typeof(CommonUI.Node.DisplayStage));
	}
}
