/*
 * Decodes a capture outcome: the caught hero id, a release exp and message, kill items and
 * message, a handle flag and an employ time, read in declaration order.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class CaptureView : IReadable
    {
        public int catchHeroId;

        public int releaseExp;

        public ItemView[] killItems;

        public string releaseMsg;

        public string killMsg;

        public bool handle;

        public int employTime;

        public void __read(BasicStream is__)
        {
            this.catchHeroId = is__.readInt();
            this.releaseExp = is__.readInt();
            this.killItems = is__.readSeq<ItemView>();
            this.releaseMsg = is__.readString();
            this.killMsg = is__.readString();
            this.handle = is__.readBool();
            this.employTime = is__.readInt();
        }
    }
}
