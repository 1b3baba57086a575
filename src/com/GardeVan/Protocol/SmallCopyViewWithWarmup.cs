/*
 * Decodes a small copy's state, read inline into a fresh SmallCopyView, followed by its list of
 * warmup views.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class SmallCopyViewWithWarmup : IReadable
    {
        public SmallCopyView copyView;

        public WarmupView[] warmupViews;

        public void __read(BasicStream is__)
        {
            this.copyView = new SmallCopyView();
            this.copyView.__read(is__);
            this.warmupViews = is__.readSeq<WarmupView>();
        }
    }
}
