/*
 * Decodes a challenge reply consisting of an int flag followed by a movie id string.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class ChallengeTaResult
    {
        public int flag;

        public string movieId;

        public void __read(BasicStream is__)
        {
            this.flag = is__.readInt();
            this.movieId = is__.readString();
        }
    }
}
