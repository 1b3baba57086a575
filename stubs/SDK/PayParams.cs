// Stand-in for the platform SDK's order (PayParams), which the game fills from its role and the
// product and hands to MFSDKWrapper.Pay.
public class PayParams
{
    public string roleId;
    public string roleName;
    public int roleLevel;
    public string vip;
    public string roleCreateTime;
    public string serverId;
    public string serverName;
    public string GuildName;
    public int coinNum;
    public string productId;
    public string productName;
    public string productFullName;
    public int price;
    public int buyNum;
    public string extension;
}
