namespace com.GardeVan.Protocol
{
    /// <summary>
    /// Equipment slot; the value is the equipment's EquipID minus one (EquipHelper.position).
    /// </summary>
    public enum EquipType
    {
        EquipTypeHead,
        EquipTypeWeapon,
        EquipTypeClothes,
        EquipTypeShoe,
        EquipTypeDecoration,
        EquipTypeTreasure,
        EquipTypeHorse
    }
}
