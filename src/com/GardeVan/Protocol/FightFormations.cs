/*
 * Decodes a fight setup: both formations, the fight movies, and isWin, remainHero and winType as
 * ints.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class FightFormations : IReadable
    {
        /// <summary>
        /// Both formations are created at construction and reused by every __read, so reading twice
        /// overwrites the same objects.
        /// </summary>
        public PvpOpponentFormationView myFormation = new PvpOpponentFormationView();

        public PvpOpponentFormationView opponentFormation = new PvpOpponentFormationView();

        public FightMovieByteView[] movie;

        public int isWin;

        public int remainHero;

        public int winType;

        public void __read(BasicStream is__)
        {
            this.myFormation.__read(is__);
            this.opponentFormation.__read(is__);
            this.movie = is__.readSeq<FightMovieByteView>();
            this.isWin = is__.readInt();
            this.remainHero = is__.readInt();
            this.winType = is__.readInt();
        }
    }
}
