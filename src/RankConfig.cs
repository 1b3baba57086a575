/// <summary>
/// Plain row holding a rank's ID, name, level and hegemony start and end values, two item and
/// salary pairs, and an icon; RoleConfigManager.LoadRanks fills it.
/// </summary>
public class RankConfig
{
    public RankConfig()
    {
    }

    public int ID { get; set; }
    public string Name { get; set; }
    public int LevelStart { get; set; }
    public int LevelEnd { get; set; }
    public int HegemonyStart { get; set; }
    public int HegemonyEnd { get; set; }
    public string ItemID { get; set; }
    public int Salary { get; set; }
    public string ItemID2 { get; set; }
    public int Salary2 { get; set; }
    public string Icon { get; set; }

}
