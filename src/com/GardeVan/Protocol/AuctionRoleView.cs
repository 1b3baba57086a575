/*
 * Decodes a seller or bidder entry of an auction listing as id, name and vip level, read in that
 * order.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class AuctionRoleView : IReadable
    {
        public string id;

        public string name;

        public int vipLv;

        public void __read(BasicStream is__)
        {
            this.id = is__.readString();
            this.name = is__.readString();
            this.vipLv = is__.readInt();
        }
    }
}
