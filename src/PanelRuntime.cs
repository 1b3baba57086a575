/// <summary>
/// Debug panel of the runtime battle (BattleMgr.ShowRunTimeUI), the prefab "PanelRuntime".
/// </summary>
public class PanelRuntime : NGUIExtraPanel<PanelRuntime>
{
    public static PanelRuntime Show()
    {
        return CreateShow(true, GetClassName(), true, null, false);
    }
}
