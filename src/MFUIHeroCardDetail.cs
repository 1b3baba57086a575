/*
 * Passes a hero to the ShowHeroCard function in the Lua table HeroCardDetailModule.
 */
using SLua;

public class MFUIHeroCardDetail
{
    public static void Show(HeroData hero)
    {
        LuaTable module = XSanguoLuaEngine.Lua.getTable("HeroCardDetailModule");
        LuaFunction func = module["ShowHeroCard"] as LuaFunction;
        func.vcall(hero);
    }
}
