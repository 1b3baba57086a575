/*
 * Exposes four editor text element types to Lua through SLua, with one binding class per type, all
 * built the same way. Each reg opens the type table by full type name, adds the onRead and Dispose
 * callbacks, then creates the metatable with the constructor and the element's UI base type. Each
 * callback finds its object at stack index 1, calls the matching C# member, and returns how many
 * values it pushed. Every callback catches exceptions and raises them in Lua as errors carrying
 * the exception text.
 */
using System;
using System.Xml;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.UI;
using LuaInterface;
using SLua;

/// <summary>
/// UI自定义元素 UETextBox 的Lua导出
/// </summary>
public class Lua_CommonUI_Editor_UI_UETextBox : LuaObject
{
    /// <summary>
    /// Creates a UETextBox with no arguments, ignoring anything passed from Lua. It pushes the new
    /// object, and the return of 1 tells Lua one result is on the stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            UETextBox self = new UETextBox();
            pushValue(l, self);
            return 1;
        }
        catch (Exception ex)
        {
            // Turns any C# exception into a Lua error that carries the full exception text, so the
            // exception does not leave this callback; the 0 means no results are pushed.
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Index 1 is the UETextBox itself, and indices 2 to 4 are read in order as the editor, the XML
    /// node and the loader before they are passed to onRead; nothing is pushed back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onRead(IntPtr l)
    {
        try
        {
            UETextBox self = (UETextBox)checkSelf(l);
            UIEditor editor;
            checkType<UIEditor>(l, 2, out editor);
            XmlNode node;
            checkType<XmlNode>(l, 3, out node);
            UIEditorLoader loader;
            checkType<UIEditorLoader>(l, 4, out loader);
            self.onRead(editor, node, loader);
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 对象释放
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Dispose(IntPtr l)
    {
        try
        {
            // checkSelf takes the object from index 1, so Lua must call this with method syntax,
            // as in box:Dispose().
            UETextBox self = (UETextBox)checkSelf(l);
            self.Dispose();
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Order matters here: the type table must be open before addMember adds onRead and Dispose
    /// under their method names. createTypeMetatable then completes the registration and names
    /// UITextBox as the parent type, so members not added here are found through that type's
    /// binding.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "CommonUI.Editor.UI.UETextBox");
        addMember(l, new LuaCSFunction(onRead));
        addMember(l, new LuaCSFunction(Dispose));
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(UETextBox), typeof(UITextBox));
    }
}

/// <summary>
/// UI自定义元素 UETextBoxHtml 的Lua导出
/// </summary>
public class Lua_CommonUI_Editor_UI_UETextBoxHtml : LuaObject
{
    /// <summary>
    /// Same pattern as the UETextBox binding: a no-argument UETextBoxHtml is created and pushed as
    /// the single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            UETextBoxHtml self = new UETextBoxHtml();
            pushValue(l, self);
            return 1;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onRead(IntPtr l)
    {
        try
        {
            UETextBoxHtml self = (UETextBoxHtml)checkSelf(l);
            UIEditor editor;
            checkType<UIEditor>(l, 2, out editor);
            XmlNode node;
            checkType<XmlNode>(l, 3, out node);
            UIEditorLoader loader;
            checkType<UIEditorLoader>(l, 4, out loader);
            self.onRead(editor, node, loader);
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 对象释放
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Dispose(IntPtr l)
    {
        try
        {
            UETextBoxHtml self = (UETextBoxHtml)checkSelf(l);
            self.Dispose();
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "CommonUI.Editor.UI.UETextBoxHtml");
        addMember(l, new LuaCSFunction(onRead));
        addMember(l, new LuaCSFunction(Dispose));
        // UITextBoxHtml is given as the parent type, so UETextBoxHtml members not added above come
        // from that type's binding.
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(UETextBoxHtml), typeof(UITextBoxHtml));
    }
}

/// <summary>
/// UI自定义元素 UETextButton 的Lua导出
/// </summary>
public class Lua_CommonUI_Editor_UI_UETextButton : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            UETextButton self = new UETextButton();
            pushValue(l, self);
            return 1;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads the editor, XML node and loader from indices 2, 3 and 4, after self at index 1, and
    /// passes them to UETextButton.onRead; nothing is pushed back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onRead(IntPtr l)
    {
        try
        {
            UETextButton self = (UETextButton)checkSelf(l);
            UIEditor editor;
            checkType<UIEditor>(l, 2, out editor);
            XmlNode node;
            checkType<XmlNode>(l, 3, out node);
            UIEditorLoader loader;
            checkType<UIEditorLoader>(l, 4, out loader);
            self.onRead(editor, node, loader);
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 对象释放
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Dispose(IntPtr l)
    {
        try
        {
            UETextButton self = (UETextButton)checkSelf(l);
            self.Dispose();
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "CommonUI.Editor.UI.UETextButton");
        addMember(l, new LuaCSFunction(onRead));
        addMember(l, new LuaCSFunction(Dispose));
        // Links UETextButton to UITextButton as its parent type when the metatable is created.
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(UETextButton), typeof(UITextButton));
    }
}

/// <summary>
/// UI自定义元素 UETextInput 的Lua导出
/// </summary>
public class Lua_CommonUI_Editor_UI_UETextInput : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            UETextInput self = new UETextInput();
            pushValue(l, self);
            return 1;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Argument positions are fixed: a Lua call such as input:onRead(editor, node, loader) puts
    /// input at index 1 and the three arguments at indices 2 to 4.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onRead(IntPtr l)
    {
        try
        {
            UETextInput self = (UETextInput)checkSelf(l);
            UIEditor editor;
            checkType<UIEditor>(l, 2, out editor);
            XmlNode node;
            checkType<XmlNode>(l, 3, out node);
            UIEditorLoader loader;
            checkType<UIEditorLoader>(l, 4, out loader);
            self.onRead(editor, node, loader);
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 对象释放
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Dispose(IntPtr l)
    {
        try
        {
            UETextInput self = (UETextInput)checkSelf(l);
            self.Dispose();
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "CommonUI.Editor.UI.UETextInput");
        addMember(l, new LuaCSFunction(onRead));
        addMember(l, new LuaCSFunction(Dispose));
        // UITextInput is the parent type for UETextInput; each of the four bindings names its own
        // UI base type here.
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(UETextInput), typeof(UITextInput));
    }
}
