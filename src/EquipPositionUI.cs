/// <summary>
/// Equipment slot on the hero screen (EquipHelper.position), as the index into HeroData.equips
/// and the hero screen's slots cav_tou, cav_shi, cav_yi, cav_xie, cav_wu, cav_bao; treasure and
/// horse share the last slot.
/// </summary>
public enum EquipPositionUI
{
    EquipPositionHead = 0,
    EquipPositionDecoration = 1,
    EquipPositionClothes = 2,
    EquipPositionShoe = 3,
    EquipPositionWeapon = 4,
    EquipPositionTreasureOrHorse = 5,
}
