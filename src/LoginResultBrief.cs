/// <summary>
/// A platform sign-in, as handed to the login screen when the account was switched: the same
/// three values MFSDKWrapper.onLoginSuccess gives.
/// </summary>
public class LoginResultBrief
{
    public string username;
    public string sign;
    public string time;
}
