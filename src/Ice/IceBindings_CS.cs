/*
 * Defines the managed Ice exception hierarchy and an output stream wrapper around a native stream
 * handle. Each concrete exception reports its scoped Ice name through ice_name, and ToString joins
 * that name with the stack trace. CppException subclasses can take state from a native exception
 * through copyFromCppException, which UnmanagedException.Clone calls after creating the instance
 * by type name. OutputStream keeps a native pointer and forwards each write to the matching IceDll
 * function. Strings, sequences and objects are built from these primitive writes, and a size is
 * always written before the elements. Dispose releases the native pointer and zeroes it, so a
 * second release does nothing.
 */
using System;
using System.IO;

namespace Ice
{
    /// <summary>
    /// Root of the managed Ice exceptions; ToString relies on each concrete subclass supplying
    /// ice_name.
    /// </summary>
    public abstract class Exception : System.Exception , ICloneable
    {
        /// <summary>
        /// Returns the scoped name in "Ice::Name" form, the same form the native side reports and
        /// UnmanagedException.Clone converts to a class name.
        /// </summary>
        public abstract string ice_name();

        protected Exception()
            : base()
        {
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so reference fields such as strings are shared
        /// with the original.
        /// </summary>
        public object Clone()
        {
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Produces "name\nstacktrace". StackTrace is null before the exception is thrown, and
        /// Write then adds nothing, so the result is only the name and a newline.
        /// </summary>
        public override string ToString()
        {
            StringWriter sw = new StringWriter();
            sw.Write(ice_name());
            sw.Write("\n");
            sw.Write(StackTrace);
            return sw.ToString();
        }
    }

    /// <summary>
    /// Implements ICppException so that UnmanagedException.Clone can fill any such instance through
    /// the interface without knowing its concrete type.
    /// </summary>
    public abstract class CppException : Ice.Exception, ICppException
    {
        protected CppException()
        {
        }

        /// <summary>
        /// The default copies nothing, so a subclass that does not override it keeps only its type
        /// when converted from a native exception.
        /// </summary>
        public virtual void copyFromCppException(Ice.UnmanagedException origin)
        {
        }
    }

	public class UnknownException : CppException
	{
		public UnknownException()
		{
		}

		public override string ice_name()
		{
			return "Ice::UnkonwnException";
		}
	}

    /// <summary>
    /// Intermediate base for the local runtime errors below; it adds no state of its own.
    /// </summary>
    public abstract class LocalException : Ice.CppException
    {
        protected LocalException()
            : base()
        {
        }
    }

    public class ProtocolException : Ice.LocalException
    {
        /// <summary>
        /// Public and set by nothing in this class.
        /// </summary>
        public string _reason;

        public ProtocolException()
            : base()
        {
        }

        public override string ice_name()
        {
            return "Ice::ProtocolException";
        }

        /// <summary>
        /// Declared without override, so it hides the base method. Calls made through a
        /// CppException or ICppException reference, as in UnmanagedException.Clone, run the empty
        /// base version instead.
        /// </summary>
        public void copyFromCppException(Ice.UnmanagedException origin)
        {
        }
    }

    /// <summary>
    /// MarshalException and UnmarshalOutOfBoundsException narrow ProtocolException; each only
    /// changes the reported name.
    /// </summary>
    public class MarshalException : Ice.ProtocolException
    {
        public MarshalException() : base() { }

        public override string ice_name()
        {
            return "Ice::MarshalException";
        }
    }

    public class UnmarshalOutOfBoundsException : Ice.MarshalException
    {
        public UnmarshalOutOfBoundsException() : base() { }
        public override string ice_name()
        {
            return "Ice::UnmarshalOutOfBoundsException";
        }
    }

    /// <summary>
    /// TimeoutException is the parent of the two timeout kinds further down, which inherit its
    /// name.
    /// </summary>
    public class TimeoutException : Ice.LocalException
    {
        public TimeoutException() : base() { }

        public override string ice_name()
        {
            return "Ice::TimeoutException";
        }
    }

    //
    // This exception indicates a failure in a system or library call.
    //
    public class SyscallException : Ice.LocalException
    {
        public SyscallException() : base() { }

        public override string ice_name()
        {
            return "Ice::SyscallException";
        }
    }

    //
    // A socket exception is raised ifATransceiver or AAcceptor
    // cannot be created, or in case of any socket error.
    //
    public class SocketException : Ice.SyscallException
    {
        /// <summary>
        /// SocketException sits under SyscallException, so a handler for SyscallException also
        /// catches it and its connection subclasses.
        /// </summary>
        public SocketException() : base() { }

        public override string ice_name()
        {
            return "Ice::SocketException";
        }
    }

    //
    // This exception indicates connection failures.
    //
    public class ConnectionLostException : Ice.SocketException
    {
        public ConnectionLostException() : base() { }
        public override string ice_name()
        {
            return "Ice::ConnectionLostException";
        }
    }

    //
    // This exception indicates connection failures.
    //
    public class ConnectFailedException : Ice.SocketException
    {
        public ConnectFailedException() : base() { }
        public override string ice_name()
        {
            return "Ice::ConnectFailedException";
        }
    }

    //
    // A connection setup exception is raised if an active connection
    // could not be established, and the connection timeout is exceeded.
    //
    public class ConnectionRefusedException : Ice.ConnectFailedException
    {
        /// <summary>
        /// Third level below SocketException: ConnectionRefused → ConnectFailed → Socket → Syscall
        /// → Local.
        /// </summary>
        public ConnectionRefusedException() : base() { }
        public override string ice_name()
        {
            return "Ice::ConnectionRefusedException";
        }
    }

    //
    // This exception indicates that a communicator was destroyed.
    //
    public class CommunicatorDestroyedException : Ice.LocalException
    {
        public CommunicatorDestroyedException() : base() { }
        public override string ice_name()
        {
            return "Ice::CommunicatorDestroyedException";
        }
    }

    /// <summary>
    /// Does not override ice_name, so it reports "Ice::TimeoutException".
    /// </summary>
    public class ConnectTimeoutException : Ice.TimeoutException
    {
        public ConnectTimeoutException() : base() { }
    }

    /// <summary>
    /// Like ConnectTimeoutException, it inherits ice_name and reports "Ice::TimeoutException".
    /// </summary>
    public class ConnectionTimeoutException : Ice.TimeoutException
    {
        public ConnectionTimeoutException() : base() { }
    }

    //
    // User exception base class.
    //
    public abstract class UserException : Ice.Exception
    {
        protected UserException()
            : base()
        {
        }

        /// <summary>
        /// The default reads no members from the stream.
        /// </summary>
        public virtual void __read(BasicStream s)
        {
        }
    }

    //
    // A runtime exception for c++ exceptions
    //
    public class UnknownCppException : Ice.CppException
	{
        /// <summary>
        /// Filled only by copyFromCppException; it stays null until then, so ice_name returns null
        /// for a fresh instance.
        /// </summary>
        public string _ice_name;
        public string _stacktrace;
        public string _filename;
        public int _line;

        public UnknownCppException()
            : base()
        {
        }

        /// <summary>
        /// Takes the native name, stack trace, line and file in four separate native calls. origin
        /// must still point to a live native exception at this time.
        /// </summary>
        public override void copyFromCppException(Ice.UnmanagedException origin)
        {
            _ice_name = origin.ice_name();
            _stacktrace = origin.StackTrace;
            _line = origin.line();
            _filename = origin.filename();
        }

        public override string ice_name()
        {
            return _ice_name;
        }

        /// <summary>
        /// Overrides the managed stack trace so that ToString shows the trace captured from the
        /// native side instead of the managed throw site.
        /// </summary>
        public override string StackTrace
        {
            get
            {
                return _stacktrace;
            }
        }
	}



    //
    // This exception is raised if an unknown user exception
    // has been received.
    //
    public class UnknownUserException : UserException
    {
        private string typeName ;

        public UnknownUserException()
            : base()
        {
        }

        /// <summary>
        /// This constructor stores the name of the unrecognised type; the parameterless constructor
        /// leaves it null.
        /// </summary>
        public UnknownUserException(string typeName)
        {
            this.typeName = typeName;
        }

        public override string ice_name()
        {
            return "Ice::UnknownUserException";
        }

        public override string ToString()
        {
            // For example, typeName "Demo::Err" gives "[UnknownUserException] Demo::Err". A null
            // typeName is formatted as an empty string.
            return string.Format("[UnknownUserException] {0}", this.typeName );
        }
    }

    public class Current
    {
        public Current()
        {
        }
    }

    //
    // Interface for output streams used for marshalling Slice types.
    //
    public class OutputStream
    {
        /// <summary>
        /// The native stream handle. It is zero after Dispose, and every write method passes it
        /// unchecked to native code.
        /// </summary>
        public IntPtr _p;
        /// <summary>
        /// Ownership of p passes to this object, because Dispose later destroys it through
        /// OutStream_destroy.
        /// </summary>
        public OutputStream(IntPtr p)
        {
            _p = p;
        }

        //UnmanagedMemory
        ~OutputStream()
        {
            // Releases the native stream when the object is collected without an explicit Dispose.
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The zero check followed by the reset means the native destroy runs at most once, however
        /// many times Dispose or the finalizer runs.
        /// </summary>
        public void Dispose(bool v)
        {
            if (_p != System.IntPtr.Zero)
            {
                IceDll.OutStream_destroy(_p);
                _p = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Calls must be paired with endEncapsulation, with the payload written between them.
        /// </summary>
        public void startEncapsulation()
        {
            IceDll.OutStream_startEncapsulation(_p);
        }

        public void endEncapsulation()
        {
            IceDll.OutStream_endEncapsulation(_p);
        }

        // Start a new slice for an user-defined type.
        // This method is used only for pre-3.5 compact format; it is not used with sliced format.
        public void startWriteSlice(string typeId, int compactId, bool last)
        {
            IceDll.OutStream_startWriteSlice(_p, typeId, compactId, last);
        }

        // End the previously started user-defined type slice. This method must be called
        // by implementations of the __write methods of user-defined types after all
        // data members have been written and prior to returning.
        public void endWriteSlice()
        {
            IceDll.OutStream_endWriteSlice(_p);
        }

        /// <summary>
        /// p is a native proxy handle, passed straight through to the native writer.
        /// </summary>
        public void writeProxy(System.IntPtr p)
        {
            IceDll.OutStream_writeProxy(_p, p);
        }
        public void writeBool(bool v)
        {
            IceDll.OutStream_writeBool(_p, v);
        }
        public void writeByte(byte v)
        {
            IceDll.OutStream_writeByte(_p, v);
        }
        public void writeShort(short v)
        {
            IceDll.OutStream_writeShort(_p, v);
        }
        public void writeInt(int v)
        {
            IceDll.OutStream_writeInt(_p, v);
        }
        public void writeLong(long v)
        {
            IceDll.OutStream_writeLong(_p, v);
        }
        public void writeFloat(float v)
        {
            IceDll.OutStream_writeFloat(_p, v);
        }
        public void writeByteSeq(byte[] v)
        {
            // Pins the array so the garbage collector cannot move it while native code reads from
            // the raw address.
            System.Runtime.InteropServices.GCHandle pin = System.Runtime.InteropServices.GCHandle.Alloc(v, System.Runtime.InteropServices.GCHandleType.Pinned);
            try
            {
                IntPtr handle = System.Runtime.InteropServices.Marshal.UnsafeAddrOfPinnedArrayElement(v, 0);
                // The native side receives the address of element 0 and the element count, so for
                // example a 3-byte array sends length 3.
                IceDll.OutStream_writeByteSeq(_p, handle, v.Length);
            }
            finally
            {
                // The pin is freed in finally, so it is released even when the native write
                // throws.
                pin.Free();
            }
        }
        public void writeString(string v)
        {
            if (v == null)
            {
                // Marshalling null strings with the .NET runtime encoding would raise an exception, so
                // we marshal a null string as an empty string.
                IceDll.OutStream_writeString(_p, string.Empty);
            }
            else
            {
                IceDll.OutStream_writeString(_p, v);
            }
        }
        public void writeSize(int v)
        {
            IceDll.OutStream_writeSize(_p, v);
        }
        public void writeEnum(int v, int maxValue)
        {
            // Passes the enum's largest value to the native writer together with v.
            IceDll.OutStream_writeEnum(_p, v, maxValue);
        }
        public void writeObject<T>(T obj) where T : Ice.IWriteable
        {
            // The object writes its own members back into this stream. A null reference-type obj
            // throws NullReferenceException here.
            obj.__write(this);
        }
        
        public void writeObjectSafe<T>(T obj) where T : Ice.IWriteable, new()
        {
            if( obj == null )
            {
                // For a reference type, default(T) is null, so a null obj is replaced by new T()
                // and a default-constructed instance is written instead.
                obj = (default(T) != null) ? default(T) : new T();
            }

            obj.__write(this);
        }
        // T must be user defined type
        public void writeSeq<T>(T[] objs) where T : Ice.IWriteable
        {
            // A null array is written as size 0, so the reader sees an empty sequence rather than
            // a missing value.
            if (objs == null)
            {
                writeSize(0);
            }
            else
            {
                writeSize(objs.Length);
                // Elements go through writeObject, so a null element inside the array is not
                // replaced and is handled as in writeObject.
                foreach (T obj in objs)
                {
                    writeObject(obj);
                }
            }
        }

        //not exactly seq
        public void writeStringSeq(string[] v)
        {
            if (v == null)
            {
                writeSize(0);
            }
            else
            {
                // For example, {"a", null} writes size 2, then "a", then "", because writeString
                // turns null into an empty string.
                writeSize(v.Length);
                foreach (string str in v)
                {
                    writeString(str);
                }
            }
        }
    }
}
