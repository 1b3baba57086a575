/// <summary>
/// Holds a maximum skill point count and a cooldown in seconds.
/// </summary>
public class HeroSkillPointConfig
{
    public HeroSkillPointConfig()
    {
    }
    public int maxPoint
    {
        get;
        set;
    }
    public int cdSeconds
    {
        get;
        set;
    }
}
