/*
 * Reads Ice-encoded values from a stream that lives in native code, reached through the IceDll
 * entry points and the pointer held in _p. Each primitive read asks the native side for the value
 * and gets back an error pointer. A non-zero error pointer is turned into a managed exception by
 * UnmanagedException.throwAndFree, so a failed read throws instead of returning. Strings, byte
 * sequences and other sequences build on readSize followed by per-element reads or one blob read,
 * so they advance the stream in encoded order. Generated types read themselves through
 * IReadable.__read, which readObject and readSeq call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Ice
{
    public class BasicStream
    {
	    /// <summary>
	    /// Native stream handle; this class neither allocates nor frees it, so its lifetime belongs
	    /// to whoever created the stream.
	    /// </summary>
	    public IntPtr _p;
        public BasicStream(IntPtr p)
	    {
            _p = p;
	    }
        public int size()
        {
            return IceDll.BasicStream_size(_p);
        }
        public int pos()
        {
            return IceDll.BasicStream_pos(_p);
        }
        /// <summary>
        /// Opens an encapsulation; reads of its contents belong between this call and
        /// endReadEncaps.
        /// </summary>
        public void startReadEncaps()
        {
            IntPtr ptr = IceDll.BasicStream_startReadEncaps(_p);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
        }
        public void endReadEncaps()
        {
            IntPtr ptr = IceDll.BasicStream_endReadEncaps(_p);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
        }
        public string startReadException()
        {
            // length is passed in as the buffer's capacity and read back as the number of
            // characters the returned string takes.
            StringBuilder sb = new StringBuilder(128);
            int length = sb.Capacity;
            IntPtr ptr = IceDll.BasicStream_startReadException(_p, sb,ref length);

            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return sb.ToString(0, length);
        }
        public void endReadException()
        {
            IntPtr ptr = IceDll.BasicStream_endReadException(_p);
        }
        public bool readBool()
        {
            bool v;
            IntPtr ptr = IceDll.BasicStream_readBool(_p,out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
        }
        public byte readByte()
        {
            byte v;
            IntPtr ptr = IceDll.BasicStream_readByte(_p,out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
        }
        public Int16 readShort()
        {
            Int16 v;
            IntPtr ptr = IceDll.BasicStream_readShort(_p,out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
        }
	    public int readInt()
	    {
            int v;
            IntPtr ptr = IceDll.BasicStream_readInt(_p,out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
	    }
	    public long readLong()
	    {
            long v;
            IntPtr ptr = IceDll.BasicStream_readLong(_p,out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
	    }
	    public float readFloat()
	    {
            float v;
            IntPtr ptr = IceDll.BasicStream_readFloat(_p,out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
	    }
	    public double readDouble()
	    {
            double v;
            IntPtr ptr = IceDll.BasicStream_readDouble(_p,out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
	    }
	    public int readSize()
	    {
            int v;
            IntPtr ptr = IceDll.BasicStream_readSize(_p, out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
	    }
        public int readEnum(int maxValue)
        {
            int v;
            IntPtr ptr = IceDll.BasicStream_readEnum(_p, maxValue, out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
        }
	    /// <summary>
	    /// Returns a raw pointer to length bytes rather than a managed array; readString and
	    /// readByteSeq copy out of it right away.
	    /// </summary>
	    public IntPtr readBlob(int length)
	    {
            IntPtr v;
            IntPtr ptr = IceDll.BasicStream_readBlob(_p, length, out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
	    }
	    public IntPtr fetchBlob(int length)
	    {
            IntPtr v;
            IntPtr ptr = IceDll.BasicStream_fetchBlob(_p, length, out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
	    }
	    public IntPtr readProxy()
	    {
            IntPtr v;
            IntPtr ptr = IceDll.BasicStream_readProxy(_p, out v);
            if (ptr != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ptr);
            }
            return v;
	    }
        public string readString()
        {
            // Reads the byte count first, then that many bytes, and decodes them with the
            // platform's ANSI code page.
            int length = readSize();
            IntPtr ptr = readBlob(length);
            return Marshal.PtrToStringAnsi(ptr, length);
        }
        public byte[] readByteSeq()
        {
            int length = readSize();
            IntPtr ptr = readBlob(length);
            // The blob is copied into a new managed array, so the caller gets data that does not
            // depend on the native buffer.
            byte[] arr = new byte[length];
            System.Runtime.InteropServices.Marshal.Copy(ptr, arr, 0, length);
            return arr;
        }
        public int[] readIntSeq()
        {
            // Sequences are a size followed by that many elements, e.g. a size of 3 then three
            // ints; the array is sized before any element is read.
            int size = readSize();
            int[] seq = new int[size];
            for (int i = 0; i < size; i++)
            {
                seq[i] = readInt();
            }
            return seq;
        }
        public string[] readStringSeq()
        {
            int size = readSize();
            string[] seq = new string[size];
            for (int i = 0; i < size; i++)
            {
                seq[i] = readString();
            }
            return seq;
        }
        public T[] readSeq<T>() where T: IReadable, new()
        {
            int size = readSize();
            T[] seq = new T[size];
            for (int i = 0; i < size; i++)
            {
                seq[i] = readObject<T>();
            }
            return seq;
        }
        public T readObject<T>() where T: IReadable, new()
        {
            // For reference types default(T) is null, so a new instance is created; for value
            // types the zero value is used and filled in by __read.
            T obj = default(T) == null ? Activator.CreateInstance<T>() : default(T);
            obj.__read(this);
            return obj;
        }
        /// <summary>
        /// Maps an Ice scoped type name to a dotted class name: "::Demo::Hello" and "Demo::Hello"
        /// both become "Demo.Hello"; only one leading "::" is stripped, compared ordinally.
        /// </summary>
        public static string typeToClass(string ice_name)
        {
            if(ice_name.StartsWith("::", StringComparison.Ordinal))
            {
                return ice_name.Substring(2).Replace("::", ".");
            }
            return ice_name.Replace("::", ".");
        }
    }
}
