/*
 * Exposes the GameSession component to Lua scripts through SLua. Each static function here is a
 * Lua-callable entry point that takes the GameSession from stack slot 1 and converts the later
 * slots into C# arguments, then calls the matching member and pushes any result back. The plain
 * methods, the two write-only delegate properties, the read/write fields, the read-only state and
 * the static Instance are all tied to the type by reg, which must run on a Lua state before any
 * script touches GameSession. Every entry point turns a thrown C# exception into a Lua error that
 * carries the exception text, so failures surface in the calling script instead of escaping into
 * native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own. Every member is static and works only on the values found on the Lua
/// stack passed in as l.
/// </summary>
public class Lua_GameSession : SLua.LuaObject
{
    /// <summary>
    /// The attribute lets native Lua call this static method when the player is compiled ahead of
    /// time, and every entry point below carries it for the same reason. The int each one returns
    /// is the number of values it leaves on the Lua stack for the caller, as the Lua C API
    /// requires.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Awake(IntPtr l)
    {
        // The whole body sits in try so that no managed exception unwinds through the native Lua
        // frames that called in.
        try
        {
            // Slot 1 is the object the script called through, as in session:Awake(). The cast to
            // GameSession throws if that slot holds some other type, and the catch below reports
            // it.
            GameSession self = (GameSession)checkSelf(l);
            self.Awake();
            // Returning 0 tells Lua that this call yields no values.
            return 0;
        }
        catch (Exception e)
        {
            // luaL_error raises a Lua error from the full exception text. Exception.ToString
            // includes the stack trace, so the script sees where the C# side failed.
            LuaDLL.luaL_error(l, e.ToString());
            // This return only satisfies the C# signature. The Lua error raised on the line above
            // is what the script receives.
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Update(IntPtr l)
    {
        try
        {
            // Same pattern as Awake: there are no arguments past self and nothing is pushed back.
            GameSession self = (GameSession)checkSelf(l);
            self.Update();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Dispose(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // Dispose is called directly on the instance. This wrapper does not clear or
            // invalidate the Lua reference, so later calls through the same userdata still reach
            // this object.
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
    public static int connect(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // connect takes no arguments beyond self, unlike doconnect below, which needs a bool.
            self.connect();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int doconnect(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            bool flag;
            // Slot 2 is read as the bool that is passed on to doconnect, as in
            // session:doconnect(true).
            checkType(l, 2, out flag);
            self.doconnect(flag);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int disconnect(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            self.disconnect();
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int close(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            string reason;
            // The reason string comes from slot 2 and is forwarded unchanged to close.
            checkType(l, 2, out reason);
            self.close(reason);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int onSessionException(IntPtr l)
    {
        try
        {
            // lua_gettop returns the number of values on the stack, self included, and that count
            // picks the overload. session:onSessionException(ex) gives 2, and
            // session:onSessionException(ex, true) gives 3.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                GameSession self = (GameSession)checkSelf(l);
                Ice.Exception ex;
                // checkType<Ice.Exception> converts the userdata in slot 2 into the typed local
                // before the one-argument overload is called.
                checkType<Ice.Exception>(l, 2, out ex);
                self.onSessionException(ex);
                return 0;
            }
            // Three slots select the two-argument overload. The exception again comes from slot 2
            // and the bool from slot 3.
            if (argc == 3)
            {
                GameSession self = (GameSession)checkSelf(l);
                Ice.Exception ex;
                checkType<Ice.Exception>(l, 2, out ex);
                bool flag;
                checkType(l, 3, out flag);
                self.onSessionException(ex, flag);
                return 0;
            }
            // Any other count, such as a bare session:onSessionException() with 1 slot or a call
            // with four arguments, is reported as an error. No overload is guessed.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetExceptionTips(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.Exception ex;
            checkType<Ice.Exception>(l, 2, out ex);
            // The tip text is computed from the exception in slot 2 and pushed as a Lua string.
            // The 1 returned below makes it the call's single result.
            string tips = self.GetExceptionTips(ex);
            pushValue(l, tips);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int queueAsyncTask(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            AsyncTask task;
            // checkType<AsyncTask> takes the task object from slot 2. queueAsyncTask receives that
            // object itself; this wrapper makes no copy.
            checkType<AsyncTask>(l, 2, out task);
            self.queueAsyncTask(task);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int InitGameSession(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            GameSession.InitExceptionCallback callback;
            // SLua's delegate bridge builds the InitExceptionCallback from the Lua value in slot
            // 2, so a Lua function can serve as the callback.
            SLua.LuaDelegation.checkDelegate(l, 2, out callback);
            System.Collections.IEnumerator routine = self.InitGameSession(callback);
            // The enumerator is pushed as a plain object. This wrapper neither starts nor advances
            // it, so whoever receives it on the Lua side decides how it runs.
            pushValue(l, (object)routine);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int initSession(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            StateMainLoading stateLoading;
            // Slot 2 supplies the StateMainLoading object that is handed to initSession.
            checkType<StateMainLoading>(l, 2, out stateLoading);
            System.Collections.IEnumerator routine = self.initSession(stateLoading);
            // As with InitGameSession, the returned enumerator goes back to Lua unstarted, as the
            // single result.
            pushValue(l, (object)routine);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getSessionTimeout(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            int timeout = self.getSessionTimeout();
            // The int timeout is pushed as a Lua number and returned as the only result.
            pushValue(l, timeout);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetLuaListener(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            object listener;
            // checkType<object> takes whatever value sits in slot 2, so this wrapper places no
            // type restriction on what SetLuaListener receives.
            checkType<object>(l, 2, out listener);
            self.SetLuaListener(listener);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int luaQueueCall(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            SLua.LuaFunction func;
            // Slots 2 to 4 hold Lua functions wrapped as SLua.LuaFunction, in the fixed order
            // call, success handler, timeout handler. Reordering them at a call site swaps their
            // roles silently.
            checkType(l, 2, out func);
            SLua.LuaFunction successHandler;
            checkType(l, 3, out successHandler);
            SLua.LuaFunction timeoutHandler;
            checkType(l, 4, out timeoutHandler);
            bool brag;
            // Slot 5 is the bool flag passed as the last argument of luaQueueCall.
            checkType(l, 5, out brag);
            self.luaQueueCall(func, successHandler, timeoutHandler, brag);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int luaQueueCall2(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            SLua.LuaFunction func;
            checkType(l, 2, out func);
            SLua.LuaFunction successHandler;
            checkType(l, 3, out successHandler);
            SLua.LuaFunction timeoutHandler;
            checkType(l, 4, out timeoutHandler);
            int maxCallTimes;
            // maxCallTimes is read from slot 5 as an int and callInterval from slot 6 as a float.
            // A call such as session:luaQueueCall2(f, ok, late, 3, 0.5) passes 3 and 0.5.
            checkType(l, 5, out maxCallTimes);
            float callInterval;
            checkType(l, 6, out callInterval);
            self.luaQueueCall2(func, successHandler, timeoutHandler, maxCallTimes, callInterval);
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Invoke(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx proxy;
            // The arguments are the target proxy, the operation name and an output stream, in
            // slots 2, 3 and 4. createOutStream returns the same Ice.OutputStream type that is
            // expected here.
            checkType<Ice.ObjectPrx>(l, 2, out proxy);
            string method;
            checkType(l, 3, out method);
            Ice.OutputStream stream;
            checkType<Ice.OutputStream>(l, 4, out stream);
            AsyncTaskLua.TaskParams taskParams = self.Invoke(proxy, method, stream);
            // The TaskParams result is boxed and pushed as the single return value.
            pushValue(l, (object)taskParams);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetFacetProxy(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx proxy;
            checkType<Ice.ObjectPrx>(l, 2, out proxy);
            string name;
            checkType(l, 3, out name);
            // The base proxy and the facet name go in, and the resulting ObjectPrx is pushed back.
            // It has the same type that Invoke accepts in slot 2.
            Ice.ObjectPrx facet = self.GetFacetProxy(proxy, name);
            pushValue(l, (object)facet);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int createOutStream(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // No arguments are read past self. The new stream is returned to Lua as userdata so
            // the script can fill it and pass it to Invoke.
            Ice.OutputStream stream = self.createOutStream();
            pushValue(l, (object)stream);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddCallback(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            SLua.LuaFunction function;
            // AddCallback reads the function from slot 2 and the name string from slot 3.
            checkType(l, 2, out function);
            string name;
            checkType(l, 3, out name);
            IntPtr handle = self.AddCallback(function, name);
            // The IntPtr result is boxed before pushing, so Lua holds it as an opaque userdata
            // value.
            pushValue(l, (object)handle);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddCallbackFacet(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            string facet;
            // The order is reversed compared with AddCallback: here the facet string is slot 2 and
            // the function is slot 3. Swapping them at a call site makes checkType fail.
            checkType(l, 2, out facet);
            SLua.LuaFunction function;
            checkType(l, 3, out function);
            IntPtr handle = self.AddCallbackFacet(facet, function);
            pushValue(l, (object)handle);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateAsyncTask_s(IntPtr l)
    {
        try
        {
            // This is a static method, so there is no self, and its arguments start at slot 1
            // rather than 2. CreateAsyncTask_s(msg, id) reads msg from slot 1 and id from slot 2.
            string message;
            checkType(l, 1, out message);
            int gsid;
            checkType(l, 2, out gsid);
            // The task comes from the static GameSession.CreateAsyncTask, so no session instance
            // is involved.
            AsyncTask task = GameSession.CreateAsyncTask(message, gsid);
            pushValue(l, task);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_OnJumpToVIP(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            GameSession.DelegateJumpToVIP handler;
            // checkDelegate returns an operation code together with the delegate. The branches
            // below read 0 as replace, 1 as add to the invocation list and 2 as remove from it.
            int op = SLua.LuaDelegation.checkDelegate(l, 2, out handler);
            if (op == 0)
            {
                // Plain assignment drops every handler that was already attached, including
                // handlers added from C#.
                self.OnJumpToVIP = handler;
            }
            else if (op == 1)
            {
                self.OnJumpToVIP += handler;
            }
            else if (op == 2)
            {
                // Removal detaches only a handler equal to one already in the list. If none
                // matches, the event is left as it was.
                self.OnJumpToVIP -= handler;
            }
            // Any other operation code falls through and changes nothing.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_onStateChange(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            GameSession.DelegateStateChange handler;
            // onStateChange gets the same three-way handling as OnJumpToVIP: replace on 0, add on
            // 1, remove on 2.
            int op = SLua.LuaDelegation.checkDelegate(l, 2, out handler);
            if (op == 0)
            {
                self.onStateChange = handler;
            }
            else if (op == 1)
            {
                self.onStateChange += handler;
            }
            else if (op == 2)
            {
                self.onStateChange -= handler;
            }
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get__requestQueue(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // The field is pushed without an (object) cast, so SLua picks its push overload from
            // the declared AsyncRequestQueue type.
            pushValue(l, self._requestQueue);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set__requestQueue(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            AsyncRequestQueue value;
            checkType<AsyncRequestQueue>(l, 2, out value);
            // Assigning replaces the queue reference outright. Nothing here drains or moves
            // pending requests from the previous queue.
            self._requestQueue = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_role(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // The proxy is cast to object before pushing, so SLua's generic object path wraps it
            // as userdata. The proxy getters below follow the same pattern.
            pushValue(l, (object)self.role);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_role(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            // The new value comes from slot 2, because an assignment such as session.role = p
            // arrives as (self, p). The same holds for every setter below.
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.role = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_copy(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // The copy proxy is exposed exactly like role: the getter pushes it boxed and the
            // setter stores the ObjectPrx from slot 2.
            pushValue(l, (object)self.copy);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_copy(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.copy = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_timePvE(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.timePvE);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_timePvE(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            // Only the base Ice.ObjectPrx type is checked, so any proxy object passes this setter
            // regardless of which interface it targets.
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.timePvE = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_northBattle(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.northBattle);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_northBattle(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.northBattle = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_pvp(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.pvp);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_pvp(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.pvp = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_pillage(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.pillage);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_pillage(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.pillage = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_item(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.item);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_item(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.item = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_equip(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.equip);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_equip(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.equip = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_formation(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // The getter pushes the current field value; a later reassignment from Lua or C# is
            // not reflected in values already handed out.
            pushValue(l, (object)self.formation);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_formation(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.formation = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_sns(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.sns);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_sns(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.sns = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_trader(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.trader);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_trader(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.trader = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_chat(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.chat);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_chat(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.chat = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_ladder(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.ladder);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_ladder(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.ladder = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_faction(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.faction);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_faction(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.faction = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_auction(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.auction);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_auction(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.auction = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_hero(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.hero);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_hero(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.hero = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_clientLog(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.clientLog);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_clientLog(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.clientLog = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_events(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.events);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_events(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.events = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_tournament(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, (object)self.tournament);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_tournament(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            Ice.ObjectPrx value;
            checkType<Ice.ObjectPrx>(l, 2, out value);
            self.tournament = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_roleCallback(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // roleCallback holds an IntPtr, the same type that AddCallback and AddCallbackFacet
            // return, and it is pushed boxed like those results.
            pushValue(l, (object)self.roleCallback);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_roleCallback(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            IntPtr value;
            // checkType<IntPtr> reads the handle back from slot 2 and stores it unchanged.
            checkType<IntPtr>(l, 2, out value);
            self.roleCallback = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_disconnectInitiative(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // It is pushed without an object cast, so the bool reaches Lua through the bool
            // overload instead of being boxed as userdata.
            pushValue(l, self.disconnectInitiative);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_disconnectInitiative(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            bool value;
            // Slot 2 is read as a bool and written straight into disconnectInitiative.
            checkType(l, 2, out value);
            self.disconnectInitiative = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_server(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // server is boxed like the proxy fields, so Lua sees ServerInfo as userdata.
            pushValue(l, (object)self.server);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_server(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            ServerInfo value;
            // checkType<ServerInfo> converts slot 2, so that slot must hold a value SLua can map
            // to ServerInfo.
            checkType<ServerInfo>(l, 2, out value);
            self.server = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_uid(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // uid is pushed through the string overload, without an object cast, so Lua receives
            // it as a string value.
            pushValue(l, self.uid);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_uid(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            self.uid = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_token(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            pushValue(l, self.token);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_token(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            string value;
            checkType(l, 2, out value);
            // The token is stored exactly as Lua passes it. This wrapper does no trimming or
            // validation.
            self.token = value;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_state(IntPtr l)
    {
        try
        {
            GameSession self = (GameSession)checkSelf(l);
            // The enum is cast to int and pushed with pushEnum, so Lua sees its numeric value. reg
            // registers no setter for state, which leaves it read-only from Lua.
            pushEnum(l, (int)self.state);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Instance(IntPtr l)
    {
        try
        {
            // There is no checkSelf here because Instance is static. Scripts read it from the
            // type, as in GameSession.Instance.
            pushValue(l, GameSession.Instance);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// getTypeTable opens the type's table, each addMember adds an entry to it, and
    /// createTypeMetatable finishes it. Any new member must be added between those calls.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "GameSession");
        // Method entries come first, each wrapped in a LuaCSFunction delegate and added without an
        // explicit name.
        addMember(l, new LuaCSFunction(Awake));
        addMember(l, new LuaCSFunction(Update));
        addMember(l, new LuaCSFunction(Dispose));
        addMember(l, new LuaCSFunction(connect));
        addMember(l, new LuaCSFunction(doconnect));
        addMember(l, new LuaCSFunction(disconnect));
        addMember(l, new LuaCSFunction(close));
        addMember(l, new LuaCSFunction(onSessionException));
        addMember(l, new LuaCSFunction(GetExceptionTips));
        addMember(l, new LuaCSFunction(queueAsyncTask));
        addMember(l, new LuaCSFunction(InitGameSession));
        addMember(l, new LuaCSFunction(initSession));
        addMember(l, new LuaCSFunction(getSessionTimeout));
        addMember(l, new LuaCSFunction(SetLuaListener));
        addMember(l, new LuaCSFunction(luaQueueCall));
        addMember(l, new LuaCSFunction(luaQueueCall2));
        addMember(l, new LuaCSFunction(Invoke));
        addMember(l, new LuaCSFunction(GetFacetProxy));
        addMember(l, new LuaCSFunction(createOutStream));
        addMember(l, new LuaCSFunction(AddCallback));
        addMember(l, new LuaCSFunction(AddCallbackFacet));
        addMember(l, new LuaCSFunction(CreateAsyncTask_s));
        // The two events get a setter but a null getter, so Lua can attach or detach handlers but
        // cannot read the delegate back.
        addMember(l, "OnJumpToVIP", null, new LuaCSFunction(set_OnJumpToVIP), true);
        addMember(l, "onStateChange", null, new LuaCSFunction(set_onStateChange), true);
        // Each field entry takes a Lua name, a getter, a setter and a final true that marks it as
        // an instance member.
        addMember(l, "_requestQueue", new LuaCSFunction(get__requestQueue), new LuaCSFunction(set__requestQueue), true);
        addMember(l, "role", new LuaCSFunction(get_role), new LuaCSFunction(set_role), true);
        addMember(l, "copy", new LuaCSFunction(get_copy), new LuaCSFunction(set_copy), true);
        addMember(l, "timePvE", new LuaCSFunction(get_timePvE), new LuaCSFunction(set_timePvE), true);
        addMember(l, "northBattle", new LuaCSFunction(get_northBattle), new LuaCSFunction(set_northBattle), true);
        addMember(l, "pvp", new LuaCSFunction(get_pvp), new LuaCSFunction(set_pvp), true);
        addMember(l, "pillage", new LuaCSFunction(get_pillage), new LuaCSFunction(set_pillage), true);
        addMember(l, "item", new LuaCSFunction(get_item), new LuaCSFunction(set_item), true);
        addMember(l, "equip", new LuaCSFunction(get_equip), new LuaCSFunction(set_equip), true);
        addMember(l, "formation", new LuaCSFunction(get_formation), new LuaCSFunction(set_formation), true);
        addMember(l, "sns", new LuaCSFunction(get_sns), new LuaCSFunction(set_sns), true);
        addMember(l, "trader", new LuaCSFunction(get_trader), new LuaCSFunction(set_trader), true);
        addMember(l, "chat", new LuaCSFunction(get_chat), new LuaCSFunction(set_chat), true);
        addMember(l, "ladder", new LuaCSFunction(get_ladder), new LuaCSFunction(set_ladder), true);
        addMember(l, "faction", new LuaCSFunction(get_faction), new LuaCSFunction(set_faction), true);
        addMember(l, "auction", new LuaCSFunction(get_auction), new LuaCSFunction(set_auction), true);
        addMember(l, "hero", new LuaCSFunction(get_hero), new LuaCSFunction(set_hero), true);
        addMember(l, "clientLog", new LuaCSFunction(get_clientLog), new LuaCSFunction(set_clientLog), true);
        addMember(l, "events", new LuaCSFunction(get_events), new LuaCSFunction(set_events), true);
        addMember(l, "tournament", new LuaCSFunction(get_tournament), new LuaCSFunction(set_tournament), true);
        addMember(l, "roleCallback", new LuaCSFunction(get_roleCallback), new LuaCSFunction(set_roleCallback), true);
        addMember(l, "disconnectInitiative", new LuaCSFunction(get_disconnectInitiative), new LuaCSFunction(set_disconnectInitiative), true);
        addMember(l, "server", new LuaCSFunction(get_server), new LuaCSFunction(set_server), true);
        addMember(l, "uid", new LuaCSFunction(get_uid), new LuaCSFunction(set_uid), true);
        addMember(l, "token", new LuaCSFunction(get_token), new LuaCSFunction(set_token), true);
        // state gets a null setter, so an assignment from Lua has no C# target.
        addMember(l, "state", new LuaCSFunction(get_state), null, true);
        // Instance is the only entry passed false, which registers it on the type rather than on
        // each object.
        addMember(l, "Instance", new LuaCSFunction(get_Instance), null, false);
        // The metatable is built for GameSession with MonoBehaviour passed as its base type. The
        // null in the second position means no constructor function is supplied to Lua.
        createTypeMetatable(l, null, typeof(GameSession), typeof(UnityEngine.MonoBehaviour));
    }
}
