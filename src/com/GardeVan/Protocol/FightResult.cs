/*
 * Decodes figures after a fight. maxNum, historyRank, maxRank, firstWinNum, firsChangeRank,
 * sneerNum, sneerhangeRank and fightStar are read as eight ints in that order, then reportMovieId
 * as a string.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class FightResult : IReadable
    {
        public int maxNum;

        public int historyRank;

        public int maxRank;

        public int firstWinNum;

        public int firsChangeRank;

        public int sneerNum;

        public int sneerhangeRank;

        public int fightStar;

        public string reportMovieId;
        public void __read(BasicStream is__)
        {
            this.maxNum = is__.readInt();
            this.historyRank = is__.readInt();
            this.maxRank = is__.readInt();
            this.firstWinNum = is__.readInt();
            this.firsChangeRank = is__.readInt();
            this.sneerNum = is__.readInt();
            this.sneerhangeRank = is__.readInt();
            this.fightStar = is__.readInt();
            this.reportMovieId = is__.readString();
        }
    }
}
