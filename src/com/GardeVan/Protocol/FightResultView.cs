/*
 * Decodes a fight result: the FightResult block read inline, then the fight movies and the win
 * type.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class FightResultView : IReadable
    {
        public FightResult result;

        public FightMovieByteView[] movie;

        public int winType;

        public void __read(BasicStream is__)
        {
            // A new FightResult is created on each read.
            this.result = new FightResult();
            this.result.__read(is__);
            this.movie = is__.readSeq<FightMovieByteView>();
            this.winType = is__.readInt();
        }
    }
}
