namespace com.GardeVan.Protocol
{
    /// <summary>
    /// Country whose heroes get a bonus in a fight (read with readEnum(4)).
    /// </summary>
    public enum AdditionType
    {
        NONE,
        SHUGUO,
        WEIGUO,
        WUGUO,
        OTHER
    }
}
