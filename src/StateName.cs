/// <summary>
/// Names the screens are registered under (com_main.InitNav), for ScreenViewMgr.NavTo.
/// </summary>
public static class StateName
{
    public const string StateLoading = "StateLoading";
    public const string StatePvEDetail = "StatePvEDetail";
}
