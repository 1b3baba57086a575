/// <summary>
/// Holds an old and a new level, and Show passes both to the Lua class method ShowLevelUp through
/// LuaSupport.
/// </summary>
public class PlayerLevelUpUI
{
    private int mOldLevel;

    private int mNewLevel;

    public PlayerLevelUpUI(int oldLevel, int newLevel)
    {
        this.mOldLevel = oldLevel;
        this.mNewLevel = newLevel;
    }

    public void Show()
    {
        LuaSupport.CallLuaClassStaticMethod("script.State.StateMain.RoleLevelUpUI", "ShowLevelUp", new object[]
		{
			this.mOldLevel, 
			this.mNewLevel
		});
    }
}
