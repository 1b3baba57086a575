/// <summary>
/// Why role data is sent to the platform SDK (UserExtraData.dataType). The code also passes the
/// plain values 1 on role creation (PlayerNameUI) and 2 on entering the game (the default of
/// GameDataManager.GenerateUserExtraData).
/// </summary>
public enum ExtraDataMethod
{
    RoleNameUpdate = 3,
}
