/// <summary>
/// Exposes a StateMainLoading object to Lua through SLua. Each static wrapper takes the Lua state
/// pointer and reads the target instance from stack slot 1 and any arguments from the slots after
/// it. It then calls the matching instance member, pushes a result if there is one, and returns how
/// many values it pushed. The six members progress, progressBase, progressStep, tips, error and
/// exceptionOccur each get a getter and setter pair. Every wrapper catches any exception and
/// reports its text to Lua as an error, so no exception crosses back into native code. Lua sees
/// none of this until reg has run against a state.
/// </summary>
public class Lua_StateMainLoading : SLua.LuaObject {
    public Lua_StateMainLoading() {}
    /// <summary>
    /// Runs when Lua constructs a StateMainLoading. It reads no arguments, so any values Lua passes
    /// are ignored, and it returns 1 for the one new instance it pushed. The MonoPInvokeCallback
    /// attribute lets native Lua call this static method back on ahead-of-time compiled platforms.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try {
                        StateMainLoading o;
                        o=new StateMainLoading();
                        pushValue(l,o);
          return 1;

        }
        catch(System.Exception e) {
          // luaL_error raises the exception text, stack trace included, as a Lua error at the
          // caller. The return after it reports zero results.
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
        
    /// <summary>
    /// Lua calls this as state:GetGlobalProgress(). The float result is pushed as a Lua number, and
    /// returning 1 tells Lua that one value is on the stack.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetGlobalProgress(System.IntPtr l) {
        try {
                        // checkSelf reads slot 1, which holds the object written before the colon
                        // in Lua. A value of another type fails the cast, and the catch reports
                        // that as a Lua error.
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.Single ret=self.GetGlobalProgress();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Pushes nothing and returns 0, so the Lua call yields no results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int SetGlobalProgress(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.Single a1;
                        // Slot 2 holds the first explicit argument because slot 1 is the instance.
                        // checkType converts the Lua number there into a float.
                        checkType(l,2,out a1);
                        self.SetGlobalProgress(a1);
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Forwards a float and a string to the instance and returns no results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int UpdateProgress(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.Single a1;
                        // Arguments are read in the same order as the C# parameters: for
                        // state:UpdateProgress(0.5, "text"), slot 2 gives 0.5 as a1 and slot 3
                        // gives "text" as a2.
                        checkType(l,2,out a1);
                        System.String a2;
                        checkType(l,3,out a2);
                        self.UpdateProgress(a1, a2);
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Forwards one string from slot 2 to the instance's OnException. The wrapper itself does not
    /// read or write the error or exceptionOccur members.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int OnException(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.String a1;
                        checkType(l,2,out a1);
                        self.OnException(a1);
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Takes nothing but the instance in slot 1 and returns no results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int OnEnter(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        self.OnEnter();
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Same shape as OnEnter: the instance from slot 1, no arguments, no results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int OnUserLogout(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        self.OnUserLogout();
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Takes one argument, which checkType converts from slot 2 to a LoginResultBrief before the
    /// call.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int OnUserSwitchAccountSuc(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        LoginResultBrief a1;
                        checkType(l,2,out a1);
                        self.OnUserSwitchAccountSuc(a1);
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Pushes the enumerator returned by AsyncOnEnter as one value. This wrapper never advances it,
    /// so stepping through it is left to whatever receives it in Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int AsyncOnEnter(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.Collections.IEnumerator ret=self.AsyncOnEnter();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// For state:PlayTips(t, 3), the Lua table t in slot 2 becomes a1 and 3 in slot 3 becomes the
    /// integer a2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int PlayTips(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        SLua.LuaTable a1;
                        checkType(l,2,out a1);
                        System.Int32 a2;
                        checkType(l,3,out a2);
                        self.PlayTips(a1, a2);
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Takes no arguments and returns no results. Any exception thrown while loading surfaces in
    /// Lua through the catch below.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int LoadTemplates(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        self.LoadTemplates();
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Takes only the instance and returns no results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int OnExit(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        self.OnExit();
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Getter that reg registers under the name progress. Reading state.progress in Lua calls it
    /// with the instance in slot 1, and it pushes the current float.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_progress(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        pushValue(l,self.progress);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// The assignment state.progress = 0.25 calls this with the instance in slot 1 and 0.25 in slot
    /// 2. This wrapper stores the value with no range check of its own.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_progress(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.Single v;
                        checkType(l,2,out v);
                        self.progress=v;
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Getter registered as progressBase; it pushes the float the same way get_progress does.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_progressBase(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        pushValue(l,self.progressBase);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Stores the float from slot 2 into progressBase, with no check made here.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_progressBase(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.Single v;
                        checkType(l,2,out v);
                        self.progressBase=v;
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Getter registered as progressStep; it pushes the current float.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_progressStep(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        pushValue(l,self.progressStep);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Assigning state.progressStep in Lua arrives here with the new value in slot 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_progressStep(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.Single v;
                        checkType(l,2,out v);
                        self.progressStep=v;
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Getter registered as tips; it pushes the string member.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_tips(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        pushValue(l,self.tips);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Stores the value converted from slot 2 into tips.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_tips(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.String v;
                        checkType(l,2,out v);
                        self.tips=v;
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Getter registered as error; it pushes the string member.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_error(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        pushValue(l,self.error);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Lets Lua overwrite error directly, independently of the OnException wrapper.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_error(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.String v;
                        checkType(l,2,out v);
                        self.error=v;
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Getter registered as exceptionOccur; it pushes the boolean as a Lua boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_exceptionOccur(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        pushValue(l,self.exceptionOccur);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Converts slot 2 to a Boolean before storing it in exceptionOccur.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_exceptionOccur(System.IntPtr l) {
        try {
                        StateMainLoading self=(StateMainLoading)checkSelf(l);
                        System.Boolean v;
                        checkType(l,2,out v);
                        self.exceptionOccur=v;
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Must run once per Lua state before any Lua code touches StateMainLoading. getTypeTable opens
    /// the table named StateMainLoading, each addMember attaches one wrapper, and
    /// createTypeMetatable closes the table.
    /// </summary>
    static public void reg(System.IntPtr l) {
        getTypeTable(l, "StateMainLoading");
        // Plain method entries take their Lua names from the wrapper methods, so renaming a
        // wrapper also renames what Lua calls.
        addMember(l,GetGlobalProgress);
        addMember(l,SetGlobalProgress);
        addMember(l,UpdateProgress);
        addMember(l,OnException);
        addMember(l,OnEnter);
        addMember(l,OnUserLogout);
        addMember(l,OnUserSwitchAccountSuc);
        addMember(l,AsyncOnEnter);
        addMember(l,PlayTips);
        addMember(l,LoadTemplates);
        addMember(l,OnExit);
        // Members are given explicit names with a getter and a setter. These strings must match
        // the names Lua code reads and writes.
        addMember(l,"progress",get_progress,set_progress,true);
        addMember(l,"progressBase",get_progressBase,set_progressBase,true);
        addMember(l,"progressStep",get_progressStep,set_progressStep,true);
        addMember(l,"tips",get_tips,set_tips,true);
        addMember(l,"error",get_error,set_error,true);
        addMember(l,"exceptionOccur",get_exceptionOccur,set_exceptionOccur,true);
        // Registers the constructor for StateMainLoading and passes typeof(ScreenView) as the
        // parent type, so lookups that miss here can reach the members registered for ScreenView.
        createTypeMetatable(l,constructor, typeof(StateMainLoading),typeof(ScreenView));
    }
}
