/// <summary>
/// Control panel of the runtime battle, the prefab "PanelRuntimeControl": shown with PanelUnitControl once the
/// runtime battle's units are loaded, in place of PanelRuntime. Its buttons give the fallen units of our side
/// (btnOurMP) or of the enemy (btnEnemyMP) their energy back (RunTimeBattle.OurAddMaxMP / EnemyAddMaxMP).
/// </summary>
public class PanelRuntimeControl : NGUIExtraPanel<PanelRuntimeControl>
{
    public NGUIExtraButton btnOurMP;
    public NGUIExtraButton btnEnemyMP;

    public static PanelRuntimeControl Show()
    {
        return CreateShow(true, GetClassName(), true, null, false);
    }

    protected override void starting()
    {
        base.starting();
        btnOurMP.clickCallbacks.Add(sender => Util.BattleMgr.clientRunTime.OurAddMaxMP());
        btnEnemyMP.clickCallbacks.Add(sender => Util.BattleMgr.clientRunTime.EnemyAddMaxMP());
    }
}
