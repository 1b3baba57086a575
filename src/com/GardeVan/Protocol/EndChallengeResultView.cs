/*
 * Decodes the end of a copy challenge: the updated copy detail read inline, a levelWeal value, a
 * buff value and an isFirstOccupy flag.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class EndChallengeResultView : IReadable
    {
        public CopyDetail detail;

        public int levelWeal;

        public int buff;

        public bool isFirstOccupy;

        public void __read(BasicStream is__)
        {
            // An existing detail object is reused and overwritten.
            if (this.detail == null)
            {
                this.detail = new CopyDetail();
            }
            this.detail.__read(is__);
            this.levelWeal = is__.readInt();
            this.buff = is__.readInt();
            this.isFirstOccupy = is__.readBool();
        }
    }
}
