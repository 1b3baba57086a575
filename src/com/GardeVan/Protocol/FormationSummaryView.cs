/*
 * Decodes one slot of a formation summary. index and star are single bytes, while templateId,
 * quality and level are ints, and all five are read interleaved in that order.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class FormationSummaryView : IReadable
    {
        public byte index;

        public int templateId;

        public int quality;

        public byte star;

        public int level;

        public void __read(BasicStream is__)
        {
            this.index = is__.readByte();
            this.templateId = is__.readInt();
            this.quality = is__.readInt();
            this.star = is__.readByte();
            this.level = is__.readInt();
        }
    }
}
