/*
 * Decodes the result of an automatic challenge: the solo duel scenes, the fight replay as raw
 * bytes, star count, flag, movie id, rival name and vip, and win type. fightMovie stays an opaque
 * byte array that this class does not parse.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class ChallengeTaAutoResult
    {
        public SceneDuelView[] soloMovie;

        public byte[] fightMovie;

        public int fightStar;

        public int flag;

        public string movieId;

        public string rivalName;

        public int rivalVip;

        public int winType;

        public void __read(BasicStream is__)
        {
            this.soloMovie = is__.readSeq<SceneDuelView>();
            this.fightMovie = is__.readByteSeq();
            this.fightStar = is__.readInt();
            this.flag = is__.readInt();
            this.movieId = is__.readString();
            this.rivalName = is__.readString();
            this.rivalVip = is__.readInt();
            this.winType = is__.readInt();
        }
    }
}
