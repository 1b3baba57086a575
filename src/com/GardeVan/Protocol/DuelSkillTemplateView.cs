/*
 * Carries a duel skill template: id, target, the property name it affects, its effect value and
 * time, and a description and icon. __read and __write visit the fields in the same order, so ints
 * and strings alternate in a fixed pattern that both ends must share.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class DuelSkillTemplateView : IReadable, IWriteable
    {
        public int id;

        public string target;

        public string effectProperty;

        public int effectValue;

        public int time;

        public string desc;

        public string icon;

        public void __read(BasicStream is__)
        {
            this.id = is__.readInt();
            this.target = is__.readString();
            this.effectProperty = is__.readString();
            this.effectValue = is__.readInt();
            this.time = is__.readInt();
            this.desc = is__.readString();
            this.icon = is__.readString();
        }

        public void __write(OutputStream os__)
        {
            os__.writeInt(this.id);
            os__.writeString(this.target);
            os__.writeString(this.effectProperty);
            os__.writeInt(this.effectValue);
            os__.writeInt(this.time);
            os__.writeString(this.desc);
            os__.writeString(this.icon);
        }
    }
}
