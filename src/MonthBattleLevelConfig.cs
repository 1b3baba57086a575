/// <summary>
/// Plain data row with an ID, a level, a name, two pairs of item ID and salary, and an icon name,
/// with no logic of its own.
/// </summary>
internal class MonthBattleLevelConfig
{
    public MonthBattleLevelConfig()
    {

    }

    public int ID
    {
        get;
        set;
    }

    public int Lv
    {
        get;
        set;
    }

    public string Name
    {
        get;
        set;
    }

    public string ItemID1
    {
        get;
        set;
    }

    public int Salary1
    {
        get;
        set;
    }

    public string ItemID2
    {
        get;
        set;
    }

    public int Salary2
    {
        get;
        set;
    }

    public string Icon
    {
        get;
        set;
    }
}
