/*
 * Exposes the editor image box to Lua through SLua: each static callback reads the receiver and
 * arguments from the Lua stack, calls the matching C# member and returns the count of values it
 * pushed. reg builds the type table that routes Lua calls to these callbacks and chains it to the
 * UIImageBox metatable, so members it does not register resolve there.
 */
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UI_UEImageBox : LuaObject {
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            var box = new CommonUI.Editor.UI.UEImageBox();
            // Returns 1 because exactly the new object is left on the stack; a throwing
            // constructor is reported to Lua through luaL_error.
            pushValue(l, box);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int onRead(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox)checkSelf(l);
            CommonUI.Editor.UIEditor editor;
            checkType(l, 2, out editor);
            System.Xml.XmlNode node;
            checkType(l, 3, out node);
            CommonUI.Editor.UIEditorLoader loader;
            checkType(l, 4, out loader);
            self.onRead(editor, node, loader);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Dispose(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox)checkSelf(l);
            self.Dispose();
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(System.IntPtr l) {
        getTypeTable(l, "CommonUI.Editor.UI.UEImageBox");
        addMember(l, onRead);
        addMember(l, Dispose);
        createTypeMetatable(l, constructor, typeof(CommonUI.Editor.UI.UEImageBox), typeof(CommonUI.UI.UIImageBox));
    }
}
