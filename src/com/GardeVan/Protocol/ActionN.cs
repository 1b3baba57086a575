/*
 * Carries one action of a solo duel over the Ice stream, with read and write methods that visit
 * the fields in exactly the same order. Effects and damages travel as sequences, and the single
 * effect and damage fields mirror the first element of each. Reading copies the first elements
 * into the single fields. Writing pushes the single fields back into the sequences before sending,
 * so a caller may set just effect or damage and still produce a sequence.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class ActionN : IReadable, IWriteable
    {
        public int playerPos;

        public int triggerPos;

        public EffectN effect;

        public DamageN damage;

        public EffectN[] effects;

        public DamageN[] damages;

        public int type;

        public string actionName;

        public string actionQueName;

        public float actionBeginTime;

        public float actionOverTime;

        public bool targetSelf;

        public bool slowAction;

        public float actionTime;

        public void __read(BasicStream is__)
        {
            // The read order is the wire layout: __write emits the same fields in the same order,
            // and any mismatch shifts every later value.
            this.playerPos = is__.readInt();
            this.triggerPos = is__.readInt();
            this.effects = is__.readSeq<EffectN>();
            // If effects is empty, effect keeps its previous value (null on a new object); damage
            // below follows the same rule.
            if (this.effects.Length > 0)
            {
                this.effect = this.effects[0];
            }
            this.damages = is__.readSeq<DamageN>();
            if (this.damages.Length > 0)
            {
                this.damage = this.damages[0];
            }
            this.type = is__.readInt();
            this.actionName = is__.readString();
            this.actionQueName = is__.readString();
            this.actionBeginTime = is__.readFloat();
            this.actionOverTime = is__.readFloat();
            this.targetSelf = is__.readBool();
            this.slowAction = is__.readBool();
            this.actionTime = is__.readFloat();
        }

        public void __write(OutputStream os__)
        {
            os__.writeInt(this.playerPos);
            os__.writeInt(this.triggerPos);
            // When effect is set, it becomes the first element of effects and any extra effects
            // are kept. Example: three effects read in, three effects written back.
            if (this.effect != null)
            {
                // Writing changes the object: effects[0] is overwritten with effect, so any other
                // holder of that array sees the new first element.
                if (this.effects != null && this.effects.Length > 0)
                {
                    this.effects[0] = this.effect;
                }
                else
                {
                    this.effects = new EffectN[] {
                        this.effect
                    };
                }
            }
            // A null effects is replaced with an empty array, both for this write and on the
            // object afterwards.
            if (this.effects == null)
            {
                this.effects = new EffectN[0];
            }
            os__.writeSeq<EffectN>(this.effects);
            // Same rule for damage: a set damage becomes the first element of damages.
            if (this.damage != null)
            {
                if (this.damages != null && this.damages.Length > 0)
                {
                    this.damages[0] = this.damage;
                }
                else
                {
                    this.damages = new DamageN[] {
                        this.damage
                    };
                }
            }
            if (this.damages == null)
            {
                this.damages = new DamageN[0];
            }
            os__.writeSeq<DamageN>(this.damages);
            os__.writeInt(this.type);
            os__.writeString(this.actionName);
            os__.writeString(this.actionQueName);
            os__.writeFloat(this.actionBeginTime);
            os__.writeFloat(this.actionOverTime);
            os__.writeBool(this.targetSelf);
            os__.writeBool(this.slowAction);
            os__.writeFloat(this.actionTime);
        }
    }
}
