/*
 * Wraps a pointer to a native Ice exception and turns it into a managed Ice.Exception. Accessors
 * read the name, stack trace, file, line and message through IceDll calls. Clone maps the native
 * name to a class name with BasicStream.typeToClass and creates that class by reflection from the
 * assembly holding Ice.Exception. When no instance results, it falls back to UnknownCppException.
 * throwAndFree converts, releases the native exception, and then throws, while CSException
 * converts without releasing.
 */
using System;
namespace Ice
{
    //
    // Local exceptions 装入C++的Exception
    //
    public class UnmanagedException
    {

        /// <summary>
        /// The native exception pointer. It is not owned by this wrapper, since only throwAndFree
        /// releases it.
        /// </summary>
        public IntPtr _p;

        public UnmanagedException(IntPtr p)
        {
            _p = p;
        }

        public string ice_name()
        {
            // The native call writes the name into a 128-character buffer and returns its length.
            // Only that many characters are taken from the buffer.
            System.Text.StringBuilder buf = new System.Text.StringBuilder(128);
            int length = IceDll.Exception_name(_p, buf, buf.Capacity);
            if (length > buf.Length)
            {
                throw new System.Exception("ice name out of range");
            }
            return buf.ToString(0, length);
        }
        public string StackTrace
        {
            get
            {
                IntPtr p = IceDll.Exception_stackTrace(_p);
                // PtrToStringAnsi copies the native text into a managed string and returns null
                // for a zero pointer.
                return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(p);
            }
        }

        public string filename()
        {
            IntPtr p = IceDll.Exception_file(_p);
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(p);
        }

        public int line()
        {
            return IceDll.Exception_line(_p);
        }

        public override string ToString()
        {
            IntPtr p = IceDll.Exception_what(_p);
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(p);
        }

        public Exception Clone()
        {
            string iceName  = ice_name();
            System.Reflection.Assembly assembly = typeof(Ice.Exception).Assembly;
            string ns = BasicStream.typeToClass(iceName);
            Ice.Exception ex = null;
            try
            {
                // Assembly.CreateInstance returns null when no type has that name; the catch
                // handles failures while constructing a type that does exist.
                ex = assembly.CreateInstance(ns) as Exception;
            }
            catch (System.Exception exp)
            {
                UnityEngine.Debug.LogException(exp);
                //There's no corresponding exception type
                UnityEngine.Debug.LogError("Fixme: unsupported cpp exception " + ns + "\n" + this.ToString());
                ex = null;
            }
            if( ex != null)
            {
                // Only ICppException types receive the native data. Other created exceptions keep
                // their default field values.
                if (ex is ICppException)
                {
                    ((ICppException)ex).copyFromCppException(this);
                }
            }
            else
            {
                // The fallback keeps the native name, trace, file and line even though no matching
                // managed class exists.
                Ice.UnknownCppException exp = new UnknownCppException();
                exp.copyFromCppException(this);
                return exp;
            }
            return ex;
        }

        /// <summary>
        /// Does not release p, so the caller still owns the native exception afterwards.
        /// </summary>
        public static Ice.Exception CSException(IntPtr p)
        {
            Ice.UnmanagedException unmanagedException = new UnmanagedException(p);
            Debuger.LogWarning(unmanagedException.ToString());
            return unmanagedException.Clone();
        }

        // raise
        public static void throwAndFree(IntPtr p)
        {
            UnmanagedException ex = new UnmanagedException(p);
            Debuger.LogWarning(ex.ToString());
            //To handle inheritance, we must check based on Ice name
            Exception e = ex.Clone();
            // Clone runs first because it reads name, trace, file and line from p, and those reads
            // must happen before the native exception is released.
            IceDll.Exception_Release(p);
            throw e;
        }
    }
}
