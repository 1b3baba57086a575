/*
 * Carries the resource names for an action effect: a talk sound and its text content, an effect
 * sound, an effect animation and a dead sound name. All five strings are read and written in the
 * same order.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class EffectN : IReadable, IWriteable
    {
        public string talkSoundResName;

        public string talkSoundContent;

        public string effectSoundResName;

        public string effectAniResName;

        public string effectSoundDeadResName;

        public EffectN()
        {
        }

        /// <summary>
        /// Sets all five strings in the order they travel on the wire, so a built effect writes out
        /// exactly these values.
        /// </summary>
        public EffectN(string talkSoundResName, string talkSoundContent, string effectSoundResName, string effectAniResName, string effectSoundDeadResName)
        {
            this.talkSoundResName = talkSoundResName;
            this.talkSoundContent = talkSoundContent;
            this.effectSoundResName = effectSoundResName;
            this.effectAniResName = effectAniResName;
            this.effectSoundDeadResName = effectSoundDeadResName;
        }

        public void __read(BasicStream is__)
        {
            this.talkSoundResName = is__.readString();
            this.talkSoundContent = is__.readString();
            this.effectSoundResName = is__.readString();
            this.effectAniResName = is__.readString();
            this.effectSoundDeadResName = is__.readString();
        }

        public void __write(OutputStream os__)
        {
            os__.writeString(this.talkSoundResName);
            os__.writeString(this.talkSoundContent);
            os__.writeString(this.effectSoundResName);
            os__.writeString(this.effectAniResName);
            os__.writeString(this.effectSoundDeadResName);
        }
    }
}
