/*
 * Decodes a small copy's state: challengeTime and maxTime as shorts, clearTokenCount, hasAllStar,
 * firstAllStar and its level, resetCount, refreshTime as a string, and needMilitaryOrder. The two
 * shorts lead the layout, so the sender must write them at that width.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class SmallCopyView : IReadable
    {
        public short challengeTime;

        public short maxTime;

        public int clearTokenCount;

        public bool hasAllStar;

        public string firstAllStar;

        public int firstAllStarLvl;

        public int resetCount;

        public string refreshTime;

        public int needMilitaryOrder;

        public void __read(BasicStream is__)
        {
            this.challengeTime = is__.readShort();
            this.maxTime = is__.readShort();
            this.clearTokenCount = is__.readInt();
            this.hasAllStar = is__.readBool();
            this.firstAllStar = is__.readString();
            this.firstAllStarLvl = is__.readInt();
            this.resetCount = is__.readInt();
            this.refreshTime = is__.readString();
            this.needMilitaryOrder = is__.readInt();
        }
    }
}
