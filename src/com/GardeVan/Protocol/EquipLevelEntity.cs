/*
 * Decodes an equipment entry as a string id followed by an int level.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class EquipLevelEntity : IReadable
    {
        public string id;

        public int level;

        public void __read(BasicStream is__)
        {
            this.id = is__.readString();
            this.level = is__.readInt();
        }
    }
}
