/*
 * Decodes the reply to an auction purchase: a long coin amount followed by an int flag.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class AuctionBuyResView : IReadable
    {
        public long coin;

        public int flag;

        public void __read(BasicStream is__)
        {
            this.coin = is__.readLong();
            this.flag = is__.readInt();
        }
    }
}
