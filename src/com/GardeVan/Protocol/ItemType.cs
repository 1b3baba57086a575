namespace com.GardeVan.Protocol
{
    /// <summary>
    /// Kind of an ItemView: props, equipment or formation buff (read with readEnum(2)).
    /// </summary>
    public enum ItemType
    {
        DefaultItemType,
        EquipItemType,
        FormationBuffItemType
    }
}
