/// <summary>
/// Control panel of the runtime battle, the prefab "PanelRuntimeControl": shown with
/// PanelUnitControl once the runtime battle's units are loaded, in place of PanelRuntime.
/// </summary>
public class PanelRuntimeControl : NGUIExtraPanel<PanelRuntimeControl>
{
    public static PanelRuntimeControl Show()
    {
        return CreateShow(true, GetClassName(), true, null, false);
    }
}
