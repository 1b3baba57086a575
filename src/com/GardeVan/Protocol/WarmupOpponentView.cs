/*
 * Decodes a warmup opponent: name, level, vip, icon, sex and formation. The formation is read
 * inline into a new PvpOpponentFormationView each time. The int and string fields alternate, so
 * their order must match the sender.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class WarmupOpponentView : IReadable
    {
        public string opponentName;

        public int opponentLevel;

        public int opponentVip;

        public string opponentIcon;

        public int sex;

        public PvpOpponentFormationView opponent;

        public void __read(BasicStream is__)
        {
            this.opponentName = is__.readString();
            this.opponentLevel = is__.readInt();
            this.opponentVip = is__.readInt();
            this.opponentIcon = is__.readString();
            this.sex = is__.readInt();
            this.opponent = new PvpOpponentFormationView();
            this.opponent.__read(is__);
        }
    }
}
