/*
 * Decodes one copy entry: id, star count and an embedded SmallCopyView read inline from the same
 * stream.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class CopyDetail : IReadable
    {
        public int copyId;

        public int star;

        public SmallCopyView smallView;

        public void __read(BasicStream is__)
        {
            this.copyId = is__.readInt();
            this.star = is__.readInt();
            // An existing smallView is reused rather than replaced.
            if (this.smallView == null)
            {
                this.smallView = new SmallCopyView();
            }
            this.smallView.__read(is__);
        }
    }
}
