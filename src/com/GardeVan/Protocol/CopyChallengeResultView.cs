/*
 * Decodes a copy challenge result: hero exp properties, item rewards, duel candidates, scene duel
 * reports, capture outcomes, a movie id and a buff value. The five sequences come first and in
 * that order, before the two scalar fields.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class CopyChallengeResultView : IReadable
    {
        public Property[] heroExps;

        public ItemView[] items;

        public DuelUnitView[] duelCandidate;

        public SceneDuelView[] reports;

        public CaptureView[] capture;

        public string movieId;

        public int buff;

        public void __read(BasicStream is__)
        {
            this.heroExps = is__.readSeq<Property>();
            this.items = is__.readSeq<ItemView>();
            this.duelCandidate = is__.readSeq<DuelUnitView>();
            this.reports = is__.readSeq<SceneDuelView>();
            this.capture = is__.readSeq<CaptureView>();
            this.movieId = is__.readString();
            this.buff = is__.readInt();
        }
    }
}
