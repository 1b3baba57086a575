using CommonUI_Unity3D.Impl;
using SLua;

/// <summary>
/// The game's Lua. Init makes a new Lua state, with every binding registered, whose modules are
/// read through the game's file systems (the module script.common.HelpInfoUI is the file
/// /script/common/HelpInfoUI.lua); Launch runs the boot script, BOOT_SCRIPT. Init runs again on
/// every return to the login screen and starts the scripts over with a new state.
/// </summary>
public class XSanguoLuaEngine
{
    public const string BOOT_SCRIPT = "script.main";

    private static XSanguoLuaEngine instance;

    public static XSanguoLuaEngine Instance
    {
        get
        {
            if (instance == null)
                instance = new XSanguoLuaEngine();
            return instance;
        }
    }

    /// <summary>The current Lua state; null before Init.</summary>
    public static LuaState Lua { get; private set; }

    /// <summary>
    /// The old state is not closed: C# objects may still hold its functions, and calling into a
    /// closed state would bring the program down.
    /// </summary>
    public void Init()
    {
        LuaState.scriptLoader = ReadScript;
        Lua = new LuaState();
    }

    /// <summary>The boot script is game data: where the file systems hold none, there is nothing to run.</summary>
    public void Launch()
    {
        if (ReadScript(BOOT_SCRIPT) == null)
        {
            Debuger.LogWarning("no boot script " + BOOT_SCRIPT);
            return;
        }
        Lua.doFile(BOOT_SCRIPT);
    }

    static byte[] ReadScript(string module)
    {
        return UnityDriver.LoadData("/" + module.Replace('.', '/') + ".lua");
    }
}
