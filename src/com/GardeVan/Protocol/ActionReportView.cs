/*
 * Holds one action in a duel round report: who acted on whom with which skill, the hit result,
 * damage, crit flag, two sp and two power values, and the buffs applied. Read and write visit the
 * fields in the same order, so the wire layout is the declaration order.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class ActionReportView : IReadable, IWriteable
    {
        public int executorId;

        public int targetId;

        public int skillId;

        public AttackResult hitResult;

        public int damage;

        public bool crit;

        public int sp1;

        public int sp2;

        public int power1;

        public int power2;

        public DuelBuffView[] buff;
        
        public void __read(BasicStream is__)
        {
            this.executorId = is__.readInt();
            this.targetId = is__.readInt();
            this.skillId = is__.readInt();
            // The enum limit 2 is passed again to writeEnum in __write, so both ends agree on how
            // the value is encoded.
            this.hitResult = (AttackResult)is__.readEnum(2);
            this.damage = is__.readInt();
            this.crit = is__.readBool();
            this.sp1 = is__.readInt();
            this.sp2 = is__.readInt();
            this.power1 = is__.readInt();
            this.power2 = is__.readInt();
            this.buff = is__.readSeq<DuelBuffView>();
        }

        public void __write(OutputStream os__)
        {
            os__.writeInt(this.executorId);
            os__.writeInt(this.targetId);
            os__.writeInt(this.skillId);
            os__.writeEnum((int)this.hitResult, 2);
            os__.writeInt(this.damage);
            os__.writeBool(this.crit);
            os__.writeInt(this.sp1);
            os__.writeInt(this.sp2);
            os__.writeInt(this.power1);
            os__.writeInt(this.power2);
            os__.writeSeq<DuelBuffView>(this.buff);
        }
    }
}
