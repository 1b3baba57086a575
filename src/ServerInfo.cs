/// <summary>
/// One game server of the login server's list (LoginResponse): where it is, and what the login
/// screen shows (showId as the zone number, State as a ServerState).
/// </summary>
public class ServerInfo
{
    public int ID;
    public string Name;
    public string IP;
    public int Port;
    public int State;
    public bool IsNew;
    public int showId;
}
