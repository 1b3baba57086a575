/*
 * Decodes a monthly battle replay: winner id, solo duel scenes and raw fight replay bytes, then
 * win type, stars, ladder level and star changes, ladder score, movie id, and the enemy's name and
 * vip.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class MonthBattleMovieView : IReadable
    {
        public string winRoleId;

        public SceneDuelView[] soloMovie;

        public byte[] fightMovie;

        public int fightStar;

        public int ladderChangerLevel;

        public int ladderChangerStar;

        public int ladderScore;

        public string movieId;

        public string enemyroleName;

        public int enemyroleVip;

        public int winType;

        public void __read(BasicStream is__)
        {
            this.winRoleId = is__.readString();
            this.soloMovie = is__.readSeq<SceneDuelView>();
            this.fightMovie = is__.readByteSeq();
            // winType is read right after fightMovie, earlier than its place among the fields,
            // because the wire order is set by __read and not by the declarations.
            this.winType = is__.readInt();
            this.fightStar = is__.readInt();
            this.ladderChangerLevel = is__.readInt();
            this.ladderChangerStar = is__.readInt();
            this.ladderScore = is__.readInt();
            this.movieId = is__.readString();
            this.enemyroleName = is__.readString();
            this.enemyroleVip = is__.readInt();
        }
    }
}
