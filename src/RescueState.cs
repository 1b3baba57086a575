/// <summary>
/// State of one of the battle panel's three rescue slots (PanelBaseBattle.rescueStates); no
/// state is named yet, so each slot keeps the default.
/// </summary>
public enum RescueState
{
}
