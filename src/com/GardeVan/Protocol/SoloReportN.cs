/*
 * Carries one solo fight report: result talk, escape and run data, both sides' last hp, positions
 * and skip time, trigger flags, an ai skill, the actions played, a control order of float and int
 * pairs, and two action indexes. __read and __write list the same sixteen fields in the same
 * order. Each nested ActionN and FloatIntPair is encoded by its own read and write methods.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class SoloReportN : IReadable, IWriteable
    {
        public string resultTalk;

        public bool runEscape;

        public int runType;

        public int firstLasthp;

        public int secondLasthp;

        public int defyPos;

        public int skipDefyTalkPos;

        public float skipTime;

        public bool sneakTrigger;

        public bool secKillTrigger;

        public bool skipBattle;

        public int aiSkill;

        public ActionN[] actions;

        public FloatIntPair[] controlOrder;

        public int actionIndex;

        public int addActionIndex;

        public void __read(BasicStream is__)
        {
            this.resultTalk = is__.readString();
            this.runEscape = is__.readBool();
            this.runType = is__.readInt();
            this.firstLasthp = is__.readInt();
            this.secondLasthp = is__.readInt();
            this.defyPos = is__.readInt();
            this.skipDefyTalkPos = is__.readInt();
            this.skipTime = is__.readFloat();
            // These three booleans sit in a row, and their order must match __write exactly
            // because nothing on the wire tells them apart.
            this.sneakTrigger = is__.readBool();
            this.secKillTrigger = is__.readBool();
            this.skipBattle = is__.readBool();
            this.aiSkill = is__.readInt();
            // As each ActionN is read, it fills its single effect and damage from its own
            // sequences.
            this.actions = is__.readSeq<ActionN>();
            this.controlOrder = is__.readSeq<FloatIntPair>();
            this.actionIndex = is__.readInt();
            this.addActionIndex = is__.readInt();
        }

        public void __write(OutputStream os__)
        {
            os__.writeString(this.resultTalk);
            os__.writeBool(this.runEscape);
            os__.writeInt(this.runType);
            os__.writeInt(this.firstLasthp);
            os__.writeInt(this.secondLasthp);
            os__.writeInt(this.defyPos);
            os__.writeInt(this.skipDefyTalkPos);
            os__.writeFloat(this.skipTime);
            os__.writeBool(this.sneakTrigger);
            os__.writeBool(this.secKillTrigger);
            os__.writeBool(this.skipBattle);
            os__.writeInt(this.aiSkill);
            os__.writeSeq<ActionN>(this.actions);
            os__.writeSeq<FloatIntPair>(this.controlOrder);
            os__.writeInt(this.actionIndex);
            os__.writeInt(this.addActionIndex);
        }
    }
}
