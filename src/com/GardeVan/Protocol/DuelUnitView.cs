/*
 * Carries one unit in a duel: identity, template type and id, name, hp and sp with their maxima,
 * last hp, power, star, color, quality, break level, level and combat stats, then its skills. Read
 * and write list the fields in the same order. skill mirrors the first element of skills, filled
 * on read and folded back on write. The template type uses enum limit 1 and breakLevel is a single
 * byte, so both ends must agree on these narrower widths.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class DuelUnitView : IReadable, IWriteable
    {
        public int identity;

        public DuelTemplateType type;

        public int templateId;

        public string name;

        public int hp;

        public int maxHp;

        public int sp;

        public int maxSp;

        public int lastHp;

        public int power;

        public int star;

        public int colorLevel;

        public int quality;

        public byte breakLevel;

        public int level;

        public int brave;

        public int calm;

        public int intel;

        public int dodge;

        public int critRate;

        public int critResRate;

        public int damageRes;

        public DuelSkillTemplateView skill;

        public DuelSkillTemplateView[] skills;

        public void __read(BasicStream is__)
        {
            this.identity = is__.readInt();
            // The limit 1 given to readEnum must match the one given to writeEnum in __write, or
            // the encoded width differs.
            this.type = (DuelTemplateType)is__.readEnum(1);
            this.templateId = is__.readInt();
            this.name = is__.readString();
            this.hp = is__.readInt();
            this.maxHp = is__.readInt();
            this.sp = is__.readInt();
            this.maxSp = is__.readInt();
            this.lastHp = is__.readInt();
            this.power = is__.readInt();
            this.star = is__.readInt();
            this.colorLevel = is__.readInt();
            this.quality = is__.readInt();
            // breakLevel is one byte, so as a C# byte it ranges from 0 to 255.
            this.breakLevel = is__.readByte();
            this.level = is__.readInt();
            this.brave = is__.readInt();
            this.calm = is__.readInt();
            this.intel = is__.readInt();
            this.dodge = is__.readInt();
            this.critRate = is__.readInt();
            this.critResRate = is__.readInt();
            this.damageRes = is__.readInt();
            this.skills = is__.readSeq<DuelSkillTemplateView>();
            // An empty skills sequence leaves skill at its previous value.
            if (this.skills.Length > 0)
            {
                this.skill = this.skills[0];
            }
        }

        public void __write(OutputStream os__)
        {
            os__.writeInt(this.identity);
            os__.writeEnum((int)this.type, 1);
            os__.writeInt(this.templateId);
            os__.writeString(this.name);
            os__.writeInt(this.hp);
            os__.writeInt(this.maxHp);
            os__.writeInt(this.sp);
            os__.writeInt(this.maxSp);
            os__.writeInt(this.lastHp);
            os__.writeInt(this.power);
            os__.writeInt(this.star);
            os__.writeInt(this.colorLevel);
            os__.writeInt(this.quality);
            os__.writeByte(this.breakLevel);
            os__.writeInt(this.level);
            os__.writeInt(this.brave);
            os__.writeInt(this.calm);
            os__.writeInt(this.intel);
            os__.writeInt(this.dodge);
            os__.writeInt(this.critRate);
            os__.writeInt(this.critResRate);
            os__.writeInt(this.damageRes);
            // A set skill that is not already the first entry replaces skills with a one-element array.
            if (this.skill != null && (this.skills == null || this.skills.Length == 0 || !object.ReferenceEquals(this.skills[0], this.skill)))
            {
                // Example: skills read as three entries, then skill is set to a new template; only
                // that one template is written and the other two are dropped.
                this.skills = new DuelSkillTemplateView[] {
                    this.skill
                };
            }
            // Null skills are written as an empty sequence rather than passed to writeSeq.
            if (this.skills == null)
            {
                this.skills = new DuelSkillTemplateView[0];
            }
            os__.writeSeq<DuelSkillTemplateView>(this.skills);
        }
    }
}
