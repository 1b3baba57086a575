/*
 * Carries one damage entry of an action, with read and write in matching field order. Buffs travel
 * as a sequence while buff mirrors its first element: reading copies buffs[0] into buff, and
 * writing rebuilds buffs from buff when they disagree.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class DamageN : IReadable, IWriteable
    {
        public bool redbg;

        public int damage;

        public bool crit;

        public int attackResult;

        public int skillId;

        public DuelBuffView buff;

        public DuelBuffView[] buffs;

        public DamageN()
        {
        }

        /// <summary>
        /// This constructor sets only the single buff; buffs stays null until __read fills it or
        /// __write builds it from buff.
        /// </summary>
        public DamageN(bool redbg, int damage, bool crit, int attackResult, int skillId, DuelBuffView buff)
        {
            this.redbg = redbg;
            this.damage = damage;
            this.crit = crit;
            this.attackResult = attackResult;
            this.skillId = skillId;
            this.buff = buff;
        }

        public void __read(BasicStream is__)
        {
            this.redbg = is__.readBool();
            this.damage = is__.readInt();
            this.crit = is__.readBool();
            this.attackResult = is__.readInt();
            this.skillId = is__.readInt();
            this.buffs = is__.readSeq<DuelBuffView>();
            // With an empty sequence, buff keeps its previous value.
            if (this.buffs.Length > 0)
            {
                this.buff = this.buffs[0];
            }
        }

        public void __write(OutputStream os__)
        {
            os__.writeBool(this.redbg);
            os__.writeInt(this.damage);
            os__.writeBool(this.crit);
            os__.writeInt(this.attackResult);
            os__.writeInt(this.skillId);
            // A set buff that is not already the first entry replaces buffs with a one-element array.
            if (this.buff != null && (this.buffs == null || this.buffs.Length == 0 || !object.ReferenceEquals(this.buffs[0], this.buff)))
            {
                // Example: buffs holds three entries and buff is a different object, so one
                // element is written and the other two are dropped; if buff is buffs[0], all three
                // are written.
                this.buffs = new DuelBuffView[] {
                    this.buff
                };
            }
            if (this.buffs == null)
            {
                this.buffs = new DuelBuffView[0];
            }
            os__.writeSeq<DuelBuffView>(this.buffs);
        }
    }
}
