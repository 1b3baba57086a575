/*
 * Carries a fight replay: the win flag, star count, solo duel scenes and two raw byte arrays,
 * fightMovie then validateMovie. __read and __write cover the same five fields in the same order
 * and pass the byte arrays through unparsed.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class FightMovieView : IReadable, IWriteable
    {
        public int isWin;

        public int starCount;
        public SceneDuelView[] soloMovie;
        public byte[] fightMovie;
        public byte[] validateMovie;
        public int winType;

        public void __read(BasicStream is__)
        {
            this.isWin = is__.readInt();
            this.starCount = is__.readInt();
            this.soloMovie = is__.readSeq<SceneDuelView>();
            this.fightMovie = is__.readByteSeq();
            this.validateMovie = is__.readByteSeq();
        }

        public void __write(OutputStream os__)
        {
            os__.writeInt(this.isWin);
            os__.writeInt(this.starCount);
            os__.writeSeq<SceneDuelView>(this.soloMovie);
            os__.writeByteSeq(this.fightMovie);
            os__.writeByteSeq(this.validateMovie);
        }
    }
}
