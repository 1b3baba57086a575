/*
 * Item that pairs a props config with its server item view.
 */
using com.GardeVan.Protocol;

public class PropsItemData:Item
{
    public PropsItemData():base()
    {
    }
    public PropsConfig propsConfig;
    public ItemView itemView;
}
