// Stand-in for the platform SDK's role report (UserExtraData), which the game fills from its role
// and hands to MFSDKWrapper.SubmitExtraData.
public class UserExtraData
{
    public int dataType;
    public string roleID;
    public string roleName;
    public int roleLevel;
    public int serverID;
    public string serverName;
    public int VipLevel;
    public int GameRoleBalance;
    public string GuildName;
    public string roleCreateTime;
    public string roleLevelUpTime;
}
