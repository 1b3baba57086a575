/*
 * Empty abstract base that PropsItemData and FormationBuffItem derive from.
 */
using com.GardeVan.Protocol;

public abstract class Item
{
    protected Item()
    {
    }
}
