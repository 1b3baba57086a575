namespace com.GardeVan.Protocol
{
    /// <summary>
    /// Outcome of a duel, seen from the first unit (read with readEnum(2)).
    /// </summary>
    public enum DuelResult
    {
        DuelResultWin,
        DuelResultFail
    }
}
