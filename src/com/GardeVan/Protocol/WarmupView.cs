/*
 * Decodes a warmup stage: win and lose counts, an opening dialog, item rewards, and the opponent
 * read inline.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class WarmupView : IReadable
    {
        public int currStageID;

        public int winCount;

        public int loseCount;

        public string openDialog;

        public ItemView[] items;

        public WarmupOpponentView opponent;

        public void __read(BasicStream is__)
        {
            this.winCount = is__.readInt();
            this.loseCount = is__.readInt();
            this.openDialog = is__.readString();
            this.items = is__.readSeq<ItemView>();
            // A new opponent object replaces any earlier one on every read.
            this.opponent = new WarmupOpponentView();
            this.opponent.__read(is__);
        }
    }
}
