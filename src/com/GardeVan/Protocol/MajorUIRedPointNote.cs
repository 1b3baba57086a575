/*
 * Decodes a menu enum read with limit 24, followed by a clearWhenOpen flag; the limit must match
 * the sender's.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class MajorUIRedPointNote : IReadable
    {
        public MajorMenu menu;

        public bool clearWhenOpen;

        public void __read(BasicStream is__)
        {
            this.menu = (MajorMenu)is__.readEnum(24);
            this.clearWhenOpen = is__.readBool();
        }
    }
}
