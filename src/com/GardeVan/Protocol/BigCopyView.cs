/*
 * Decodes three lists of copy details, read as junior, senior and top in that fixed order,
 * followed by a single buff value.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class BigCopyView : IReadable
    {
        public CopyDetail[] copyJunior;

        public CopyDetail[] copySenior;

        public CopyDetail[] copyTop;

        public int buff;

        public void __read(BasicStream is__)
        {
            this.copyJunior = is__.readSeq<CopyDetail>();
            this.copySenior = is__.readSeq<CopyDetail>();
            this.copyTop = is__.readSeq<CopyDetail>();
            this.buff = is__.readInt();
        }
    }
}
