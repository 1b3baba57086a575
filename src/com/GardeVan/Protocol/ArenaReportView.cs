/*
 * Decodes one arena report entry: the other side's identity and look, rank and rank change, reward
 * properties, report time, and the ids of the report, the fight and its movie. Only reading is
 * supported, since the type implements IReadable alone.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class ArenaReportView : IReadable
    {
        public string id;

        public string name;

        public short level;

        public string icon;

        public int vip;

        public int sex;

        public int rank;

        public int flag;

        public int compositeCombat;

        public int rankChange;

        public int sneerId;

        public Property[] reward;

        public long reportTime;

        public string reportId;

        public string fightId;

        public string fightMovieId;

        public int type;

        public void __read(BasicStream is__)
        {
            this.id = is__.readString();
            this.name = is__.readString();
            // level is read as a short, unlike the other numbers, so the sender must write it at
            // that width.
            this.level = is__.readShort();
            this.icon = is__.readString();
            this.vip = is__.readInt();
            this.sex = is__.readInt();
            this.rank = is__.readInt();
            this.flag = is__.readInt();
            this.compositeCombat = is__.readInt();
            this.rankChange = is__.readInt();
            this.sneerId = is__.readInt();
            this.reward = is__.readSeq<Property>();
            this.reportTime = is__.readLong();
            this.reportId = is__.readString();
            this.fightId = is__.readString();
            this.fightMovieId = is__.readString();
            this.type = is__.readInt();
        }
    }
}
