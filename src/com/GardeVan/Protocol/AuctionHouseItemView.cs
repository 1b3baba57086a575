/*
 * Decodes one auction listing: its id, the item, three long prices, seller and bidder lists, and a
 * last time value, in that wire order.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class AuctionHouseItemView : IReadable
    {
        public string id;

        public ItemView name;

        public long basePrice;

        public long nextPrice;

        public long fixedPrice;

        public AuctionRoleView[] seller;

        public AuctionRoleView[] bidder;

        public long lastTime;

        public void __read(BasicStream is__)
        {
            this.id = is__.readString();
            // An existing name object is reused and overwritten in place, so reading into a
            // recycled instance does not allocate a new ItemView.
            if (this.name == null)
            {
                this.name = new ItemView();
            }
            this.name.__read(is__);
            this.basePrice = is__.readLong();
            this.nextPrice = is__.readLong();
            this.fixedPrice = is__.readLong();
            this.seller = is__.readSeq<AuctionRoleView>();
            this.bidder = is__.readSeq<AuctionRoleView>();
            this.lastTime = is__.readLong();
        }
    }
}
