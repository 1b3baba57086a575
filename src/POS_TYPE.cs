/// <summary>
/// Side of a player in the one-on-one duel; duel reports carry these values.
/// </summary>
public enum POS_TYPE
{
    POS_NONE = 0,
    POS_LEFT = 1,
    POS_RIGHT = 2,
    POS_CENTER = 3,
}
