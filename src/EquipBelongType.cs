/// <summary>
/// Whether an equipment's own hero is missing, owned, or wears it.
/// </summary>
public enum EquipBelongType
{
    none_hero,
    has_hero,
    equiped_hero,
}
