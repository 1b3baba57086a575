/// <summary>
/// Kind of loader BattleMgr uses for battle resources; set from Lua (Lua_BattleMgr), never named
/// in C#.
/// </summary>
public enum LoaderType
{
}
