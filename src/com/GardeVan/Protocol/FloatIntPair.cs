/*
 * Carries a float paired with an int. The float comes first on the wire in both __read and
 * __write, so the pair reads back as it was written.
 */
using Ice;
namespace com.GardeVan.Protocol
{
    public class FloatIntPair : IReadable, IWriteable
    {
        public float floatVal;

        public int intVal;

        public FloatIntPair()
        {
        }

        public FloatIntPair(float floatVal, int intVal)
        {
            this.floatVal = floatVal;
            this.intVal = intVal;
        }

        public void __read(BasicStream is__)
        {
            this.floatVal = is__.readFloat();
            this.intVal = is__.readInt();
        }

        public void __write(OutputStream os__)
        {
            os__.writeFloat(this.floatVal);
            os__.writeInt(this.intVal);
        }
    }
}
