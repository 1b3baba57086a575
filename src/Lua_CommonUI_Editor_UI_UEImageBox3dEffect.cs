/*
 * Binds the 3D-effect image box to Lua through SLua so scripts can load and play effects, size and
 * draw the box, and read or write its settings. Each callback takes the receiver from stack slot 1
 * and arguments from slot 2 onward, forwards them to the C# member, and returns how many results
 * it pushed. Failures inside a call become Lua errors instead of escaping into native code. reg
 * publishes these callbacks, names the properties, leaves the two delegate properties write-only
 * and chains the metatable to UEImageBoxEx.
 */
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UI_UEImageBox3dEffect : LuaObject {
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            var effect = new CommonUI.Editor.UI.UEImageBox3dEffect();
            // Returns 1 because only the new object is left on the stack; a throwing constructor
            // is reported through luaL_error.
            pushValue(l, effect);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int setSize(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            // Slot 1 holds the receiver, so a Lua call such as box:setSize(200, 100) puts width in
            // slot 2 and height in slot 3; a slot that cannot be read as a float throws and ends
            // up as a Lua error.
            float width;
            checkType(l, 2, out width);
            float height;
            checkType(l, 3, out height);
            self.setSize(width, height);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Visit(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            CommonUI.Display.Graphics graphics;
            checkType(l, 2, out graphics);
            self.Visit(graphics);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int Dispose(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            self.Dispose();
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int loadEffect(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            // The name is forwarded unchanged, so any lookup and failure belong to loadEffect
            // itself; an exception it throws surfaces in Lua as an error.
            self.loadEffect(name);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int playEffect(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            // time is read as a float from slot 3, so a Lua integer such as 2 arrives as 2.0.
            float time;
            checkType(l, 3, out time);
            self.playEffect(name, time);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int onAbLoadCallback(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            UnityEngine.Object asset;
            checkType(l, 3, out asset);
            // The name from slot 2 and the Unity object from slot 3 are handed to onAbLoadCallback
            // in that order.
            self.onAbLoadCallback(name, asset);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int AdjustPosition(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            self.AdjustPosition();
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int play(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            // Only the receiver is read, so any extra Lua arguments are ignored.
            self.play();
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_autoPlay(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            // Property getters push one value and return 1; the matching setters read the new
            // value from slot 2 and return 0.
            pushValue(l, self.autoPlay);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_autoPlay(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            bool value;
            checkType(l, 2, out value);
            self.autoPlay = value;
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_duration(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            pushValue(l, self.duration);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_duration(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            float value;
            checkType(l, 2, out value);
            self.duration = value;
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_playFinishCallback(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            System.Action callback;
            // checkDelegate reports how Lua wrote the property: 0 replaces the delegate, 1 adds
            // the handler to it and 2 removes it; any other code leaves the delegate untouched.
            int op = LuaDelegation.checkDelegate(l, 2, out callback);
            if (op == 0) {
                self.playFinishCallback = callback;
            } else if (op == 1) {
                self.playFinishCallback += callback;
            } else if (op == 2) {
                self.playFinishCallback -= callback;
            }
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_loadedCallback(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            System.Action callback;
            // Same replace, add or remove handling as playFinishCallback, applied to
            // loadedCallback.
            int op = LuaDelegation.checkDelegate(l, 2, out callback);
            if (op == 0) {
                self.loadedCallback = callback;
            } else if (op == 1) {
                self.loadedCallback += callback;
            } else if (op == 2) {
                self.loadedCallback -= callback;
            }
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_effectObject(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            // The cast to UnityEngine.Object selects the pushValue overload that takes a Unity
            // object rather than a general object one.
            pushValue(l, (UnityEngine.Object)self.effectObject);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_effectObject(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            UnityEngine.GameObject value;
            // The getter pushes this as a UnityEngine.Object, but the setter reads a GameObject,
            // so only GameObject values can be assigned from Lua.
            checkType(l, 2, out value);
            self.effectObject = value;
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_camera(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            pushValue(l, (UnityEngine.Object)self.camera);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_camera(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            UnityEngine.Camera value;
            checkType(l, 2, out value);
            self.camera = value;
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_rotation(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            // Vector3 is a struct, so Lua receives a copy; editing the result in Lua does not
            // change the box until it is written back through set_rotation.
            pushValue(l, self.rotation);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_rotation(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            UnityEngine.Vector3 value;
            checkType(l, 2, out value);
            self.rotation = value;
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int get_isHero(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            pushValue(l, self.isHero);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    public static int set_isHero(System.IntPtr l) {
        try {
            var self = (CommonUI.Editor.UI.UEImageBox3dEffect)checkSelf(l);
            bool value;
            checkType(l, 2, out value);
            self.isHero = value;
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(System.IntPtr l) {
        // Every addMember call must come before createTypeMetatable, which builds the metatable
        // from the table filled here.
        getTypeTable(l, "CommonUI.Editor.UI.UEImageBox3dEffect");
        addMember(l, setSize);
        addMember(l, Visit);
        addMember(l, Dispose);
        addMember(l, loadEffect);
        addMember(l, playEffect);
        addMember(l, onAbLoadCallback);
        addMember(l, AdjustPosition);
        addMember(l, play);
        addMember(l, "autoPlay", get_autoPlay, set_autoPlay, true);
        addMember(l, "duration", get_duration, set_duration, true);
        // A null getter makes playFinishCallback and loadedCallback write-only from Lua: they can
        // be set, added to or removed from, but not read.
        addMember(l, "playFinishCallback", null, set_playFinishCallback, true);
        addMember(l, "loadedCallback", null, set_loadedCallback, true);
        addMember(l, "effectObject", get_effectObject, set_effectObject, true);
        addMember(l, "camera", get_camera, set_camera, true);
        addMember(l, "rotation", get_rotation, set_rotation, true);
        addMember(l, "isHero", get_isHero, set_isHero, true);
        // Passing UEImageBoxEx as the base type lets Lua look up members not registered here
        // through the parent's metatable.
        createTypeMetatable(l, constructor, typeof(CommonUI.Editor.UI.UEImageBox3dEffect), typeof(CommonUI.Editor.UI.UEImageBoxEx));
    }
}
