/*
 * Decodes an auction house page: the coin amount, the listings on this page, and totalItemCount,
 * which is read separately from the length of items.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class AuctionHouseView : IReadable
    {
        public long coin;

        public AuctionHouseItemView[] items;

        public int totalItemCount;

        public void __read(BasicStream is__)
        {
            this.coin = is__.readLong();
            this.items = is__.readSeq<AuctionHouseItemView>();
            this.totalItemCount = is__.readInt();
        }
    }
}
