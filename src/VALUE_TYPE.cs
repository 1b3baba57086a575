/// <summary>
/// Value bar of a duel player.
/// </summary>
public enum VALUE_TYPE
{
    VALUE_HP,
    VALUE_ANGER,
    VALUE_POWER,
}
