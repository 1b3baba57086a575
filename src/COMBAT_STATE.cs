/// <summary>
/// Round state of the one-on-one duel.
/// </summary>
public enum COMBAT_STATE
{
    STATE_STAND_BY,
    STATE_WAITING,
    STATE_ATT,
    STATE_DOING,
}
