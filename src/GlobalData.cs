/*
 * Keeps game-wide state in a lazily created singleton: the game camera, the player's saved info,
 * and helpers that convert between Unix-second integers and local DateTime values. The SavedInfo
 * setters update the in-memory property and also write the same value to PlayerPrefs under a fixed
 * key.
 */
using UnityEngine;

public class GlobalData 
{
	private static GlobalData g_this;
	public static GlobalData Instance
	{
		get
		{
			if(g_this == null)
			{
				g_this = new GlobalData();
			}
			return g_this;
		}
	}
	
    public Camera gameCamera;                                                       //游戏相机
    public SavedInfo savedInfo = new SavedInfo();                                   //玩家本地保存的信息

    /// <summary>
    /// Unix时间戳秒转时间
    /// </summary>
    public System.DateTime TimeFromInt(int time)
    {
        // The epoch is converted to local time, so results are local. For example, in a UTC+8 zone
        // TimeFromInt(3600) gives 1970-01-01 09:00.
        System.DateTime start = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        start = start + System.TimeSpan.FromSeconds(time);
        return start;
    }

    /// <summary>
    /// 时间转Unix时间戳
    /// </summary>
    public int TimeToInt(System.DateTime time)
    {
        System.DateTime start = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // The int cast truncates fractional seconds and limits results to about 68 years either
        // side of the epoch.
        return (int)(time - start).TotalSeconds;
    }
}
/// <summary>
/// 玩家本地保存的信息
/// </summary>
public class SavedInfo
{
    /// <summary>
    /// 游戏用户ID
    /// </summary>
    public int guid { get; private set; }
    public void SetGuid(int guid)
    {
        this.guid = guid;
        PlayerPrefs.SetInt("guid", guid);
        
    }

    /// <summary>
    /// 游戏用户key（验证用）
    /// </summary>
    public string guidcode { get; private set; }
    public void SetGuidCode(string guidcode)
    {
        this.guidcode = guidcode;
        PlayerPrefs.SetString("guidcode", guidcode);
    }
}
