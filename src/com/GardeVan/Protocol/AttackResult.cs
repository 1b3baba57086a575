namespace com.GardeVan.Protocol
{
    /// <summary>
    /// Outcome of one attack in a duel report (read with readEnum(2)).
    /// </summary>
    public enum AttackResult
    {
        Hit,
        Dodge,
        Block
    }
}
