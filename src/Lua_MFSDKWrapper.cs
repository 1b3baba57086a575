/*
 * Exposes MFSDKWrapper to Lua through SLua. Each static function reads its receiver and arguments
 * off the Lua stack, forwards the call to the wrapped object, pushes any result back, and returns
 * how many values it pushed. The reg method ties these together: it fills a type table named
 * "MFSDKWrapper" with the methods and property accessors, then builds its metatable around the
 * constructor. Every entry point handles errors the same way, turning any .NET exception into a
 * Lua error that carries the exception text. Scripts reach a wrapper either through the static
 * Instance property or by constructing a new one.
 */
using System;
using LuaInterface;
using SLua;
using Object = System.Object;

/// <summary>
/// Holds no fields of its own, so all behaviour lives in the static callbacks and the empty
/// instance constructor has nothing to set up.
/// </summary>
public class Lua_MFSDKWrapper : LuaObject
{
    public Lua_MFSDKWrapper()
    {
    }

    /// <summary>
    /// The MonoPInvokeCallback attribute lets native Lua call this method through a function
    /// pointer. The int returned is the number of results left on the Lua stack. This callback
    /// always builds a fresh MFSDKWrapper, separate from the object exposed as Instance.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            var o = new MFSDKWrapper();
            pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            // luaL_error raises a Lua error and does not return normally, so the return 0 after
            // the catch only keeps every path returning a value.
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int load(IntPtr l)
    {
        try
        {
            // checkSelf reads the receiver from stack slot 1, so Lua must call with colon syntax,
            // as in wrapper:load(). If that slot does not hold an MFSDKWrapper, the cast throws
            // and the catch reports it as a Lua error.
            var self = (MFSDKWrapper) checkSelf(l);
            self.load();
            // Returns 0 because load gives Lua nothing back.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int getChannel(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            var ret = self.getChannel();
            // For local c = wrapper:getChannel(), the stack holds the receiver and then the pushed
            // result. Returning 1 tells Lua to take only that top value as the call's result.
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int IsAppstore(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // Whatever IsAppstore returns is pushed as the single result; for a bool, Lua receives
            // a boolean.
            var ret = self.IsAppstore();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int getChannelName(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            var ret = self.getChannelName();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int init(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // Calls init with no arguments; anything Lua passes after the receiver is ignored.
            self.init();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Login(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // Login, SwitchAccount, Logout and Exit each take no arguments and return nothing to
            // Lua, so each of their callbacks returns 0.
            self.Login();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SwitchAccount(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            self.SwitchAccount();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Logout(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            self.Logout();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Exit(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            self.Exit();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int SubmitExtraData(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // Slot 2 is the first explicit argument after the receiver. checkType converts it to
            // UserExtraData, and a value that cannot be converted ends up in the catch as a Lua
            // error.
            UserExtraData a1;
            checkType(l, 2, out a1);
            self.SubmitExtraData(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Pay(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            PayParams a1;
            // Same slot rule as SubmitExtraData: the Lua value in slot 2 must convert to PayParams
            // before Pay is called.
            checkType(l, 2, out a1);
            self.Pay(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int supportShare(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            String a1;
            // The string argument is read from slot 2, and the result of supportShare is pushed
            // back as the one return value.
            checkType(l, 2, out a1);
            var ret = self.supportShare(a1);
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int shareTo(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            String a1;
            // shareTo takes two arguments in a fixed order: the string in slot 2 and the DictParam
            // in slot 3. Swapping them in Lua makes a conversion fail rather than silently
            // reorder.
            checkType(l, 2, out a1);
            DictParam a2;
            checkType(l, 3, out a2);
            self.shareTo(a1, a2);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int share(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            DictParam a1;
            // share takes only the DictParam, read from slot 2 because the receiver occupies slot
            // 1.
            checkType(l, 2, out a1);
            self.share(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int CompleteTransaction(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            String a1;
            // CompleteTransaction, OpenURL and NativeLog all follow the same single-string
            // pattern: slot 2 is converted to String and nothing is returned to Lua.
            checkType(l, 2, out a1);
            self.CompleteTransaction(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int OpenURL(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            String a1;
            checkType(l, 2, out a1);
            self.OpenURL(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int NativeLog(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            String a1;
            checkType(l, 2, out a1);
            self.NativeLog(a1);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int Reboot(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            self.Reboot();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int IsNeedOrderID(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // The result of IsNeedOrderID is pushed as one value, hence the return of 1.
            var ret = self.IsNeedOrderID();
            pushValue(l, ret);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int CreateInstance_s(IntPtr l)
    {
        try
        {
            // This callback is static: it reads nothing from the stack, so Lua calls it with dot
            // syntax. Nothing CreateInstance produces is pushed; Lua reads the Instance property
            // afterwards to get the object.
            MFSDKWrapper.CreateInstance();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_onLoginSuccess(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            MFSDKWrapper.DelegateLoginSuccess v;
            // checkDelegate converts the Lua value in slot 2 into a DelegateLoginSuccess and
            // returns an operation code. 0 replaces the whole delegate, 1 appends to its
            // invocation list, and 2 removes the matching handler. Any other code leaves the field
            // unchanged.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if(op==0) self.onLoginSuccess = v;
            else if(op==1) self.onLoginSuccess += v;
            else if(op==2) self.onLoginSuccess -= v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_onLoginFailed(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // onLoginFailed uses the DelegateFail type, the same type as onInitFailed, with the
            // same 0/1/2 replace, add and remove rule.
            MFSDKWrapper.DelegateFail v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if(op==0) self.onLoginFailed = v;
            else if(op==1) self.onLoginFailed += v;
            else if(op==2) self.onLoginFailed -= v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_sdkInterface(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // Pushes the current sdkInterface object; Lua receives whatever the field holds,
            // including nil when it is unset.
            pushValue(l, self.sdkInterface);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_sdkInterface(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            SDKInterface v;
            // Slot 2 must convert to SDKInterface; a successful conversion overwrites the previous
            // value without any other handling.
            checkType(l, 2, out v);
            self.sdkInterface = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_onInitFailed(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            MFSDKWrapper.DelegateFail v;
            // Same op-code handling as the login handlers, applied to onInitFailed.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if(op==0) self.onInitFailed = v;
            else if(op==1) self.onInitFailed += v;
            else if(op==2) self.onInitFailed -= v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_onInitSuccess(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            MFSDKWrapper.DelegateInitSuccess v;
            // Same op-code handling, using the DelegateInitSuccess type for onInitSuccess.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if(op==0) self.onInitSuccess = v;
            else if(op==1) self.onInitSuccess += v;
            else if(op==2) self.onInitSuccess -= v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_checkAppUpdateResult(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // checkAppUpdateResult is a plain string field, readable and writable from Lua through
            // this getter and the setter below.
            pushValue(l, self.checkAppUpdateResult);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_checkAppUpdateResult(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            String v;
            checkType(l, 2, out v);
            self.checkAppUpdateResult = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_channelUsername(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // channelUsername follows the same read/write string pattern.
            pushValue(l, self.channelUsername);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_channelUsername(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            String v;
            checkType(l, 2, out v);
            self.channelUsername = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_sdkChannelId(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // sdkChannelId follows the same read/write string pattern.
            pushValue(l, self.sdkChannelId);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_sdkChannelId(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            String v;
            checkType(l, 2, out v);
            self.sdkChannelId = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Instance(IntPtr l)
    {
        try
        {
            // This getter reads no receiver, so Lua gets the static MFSDKWrapper.Instance without
            // needing an object first.
            pushValue(l, MFSDKWrapper.Instance);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_Channel(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // Channel, MacAddr and AppId get only getters in reg, so Lua can read them but has no
            // way to assign them.
            pushValue(l, self.Channel);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_MacAddr(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            pushValue(l, self.MacAddr);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_AppId(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            pushValue(l, self.AppId);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_SDKUserID(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            // SDKUserID is both readable and writable from Lua, unlike the neighbouring read-only
            // identifiers.
            pushValue(l, self.SDKUserID);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_SDKUserID(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            String v;
            checkType(l, 2, out v);
            self.SDKUserID = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int get_LoginType(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            pushValue(l, self.LoginType);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    public static int set_LoginType(IntPtr l)
    {
        try
        {
            var self = (MFSDKWrapper) checkSelf(l);
            Int32 v;
            // The value in slot 2 is converted to Int32 before being stored in LoginType.
            checkType(l, 2, out v);
            self.LoginType = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    /// <summary>
    /// Must run against a Lua state before scripts use MFSDKWrapper. The order is fixed:
    /// getTypeTable opens the table, each addMember adds to it, and createTypeMetatable finishes
    /// it. Adding a member after the metatable is created would not go through this sequence.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "MFSDKWrapper");
        // Each plain addMember entry exposes the callback under its own method name, so Lua calls
        // them as wrapper:load(), wrapper:Pay(p), and so on.
        addMember(l, load);
        addMember(l, getChannel);
        addMember(l, IsAppstore);
        addMember(l, getChannelName);
        addMember(l, init);
        addMember(l, Login);
        addMember(l, SwitchAccount);
        addMember(l, Logout);
        addMember(l, Exit);
        addMember(l, SubmitExtraData);
        addMember(l, Pay);
        addMember(l, supportShare);
        addMember(l, shareTo);
        addMember(l, share);
        addMember(l, CompleteTransaction);
        addMember(l, OpenURL);
        addMember(l, NativeLog);
        addMember(l, Reboot);
        addMember(l, IsNeedOrderID);
        addMember(l, CreateInstance_s);
        // The four handler properties are registered with a null getter. Lua can assign, add or
        // remove handlers but cannot read the delegate back. The final true marks each as an
        // instance member.
        addMember(l, "onLoginSuccess", null, set_onLoginSuccess, true);
        addMember(l, "onLoginFailed", null, set_onLoginFailed, true);
        addMember(l, "sdkInterface", get_sdkInterface, set_sdkInterface, true);
        addMember(l, "onInitFailed", null, set_onInitFailed, true);
        addMember(l, "onInitSuccess", null, set_onInitSuccess, true);
        addMember(l, "checkAppUpdateResult", get_checkAppUpdateResult, set_checkAppUpdateResult, true);
        addMember(l, "channelUsername", get_channelUsername, set_channelUsername, true);
        addMember(l, "sdkChannelId", get_sdkChannelId, set_sdkChannelId, true);
        // Instance is the only member registered with false, meaning static, which matches
        // get_Instance reading no receiver.
        addMember(l, "Instance", get_Instance, null, false);
        addMember(l, "Channel", get_Channel, null, true);
        addMember(l, "MacAddr", get_MacAddr, null, true);
        addMember(l, "AppId", get_AppId, null, true);
        addMember(l, "SDKUserID", get_SDKUserID, set_SDKUserID, true);
        addMember(l, "LoginType", get_LoginType, set_LoginType, true);
        // Passing constructor here makes calling the MFSDKWrapper type from Lua run the
        // constructor callback above and yield a new object.
        createTypeMetatable(l, constructor, typeof (MFSDKWrapper));
    }
}
