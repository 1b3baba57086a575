/// <summary>
/// Item kinds as the item window tells them apart: the values are the ItemTypeID column of the item
/// table, the same numbering PropsType names. Chests, cards and super boxes are opened, equipment
/// pieces are merged, equipment shows where it comes from.
/// </summary>
public enum ItemTypeValue
{
    EquipPiece = 1,
    Equip = 4,
    Chest = 5,
    Card = 6,
    SuperBox = 9,
}
