/*
 * Carries a buff shown in a duel: a target id, a description and an icon name. They are written
 * and read in the same order, so a written buff reads back with the same values.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class DuelBuffView : IReadable, IWriteable
    {
        public int targetId;

        public string desc;

        public string icon;

        public DuelBuffView()
        {
        }

        public DuelBuffView(int targetId, string desc, string icon)
        {
            this.targetId = targetId;
            this.desc = desc;
            this.icon = icon;
        }

        public void __read(BasicStream is__)
        {
            this.targetId = is__.readInt();
            this.desc = is__.readString();
            this.icon = is__.readString();
        }

        public void __write(OutputStream os__)
        {
            os__.writeInt(this.targetId);
            os__.writeString(this.desc);
            os__.writeString(this.icon);
        }
    }
}
