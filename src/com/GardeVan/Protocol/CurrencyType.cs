namespace com.GardeVan.Protocol
{
    /// <summary>
    /// Currency a NotEnoughException reports as lacking.
    /// </summary>
    public enum CurrencyType
    {
        MilitaryOrder
    }
}
