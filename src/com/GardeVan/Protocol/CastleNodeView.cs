/*
 * Decodes a castle node: its id, plain and growable property lists, the opponent's formation and a
 * movie id.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class CastleNodeView : IReadable
    {
        public int id;

        public Property[] properties;

        public GrowableProperty[] growableProperties;

        public PvpOpponentFormationView opponent;

        public string movieId;

        public void __read(BasicStream is__)
        {
            this.id = is__.readInt();
            this.properties = is__.readSeq<Property>();
            this.growableProperties = is__.readSeq<GrowableProperty>();
            // A fresh opponent object is created on every read, so any earlier opponent is
            // replaced rather than overwritten.
            this.opponent = new PvpOpponentFormationView();
            this.opponent.__read(is__);
            this.movieId = is__.readString();
        }
    }
}
