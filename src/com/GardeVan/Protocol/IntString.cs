/*
 * Carries an int and a string as one pair, int first, read and written in the same order;
 * DuelRoundReportView uses it for removed buffs.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class IntString : IReadable, IWriteable
    {
        public int intValue;

        public string strValue;

        public IntString()
        {
        }

        public IntString(int intValue, string strValue)
        {
            this.intValue = intValue;
            this.strValue = strValue;
        }

        public void __read(BasicStream is__)
        {
            this.intValue = is__.readInt();
            this.strValue = is__.readString();
        }

        public void __write(OutputStream os__)
        {
            os__.writeInt(this.intValue);
            os__.writeString(this.strValue);
        }
    }
}
