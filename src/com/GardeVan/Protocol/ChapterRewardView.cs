/*
 * Decodes a chapter's total star count followed by the list of its reward tiers.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class ChapterRewardView : IReadable
    {
        public int totalStar;

        public ChapterReward[] rewardList;

        public void __read(BasicStream is__)
        {
            this.totalStar = is__.readInt();
            this.rewardList = is__.readSeq<ChapterReward>();
        }
    }
}
