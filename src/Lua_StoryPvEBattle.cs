/// <summary>
/// Exposes a StoryPvEBattle object to Lua through SLua. Each wrapper reads the instance from stack
/// slot 1 and its arguments from the slots after it, calls the instance member, pushes any result
/// and returns the count pushed. Every wrapper that has a return value pushes exactly one result,
/// including the object arrays, which reach Lua as one value rather than as several results. setup
/// is the only wrapper that turns a Lua function into a C# delegate. Lua can use the type only
/// after reg has bound the wrappers to the StoryPvEBattle table with UnityBaseBattle as parent.
/// </summary>
public class Lua_StoryPvEBattle : SLua.LuaObject {
    public Lua_StoryPvEBattle() {}
    /// <summary>
    /// Runs when Lua constructs a StoryPvEBattle. It reads no arguments and returns 1 for the new
    /// instance it pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof (LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try {
                        StoryPvEBattle o;
                        o=new StoryPvEBattle();
                        pushValue(l,o);
          return 1;

        }
        catch(System.Exception e) {
          // The exception text becomes a Lua error, and zero results are reported.
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
        
    /// <summary>
    /// Lua calls this as battle:setup(data, fn). Slot 2 becomes the StoryPvEData, and the Lua
    /// function in slot 3 arrives as a BattleStopHandler.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int setup(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        StoryPvEData a1;
                        checkType(l,2,out a1);
                        StoryPvEBattle.BattleStopHandler a2;
                        // checkDelegate wraps the Lua function as a C# delegate, so the instance
                        // receives something it can invoke that runs Lua code.
                        SLua.LuaDelegation.checkDelegate(l,3,out a2);
                        self.setup(a1,a2);
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Takes one integer from slot 2 and pushes the HeroMonsterConfig the instance returns as one
    /// result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetOurRescueMonster(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.Int32 a1;
                        checkType(l,2,out a1);
                        HeroMonsterConfig ret=self.GetOurRescueMonster(a1);
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Mirrors GetOurRescueMonster for the enemy side: an integer from slot 2 in, one
    /// HeroMonsterConfig out.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetEnemyRescueMonster(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.Int32 a1;
                        checkType(l,2,out a1);
                        HeroMonsterConfig ret=self.GetEnemyRescueMonster(a1);
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// For battle:LoadBattleSingle(view, true), slot 2 gives the SceneDuelView and slot 3 gives
    /// true as a2. Nothing is returned to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int LoadBattleSingle(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        com.GardeVan.Protocol.SceneDuelView a1;
                        checkType(l,2,out a1);
                        System.Boolean a2;
                        checkType(l,3,out a2);
                        self.LoadBattleSingle(a1,a2);
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Three arguments fill slots 2 to 4 in parameter order: the view, an integer, then a boolean.
    /// If any one cannot be converted, the call ends in a Lua error before OnOneVsOneOver runs.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int OnOneVsOneOver(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        com.GardeVan.Protocol.SceneDuelView a1;
                        checkType(l,2,out a1);
                        System.Int32 a2;
                        checkType(l,3,out a2);
                        System.Boolean a3;
                        checkType(l,4,out a3);
                        self.OnOneVsOneOver(a1,a2,a3);
                        return 0;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// The object array from GetOneHero is pushed as one value, so Lua gets a single result holding
    /// the array and not the elements as separate returns.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetOneHero(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.Object[] ret=self.GetOneHero();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Like GetOneHero, but it passes the integer from slot 2 as the id and still pushes one array
    /// value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetHeroById(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.Int32 a1;
                        checkType(l,2,out a1);
                        System.Object[] ret=self.GetHeroById(a1);
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Enemy counterpart of GetOneHero. It pushes one array value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetOneEnemy(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.Object[] ret=self.GetOneEnemy();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Enemy counterpart of GetHeroById: the integer from slot 2 goes in, and one array value comes
    /// out.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetEnemyById(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.Int32 a1;
                        checkType(l,2,out a1);
                        System.Object[] ret=self.GetEnemyById(a1);
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Pushes the string from GetOurQuality as one Lua string result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetOurQuality(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.String ret=self.GetOurQuality();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Same pattern as GetOurQuality, calling GetOurQualityAdvance instead.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetOurQualityAdvance(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.String ret=self.GetOurQualityAdvance();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Pushes the CommonUI.Display.Image object that the instance returns as one value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetOurImage(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        CommonUI.Display.Image ret=self.GetOurImage();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Enemy counterpart of GetOurQuality; it pushes one string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetEnemyQuality(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.String ret=self.GetEnemyQuality();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Enemy counterpart of GetOurQualityAdvance; it pushes one string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetEnemyQualityAdvance(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.String ret=self.GetEnemyQualityAdvance();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Enemy counterpart of GetOurImage; it pushes one Image value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetEnemyImage(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        CommonUI.Display.Image ret=self.GetEnemyImage();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Takes only the instance and pushes the stage name string as one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetStageName(System.IntPtr l) {
        try {
                        StoryPvEBattle self=(StoryPvEBattle)checkSelf(l);
                        System.String ret=self.GetStageName();
                        pushValue(l,ret);
                        return 1;

        } catch(System.Exception e) {
          LuaInterface.LuaDLL.luaL_error(l, e.ToString());
          return 0;
        }
    }
    /// <summary>
    /// Must run once per Lua state before Lua uses StoryPvEBattle. It attaches each wrapper under
    /// its own method name to the StoryPvEBattle table.
    /// </summary>
    static public void reg(System.IntPtr l) {
        getTypeTable(l, "StoryPvEBattle");
        addMember(l,setup);
        addMember(l,GetOurRescueMonster);
        addMember(l,GetEnemyRescueMonster);
        addMember(l,LoadBattleSingle);
        addMember(l,OnOneVsOneOver);
        addMember(l,GetOneHero);
        addMember(l,GetHeroById);
        addMember(l,GetOneEnemy);
        addMember(l,GetEnemyById);
        addMember(l,GetOurQuality);
        addMember(l,GetOurQualityAdvance);
        addMember(l,GetOurImage);
        addMember(l,GetEnemyQuality);
        addMember(l,GetEnemyQualityAdvance);
        addMember(l,GetEnemyImage);
        addMember(l,GetStageName);
        // Registers the constructor and passes typeof(UnityBaseBattle) as the parent type, so
        // lookups that miss here can reach the members registered for UnityBaseBattle.
        createTypeMetatable(l,constructor, typeof(StoryPvEBattle),typeof(UnityBaseBattle));
    }
}
