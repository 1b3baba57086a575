/*
 * Decodes one fight replay as its solo duel scenes followed by the battle replay as raw bytes.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class FightMovieByteView : IReadable
    {
        public SceneDuelView[] soloMovie;

        public byte[] fightMovie;

        public void __read(BasicStream is__)
        {
            this.soloMovie = is__.readSeq<SceneDuelView>();
            this.fightMovie = is__.readByteSeq();
        }
    }
}
