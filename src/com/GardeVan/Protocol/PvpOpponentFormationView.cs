/*
 * Decodes a formation: the formation view read inline into a new object, then the list of heroes
 * in it.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class PvpOpponentFormationView : IReadable
    {
        public FormationView view;

        public HeroView[] heros;

        public void __read(BasicStream is__)
        {
            this.view = new FormationView();
            this.view.__read(is__);
            this.heros = is__.readSeq<HeroView>();
        }
    }
}
