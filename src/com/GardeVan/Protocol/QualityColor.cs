namespace com.GardeVan.Protocol
{
    /// <summary>
    /// Item and hero quality, in rising order; config tables store it as a number (qColorId, ColorId).
    /// </summary>
    public enum QualityColor
    {
        Silver,
        Green,
        Blue,
        Violet,
        Orange,
        Red
    }
}
