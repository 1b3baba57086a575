/*
 * Exposes CommonUI.UI.UILabel to Lua scripts through SLua. Each function follows the LuaCSFunction
 * shape. It reads the label from stack slot 1 with checkSelf and any argument from slot 2, calls
 * the matching UILabel member, pushes any result and returns how many values it pushed. Exceptions
 * become Lua errors carrying the exception text. reg must run before Lua can reach any of this,
 * since it fills the type table and builds the metatable linked to UICompment.
 */
using System;
using CommonUI.Display;
using CommonUI.UI;
using LuaInterface;
using SLua;

public class Lua_CommonUI_UI_UILabel : LuaObject
{
    /// <summary>
    /// Runs when Lua calls the UILabel type. It builds a label without reading any arguments, and
    /// returning 1 tells Lua that one value, the new object, is on the stack.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel label = new CommonUI.UI.UILabel();
            pushValue(l, (object)label);
            return 1;
        }
        catch (Exception e)
        {
            // Every wrapper reports failures this way: the full exception text becomes the Lua
            // error message, so a failed cast or argument read surfaces as a Lua error.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetTextAnchor(IntPtr l)
    {
        try
        {
            // Argument 1 must be the CommonUI.UI.UILabel instance; a call written with a dot instead of a
            // colon puts the wrong value here and ends in the catch.
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            Anchor anchor;
            // Slot 2 is read as an Anchor enum value; for label:SetTextAnchor(x), slot 1 holds
            // label and slot 2 holds x.
            checkEnum(l, 2, out anchor);
            self.SetTextAnchor(anchor);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetTextColor(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            uint color;
            // The colour arrives as a Lua number read into a uint; label:SetTextColor(255) passes
            // 255 through unchanged.
            checkType(l, 2, out color);
            self.SetTextColor(color);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetFontSize(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            int size;
            checkType(l, 2, out size);
            self.SetFontSize(size);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetFontSize(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            int size = self.GetFontSize();
            // The int result is pushed back, and returning 1 tells Lua the call yields one value;
            // setters return 0 because they push nothing.
            pushValue(l, size);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetBorderTimes(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            int times;
            // The count from slot 2 is passed on without any range check.
            checkType(l, 2, out times);
            self.SetBorderTimes(times);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetBorderColor(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            uint color;
            checkType(l, 2, out color);
            self.SetBorderColor(color);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int SetFontStyle(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            FontStyle style;
            // FontStyle, like Anchor, is read with checkEnum rather than checkType.
            checkEnum(l, 2, out style);
            self.SetFontStyle(style);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetContentHeight(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            float height = self.GetContentHeight();
            // The float height is pushed back and reaches Lua as a number.
            pushValue(l, height);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int GetContentWidth(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            float width = self.GetContentWidth();
            pushValue(l, width);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Dispose(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            // Only the label in slot 1 is read; any further Lua arguments are not looked at.
            self.Dispose();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Draw(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            Graphics g;
            // Slot 2 must hold a Graphics instance, read the same way as the value arguments
            // above.
            checkType(l, 2, out g);
            self.Draw(g);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int ParseTextToImage(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            string text;
            // Slot 2 is read as a string and handed to ParseTextToImage; this wrapper does not
            // touch the Text property.
            checkType(l, 2, out text);
            self.ParseTextToImage(text);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_Text(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            // Text is bound as a property, so Lua reads it as label.Text rather than calling a
            // method; this is its getter.
            pushValue(l, self.Text);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_Text(IntPtr l)
    {
        try
        {
            CommonUI.UI.UILabel self = (CommonUI.UI.UILabel)checkSelf(l);
            string text;
            // For label.Text = s, slot 1 is the label and slot 2 holds the new value s.
            checkType(l, 2, out text);
            self.Text = text;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Registers the wrappers under the type name so that Lua can find them; it has to run before
    /// any Lua code uses the class.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "CommonUI.UI.UILabel");
        // Each addMember exposes one wrapper under its own function name.
        addMember(l, SetTextAnchor);
        addMember(l, SetTextColor);
        addMember(l, SetFontSize);
        addMember(l, GetFontSize);
        addMember(l, SetBorderTimes);
        addMember(l, SetBorderColor);
        addMember(l, SetFontStyle);
        addMember(l, GetContentHeight);
        addMember(l, GetContentWidth);
        addMember(l, Dispose);
        addMember(l, Draw);
        addMember(l, ParseTextToImage);
        // Text is added as a property with both a getter and a setter; the final true registers it
        // on instances rather than on the type.
        addMember(l, "Text", get_Text, set_Text, true);
        // The metatable ties constructor to calls on the type and names UICompment as the parent,
        // so members registered for UICompment are also found on a label.
        createTypeMetatable(l, constructor, typeof(CommonUI.UI.UILabel), typeof(UICompment));
    }
}
