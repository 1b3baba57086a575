/*
 * Makes the AuctionHouseItemView protocol type usable from Lua through SLua. Scripts can create an
 * instance, pass an Ice.BasicStream to the object's own __read, and get or set its eight fields:
 * an id string, a name ItemView, three long prices, seller and bidder arrays of AuctionRoleView,
 * and a long lastTime. Each callback reads the receiver from stack slot 1 and any value from slot
 * 2, touches one member and returns the number of values it pushed. Errors are raised in Lua
 * rather than returned. reg ties these callbacks to the type table and creates the metatable, and
 * it must run before scripts use the type.
 */
using System;
using SLua;
using LuaInterface;
using com.GardeVan.Protocol;

public class Lua_com_XSanGo_Protocol_AuctionHouseItemView : LuaObject
{
    /// <summary>
    /// Keeps no state of its own; the callbacks do all the work as static methods on the Lua state
    /// they receive.
    /// </summary>
    public Lua_com_XSanGo_Protocol_AuctionHouseItemView()
        : base()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            // Pushes a new, default-constructed view and returns 1, so a script receives one
            // object from the call.
            AuctionHouseItemView o = new AuctionHouseItemView();
            pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            // Any exception, including a failed type check, becomes a Lua error that carries the
            // exception text.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int __read(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            Ice.BasicStream a1;
            checkType<Ice.BasicStream>(l, 2, out a1);
            // Hands the stream from slot 2 to the object's own __read, so a script calls
            // view:__read(stream); the method pushes nothing and returns 0.
            self.__read(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_id(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            // Pushes the current id, which is a string, so a script sees nil when the field holds
            // null.
            pushValue(l, self.id);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_id(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            string v;
            checkType(l, 2, out v);
            // checkType reads slot 2 as a string, and the id is then replaced.
            self.id = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_name(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            pushValue(l, self.name);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_name(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            com.GardeVan.Protocol.ItemView v;
            // name holds an ItemView object and not text, so the script must pass a value that
            // converts to ItemView or the call raises a Lua error.
            checkType<com.GardeVan.Protocol.ItemView>(l, 2, out v);
            self.name = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_basePrice(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            pushValue(l, self.basePrice);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_basePrice(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            long v;
            // The Lua number in slot 2 is converted to long. For example, a script that sets
            // basePrice to 1500 stores 1500L. nextPrice and fixedPrice below are handled the same
            // way.
            checkType(l, 2, out v);
            self.basePrice = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_nextPrice(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            pushValue(l, self.nextPrice);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_nextPrice(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            long v;
            checkType(l, 2, out v);
            self.nextPrice = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_fixedPrice(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            pushValue(l, self.fixedPrice);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_fixedPrice(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            long v;
            checkType(l, 2, out v);
            self.fixedPrice = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_seller(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            // Pushes the seller array as a whole, in the form SLua uses for C# arrays.
            pushValue(l, self.seller);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_seller(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            AuctionRoleView[] v;
            // Sets seller to the array checkType produces from slot 2, replacing the earlier array
            // as a whole and not element by element.
            checkType<AuctionRoleView[]>(l, 2, out v);
            self.seller = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_bidder(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            // bidder has the same AuctionRoleView[] type as seller and is read and written the
            // same way.
            pushValue(l, self.bidder);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_bidder(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            AuctionRoleView[] v;
            checkType<AuctionRoleView[]>(l, 2, out v);
            self.bidder = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_lastTime(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            pushValue(l, self.lastTime);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_lastTime(IntPtr l)
    {
        try
        {
            AuctionHouseItemView self = (AuctionHouseItemView)checkSelf(l);
            long v;
            // lastTime is a long, like the prices, and is converted from the Lua number in slot 2
            // in the same way.
            checkType(l, 2, out v);
            self.lastTime = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    static public void reg(IntPtr l)
    {
        // Registers the type under its dotted protocol name and not under this wrapper class's
        // name.
        getTypeTable(l, "com.GardeVan.Protocol.AuctionHouseItemView");
        // __read is the only method exposed, and the rest are properties.
        addMember(l, __read);
        // All eight fields pass true with both accessors, so each one can be read and assigned on
        // an instance.
        addMember(l, "id", get_id, set_id, true);
        addMember(l, "name", get_name, set_name, true);
        addMember(l, "basePrice", get_basePrice, set_basePrice, true);
        addMember(l, "nextPrice", get_nextPrice, set_nextPrice, true);
        addMember(l, "fixedPrice", get_fixedPrice, set_fixedPrice, true);
        addMember(l, "seller", get_seller, set_seller, true);
        addMember(l, "bidder", get_bidder, set_bidder, true);
        addMember(l, "lastTime", get_lastTime, set_lastTime, true);
        // No parent type is given, so instances expose only the members added above, and
        // constructor serves as the Lua-side creator.
        createTypeMetatable(l, constructor, typeof(AuctionHouseItemView));
    }
}
