/*
 * Exposes Point2D to Lua through SLua, wrapping its construction, in-place operations, a static
 * distance function and its coordinate properties as stack-based callbacks. reg adds each callback
 * to the type table by name, with getter and setter pairs for the properties, and then creates the
 * metatable with the constructor. Every callback reads its arguments at fixed stack indices,
 * returns the number of values it pushed, and turns exceptions into Lua errors.
 */
using System;
using CommonUI.Gemo;
using LuaInterface;
using SLua;

/// <summary>
/// 点 的Lua导出
/// </summary>
public class Lua_CommonUI_Gemo_Point2D : LuaObject
{
    /// <summary>
    /// 构造
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            // argc counts everything on the stack, including the value at index 1 that the
            // constructor was called on. So Point2D() gives 1, and Point2D(3, 4) gives 3 with the
            // floats at indices 2 and 3.
            int argc = LuaDLL.lua_gettop(l);
            Point2D point;
            if (argc == 1)
            {
                point = new Point2D();
                pushValue(l, point);
                return 1;
            }
            if (argc == 3)
            {
                float ax;
                checkType(l, 2, out ax);
                float ay;
                checkType(l, 3, out ay);
                point = new Point2D(ax, ay);
                pushValue(l, point);
                return 1;
            }
            // Any other count matches neither branch, for example a single coordinate giving argc
            // 2, and raises "New object failed."
            LuaDLL.luaL_error(l, "New object failed.");
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// x,y交换
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int swap(IntPtr l)
    {
        try
        {
            Point2D self = (Point2D)checkSelf(l);
            self.swap();
            // swap and flip push no result, so the Lua call returns nothing.
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// x,y反转
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int flip(IntPtr l)
    {
        try
        {
            Point2D self = (Point2D)checkSelf(l);
            self.flip();
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 求两个点之间的距离
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Distance_s(IntPtr l)
    {
        try
        {
            // As a static function there is no self, so the two points are read from indices 1 and
            // 2, and the result of Distance(left, right) is pushed as the single return value.
            Point2D left;
            checkType<Point2D>(l, 1, out left);
            Point2D right;
            checkType<Point2D>(l, 2, out right);
            float distance = Point2D.Distance(left, right);
            pushValue(l, distance);
            return 1;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// x坐标
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_x(IntPtr l)
    {
        try
        {
            Point2D self = (Point2D)checkSelf(l);
            pushValue(l, self.x);
            return 1;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_x(IntPtr l)
    {
        try
        {
            Point2D self = (Point2D)checkSelf(l);
            float value;
            // The new value comes from index 2, after the point at index 1; a Lua assignment such
            // as p.x = 5 reaches this setter through the property registered in reg.
            checkType(l, 2, out value);
            self.x = value;
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// y坐标
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_y(IntPtr l)
    {
        try
        {
            Point2D self = (Point2D)checkSelf(l);
            pushValue(l, self.y);
            return 1;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_y(IntPtr l)
    {
        try
        {
            Point2D self = (Point2D)checkSelf(l);
            float value;
            checkType(l, 2, out value);
            self.y = value;
            return 0;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    /// <summary>
    /// 相对位置的长度
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Length(IntPtr l)
    {
        try
        {
            Point2D self = (Point2D)checkSelf(l);
            // Length is computed by Point2D and only pushed here; this binding caches nothing.
            pushValue(l, self.Length);
            return 1;
        }
        catch (Exception ex)
        {
            LuaDLL.luaL_error(l, ex.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "CommonUI.Gemo.Point2D");
        addMember(l, new LuaCSFunction(swap));
        addMember(l, new LuaCSFunction(flip));
        // SLua's addMember treats the _s suffix as marking a static function, so this one is
        // registered on the type itself under the name Distance.
        addMember(l, new LuaCSFunction(Distance_s));
        // The final true marks x as an instance property, so Lua reads and writes it as p.x
        // through the getter and setter given here.
        addMember(l, "x", new LuaCSFunction(get_x), new LuaCSFunction(set_x), true);
        addMember(l, "y", new LuaCSFunction(get_y), new LuaCSFunction(set_y), true);
        // A null setter leaves Length read-only from Lua.
        addMember(l, "Length", new LuaCSFunction(get_Length), null, true);
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(Point2D));
    }
}
