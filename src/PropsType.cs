/// <summary>
/// Item kinds: the values are the ItemTypeID column of the item table, as Lua_PropsType lists them.
/// </summary>
public enum PropsType
{
    PROPS_TYPE_NONE = 0,
    PROPS_TYPE_FRAGMENT = 1,
    PROPS_TYPE_SOUL = 2,
    PROPS_TYPE_COMSUMABLES = 3,
    PROPS_TYPE_MATERIAL = 4,
    PROPS_TYPE_CHESTS = 5,
    PROPS_TYPE_CHESTS_RANDOM = 6,
    PROPS_TYPE_RABISH = 7,
    PROPS_TYPE_STONE = 8,
    PROPS_TYPE_SUPERBOX = 9,
}
