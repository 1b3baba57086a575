/*
 * Decodes the state after buying military orders: alreadyCount, maxCount, yuanbao and
 * militaryOrder, four ints read in that order.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class BuyMilitaryOrderView : IReadable
    {
        public int alreadyCount;

        public int maxCount;

        public int yuanbao;

        public int militaryOrder;

        public void __read(BasicStream is__)
        {
            this.alreadyCount = is__.readInt();
            this.maxCount = is__.readInt();
            this.yuanbao = is__.readInt();
            this.militaryOrder = is__.readInt();
        }
    }
}
