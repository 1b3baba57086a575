namespace com.GardeVan.Protocol
{
    /// <summary>
    /// What an owned hero is doing: idle, in the formation, supporting it, or attending another hero (read with readEnum(3)).
    /// </summary>
    public enum HeroState
    {
        Default,
        InTheFormation,
        InTheSupport,
        Attendant
    }
}
