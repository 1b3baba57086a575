/*
 * Exposes CommonUI.Display.Text.RichTextLayer to Lua through SLua. Each static function reads its
 * arguments from the Lua stack, calls the matching constructor, method or property on the layer,
 * pushes any results back, and returns how many values Lua receives. Instance members fetch the
 * layer from stack index 1 with checkSelf, so their own arguments start at index 2. Static members
 * read no self. Every function turns a thrown exception into a Lua error carrying the exception
 * text. reg ties all of it together for one Lua state by filling the type table and installing the
 * constructor.
 */
using System;
using LuaInterface;
using SLua;
/// <summary>
/// Holds only static callbacks and the registration routine; nothing here keeps state between
/// calls.
/// </summary>
public class Lua_CommonUI_Display_Text_RichTextLayer : LuaObject
{
	public Lua_CommonUI_Display_Text_RichTextLayer()
	{
	}
	/// <summary>
	/// Builds a new layer from a float at index 2 and a RichTextAnchor at index 3; index 1 is never
	/// read. The instance is pushed and 1 is returned, so a Lua call yields exactly that object.
	/// reg hands this function to createTypeMetatable as the constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer o;
			float a1;
			checkType(l, 2, out a1);
			CommonUI.Display.Text.RichTextAnchor a2;
			// The anchor comes in as an enum value from Lua, so it is read with checkEnum rather
			// than checkType.
			checkEnum(l, 3, out a2);
			o = new CommonUI.Display.Text.RichTextLayer(a1,a2);
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			// The exception text, not a return value, is what the Lua caller sees; the 0 below
			// only completes the method.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads the layer at index 1 and an anchor enum at index 2. Whatever the layer's SetAnchor
	/// returns is pushed as the single Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetAnchor(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			CommonUI.Display.Text.RichTextAnchor a1;
			checkEnum(l, 2, out a1);
			var ret=self.SetAnchor(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// SetLineSpace, SetFixedLineSpace and SetWidth share one shape: a float at index 2 goes
	/// straight to the layer and its return value is pushed as one result. None of them checks or
	/// clamps the number here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetLineSpace(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			float a1;
			checkType(l, 2, out a1);
			var ret=self.SetLineSpace(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetFixedLineSpace(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			float a1;
			checkType(l, 2, out a1);
			var ret=self.SetFixedLineSpace(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Takes a Lua boolean at index 2; checkType decides whether other Lua types are accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetEnableMultiline(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			bool a1;
			checkType(l, 2, out a1);
			var ret=self.SetEnableMultiline(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetWidth(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			float a1;
			checkType(l, 2, out a1);
			var ret=self.SetWidth(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Argument order matters: index 2 is read as an int and index 3 as a uint. Swapping them in
	/// Lua swaps the two parameters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetBorder(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			uint a2;
			checkType(l, 3, out a2);
			var ret=self.SetBorder(a1,a2);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Expects an AttributedString object at index 2, not a plain Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetString(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			CommonUI.Display.Text.AttributedString a1;
			checkType(l, 2, out a1);
			var ret=self.SetString(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The number at index 2 is passed unchanged, with no shift between Lua's usual 1-based
	/// counting and whatever index the layer expects. GetRegion below does the same.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetLine(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			var ret=self.GetLine(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Needs only the layer itself; the pushed value is whatever GetText returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetText(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			var ret=self.GetText();
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetRegion(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			int a1;
			checkType(l, 2, out a1);
			var ret=self.GetRegion(a1);
			pushValue(l, ret);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Render(IntPtr l)
	{
		try
		{
			// The overload is chosen by the total stack size, self included. For example, layer
			// plus a Graphics plus six floats gives 8; layer plus a Graphics plus two floats gives
			// 4.
			int count = LuaDLL.lua_gettop(l);
			if(count==8)
			{
				CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
				CommonUI.Display.Graphics a1;
				checkType(l, 2, out a1);
				float a2;
				checkType(l, 3, out a2);
				float a3;
				checkType(l, 4, out a3);
				float a4;
				checkType(l, 5, out a4);
				float a5;
				checkType(l, 6, out a5);
				float a6;
				checkType(l, 7, out a6);
				float a7;
				checkType(l, 8, out a7);
				// Render returns nothing, so no values are handed back to Lua.
				self.Render(a1,a2,a3,a4,a5,a6,a7);
				return 0;
			}
			else if(count==4)
			{
				CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
				CommonUI.Display.Graphics a1;
				checkType(l, 2, out a1);
				float a2;
				checkType(l, 3, out a2);
				float a3;
				checkType(l, 4, out a3);
				self.Render(a1,a2,a3);
				return 0;
			}
			// Any other count, such as 5 or 6 arguments, ends here with an error instead of a
			// partial call.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads two floats at indexes 2 and 3. It returns two values to Lua: first the layer's Click
	/// result, then the click info filled through the out parameter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Click(IntPtr l)
	{
		CommonUI.Display.Text.RichTextLayer self;
		float a1;
		float a2;
		// The click info starts as its default value, so it is assigned before being passed as
		// out; the locals sit outside the try block.
		CommonUI.Display.Text.RichTextClickInfo a3=default(CommonUI.Display.Text.RichTextClickInfo);
		try
		{
			self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			checkType(l, 2, out a1);
			checkType(l, 3, out a2);
			var ret=self.Click(a1,a2,out a3);
			pushValue(l, ret);
			// The click info is pushed after the Click result, so Lua receives it as the second
			// return value.
			pushValue(l, a3);
			return 2;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Calls Dispose on the layer and returns no values. Lua can still hold the object afterwards.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Dispose(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a string at index 2 and an Image at index 3, hands both to the layer, and returns
	/// nothing. AddResource below follows the same shape with a CPJResource.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddImage(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			CommonUI.Display.Image a2;
			checkType(l, 3, out a2);
			self.AddImage(a1,a2);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddResource(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			string a1;
			checkType(l, 2, out a1);
			CommonUI.Cell.CPJResource a2;
			checkType(l, 3, out a2);
			self.AddResource(a1,a2);
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A static call, so index 1 is the string itself and no layer is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsEmoji_s(IntPtr l)
	{
		try
		{
			string a1;
			checkType(l, 1, out a1);
			int a2;
			// The value read at index 2 is passed as an out argument, so IsEmoji's output replaces
			// it. Lua must still supply a second argument that checkType accepts.
			checkType(l, 2, out a2);
			var ret=CommonUI.Display.Text.RichTextLayer.IsEmoji(a1,out a2);
			pushValue(l, ret);
			pushValue(l, a2);
			// Two results reach Lua: IsEmoji's return value and then the int written through the
			// out parameter.
			return 2;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads the static DefaultImageRoot, shared by every layer, with no checkSelf. The other
	/// static getters follow the same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_DefaultImageRoot(IntPtr l)
	{
		try
		{
			pushValue(l, CommonUI.Display.Text.RichTextLayer.DefaultImageRoot);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_DefaultImageRoot(IntPtr l)
	{
		try
		{
			string v;
			// For static setters the new value is taken from index 2 and index 1 is left unread;
			// TestDraw, TestFillContentSize and TestDrawRegionSize do likewise.
			checkType(l, 2, out v);
			CommonUI.Display.Text.RichTextLayer.DefaultImageRoot=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_TestDraw(IntPtr l)
	{
		try
		{
			pushValue(l, CommonUI.Display.Text.RichTextLayer.TestDraw);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_TestDraw(IntPtr l)
	{
		try
		{
			bool v;
			checkType(l, 2, out v);
			CommonUI.Display.Text.RichTextLayer.TestDraw=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_TestFillContentSize(IntPtr l)
	{
		try
		{
			pushValue(l, CommonUI.Display.Text.RichTextLayer.TestFillContentSize);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_TestFillContentSize(IntPtr l)
	{
		try
		{
			uint v;
			// Reads the value as a uint; set_TestDrawRegionSize uses the same type.
			checkType(l, 2, out v);
			CommonUI.Display.Text.RichTextLayer.TestFillContentSize=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_TestDrawRegionSize(IntPtr l)
	{
		try
		{
			pushValue(l, CommonUI.Display.Text.RichTextLayer.TestDrawRegionSize);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_TestDrawRegionSize(IntPtr l)
	{
		try
		{
			uint v;
			checkType(l, 2, out v);
			CommonUI.Display.Text.RichTextLayer.TestDrawRegionSize=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ImageRoot is the per-instance counterpart of the static DefaultImageRoot and is read from
	/// the layer at index 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ImageRoot(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			pushValue(l, self.ImageRoot);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ImageRoot(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			string v;
			checkType(l, 2, out v);
			self.ImageRoot=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Anchor(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			// The anchor is pushed as its integer value through pushEnum, matching how checkEnum
			// reads anchors in.
			pushEnum(l, (int)self.Anchor);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// This getter and those down to ContentHeight expose read-only layer state. reg gives them no
	/// setter, so Lua cannot assign them directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsMultiline(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			pushValue(l, self.IsMultiline);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LineCount(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			pushValue(l, self.LineCount);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_LineSpace(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			pushValue(l, self.LineSpace);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_FixedLineSpace(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			pushValue(l, self.FixedLineSpace);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_TextLength(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			pushValue(l, self.TextLength);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_Width(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			pushValue(l, self.Width);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ContentWidth(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			pushValue(l, self.ContentWidth);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ContentHeight(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			pushValue(l, self.ContentHeight);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_IsEnable(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			pushValue(l, self.IsEnable);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The only instance property besides ImageRoot that Lua can both read and write.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_IsEnable(IntPtr l)
	{
		try
		{
			CommonUI.Display.Text.RichTextLayer self=(CommonUI.Display.Text.RichTextLayer)checkSelf(l);
			bool v;
			checkType(l, 2, out v);
			self.IsEnable=v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must run once per Lua state before Lua code uses the type. Without it none of the functions
	/// above is reachable from Lua.
	/// </summary>
	public static void reg(IntPtr l)
	{
		// Opens the type table for the full class name; the addMember calls that follow attach to
		// it, so this must come first.
		getTypeTable(l,"CommonUI.Display.Text.RichTextLayer");
		addMember(l,SetAnchor);
		addMember(l,SetLineSpace);
		addMember(l,SetFixedLineSpace);
		addMember(l,SetEnableMultiline);
		addMember(l,SetWidth);
		addMember(l,SetBorder);
		addMember(l,SetString);
		addMember(l,GetLine);
		addMember(l,GetText);
		addMember(l,GetRegion);
		addMember(l,Render);
		addMember(l,Click);
		addMember(l,Dispose);
		addMember(l,AddImage);
		addMember(l,AddResource);
		// The static IsEmoji is registered under its _s wrapper name, while the calls above
		// register instance methods.
		addMember(l,IsEmoji_s);
		// The final false marks these four properties as static. They are served by the static
		// getters and setters that ignore self.
		addMember(l,"DefaultImageRoot",get_DefaultImageRoot,set_DefaultImageRoot,false);
		addMember(l,"TestDraw",get_TestDraw,set_TestDraw,false);
		addMember(l,"TestFillContentSize",get_TestFillContentSize,set_TestFillContentSize,false);
		addMember(l,"TestDrawRegionSize",get_TestDrawRegionSize,set_TestDrawRegionSize,false);
		// A true flag marks an instance property read through checkSelf. A null setter, as in the
		// entries from Anchor on, leaves the property without assignment from Lua.
		addMember(l,"ImageRoot",get_ImageRoot,set_ImageRoot,true);
		addMember(l,"Anchor",get_Anchor,null,true);
		addMember(l,"IsMultiline",get_IsMultiline,null,true);
		addMember(l,"LineCount",get_LineCount,null,true);
		addMember(l,"LineSpace",get_LineSpace,null,true);
		addMember(l,"FixedLineSpace",get_FixedLineSpace,null,true);
		addMember(l,"TextLength",get_TextLength,null,true);
		addMember(l,"Width",get_Width,null,true);
		addMember(l,"ContentWidth",get_ContentWidth,null,true);
		addMember(l,"ContentHeight",get_ContentHeight,null,true);
		addMember(l,"IsEnable",get_IsEnable,set_IsEnable,true);
		// Runs last, after all members are attached, and installs the constructor so calling the
		// type from Lua creates a layer.
		createTypeMetatable(l,constructor, typeof(CommonUI.Display.Text.RichTextLayer));
	}
}
