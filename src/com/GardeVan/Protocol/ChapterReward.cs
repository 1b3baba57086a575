/*
 * Decodes one chapter reward tier: a level and two flags, canReceive and hasReceived, read in that
 * order.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class ChapterReward : IReadable
    {
        public int level;

        public bool canReceive;

        public bool hasReceived;

        public void __read(BasicStream is__)
        {
            this.level = is__.readInt();
            this.canReceive = is__.readBool();
            this.hasReceived = is__.readBool();
        }
    }
}
