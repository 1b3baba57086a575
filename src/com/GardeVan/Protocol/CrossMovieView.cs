/*
 * Decodes a cross battle replay: the winner's role id, self hero count, solo duel scenes, the
 * fight replay as raw bytes, and the win type, in that order.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class CrossMovieView : IReadable
    {
        public string winRoleId;

        public int selfHeroNum;

        public SceneDuelView[] soloMovie;

        public byte[] fightMovie;

        public int winType;

        public void __read(BasicStream is__)
        {
            this.winRoleId = is__.readString();
            this.selfHeroNum = is__.readInt();
            this.soloMovie = is__.readSeq<SceneDuelView>();
            this.fightMovie = is__.readByteSeq();
            this.winType = is__.readInt();
        }
    }
}
