/// <summary>
/// State of a game server in the login server's list (ServerInfo.State).
/// </summary>
public enum ServerState
{
    NORMAL = 0,
    FULL = 1,
    DISABLED = 2,
    NEW = 3,
}
