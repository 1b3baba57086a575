// Stand-in for the platform SDK's native adapter (MFSDKWrapper.sdkInterface). There is no native
// side here, so the wrapper's sdkInterface stays null unless a script sets one.
public class SDKInterface
{
}
