/*
 * Declares P/Invoke bindings to the native library named by XsgDllName, grouped into logging,
 * sessions, servant registration, output stream writes, input stream reads, proxy invocation and
 * exception inspection. Native objects cross the boundary as IntPtr handles, which wrappers such
 * as OutputStream and UnmanagedException hold. Callback delegate types take an IntPtr handle that
 * the caller supplies at registration and that comes back unchanged in each callback. Any delegate
 * passed to native code must stay referenced from managed code for as long as native code may call
 * it, or the garbage collector can reclaim it.
 */
using System.Runtime.InteropServices;
using System.Text;
using Ice;
using System;
using UnityEngine;

internal class IceDll
{
    /// <summary>
    /// Every DllImport below names this library through this constant.
    /// </summary>
    const string XsgDllName = "IceManager";

    /// <summary>
    /// Only the delegate declarations use this constant. The DllImports spell out
    /// CallingConvention.Cdecl themselves, so changing it would not change them.
    /// </summary>
    const CallingConvention DLL_CALLING_CONVERSION = CallingConvention.Cdecl;

    /// <summary>
    /// Native code calls this with a message and an integer level.
    /// </summary>
    [UnmanagedFunctionPointer(DLL_CALLING_CONVERSION)]
    public delegate void IceLogger( string msg , int level );
    /// <summary>
    /// The delegate passed here must be kept in a managed field, because native code keeps only the
    /// function pointer.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Ice_setLogger", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Ice_setLogger( IceLogger logger );

    //session callbacks
    [UnmanagedFunctionPointer(DLL_CALLING_CONVERSION)]
    public delegate void SessionOnConnected(IntPtr s, long sessionTimeout, IntPtr handle);
    /// <summary>
    /// Each session callback ends with the same handle that was given to Session_setCallbacks.
    /// </summary>
    [UnmanagedFunctionPointer(DLL_CALLING_CONVERSION)]
    public delegate void SessionOnConnectFailed(IntPtr exp, IntPtr handle);
    [UnmanagedFunctionPointer(DLL_CALLING_CONVERSION)]
    public delegate void SessionOnDisconnected(IntPtr handle);
    [UnmanagedFunctionPointer(DLL_CALLING_CONVERSION)]
    public delegate void SessionOnRefreshFailed(IntPtr ex, int time, IntPtr handle);

    /// <summary>
    /// The returned pointer is the s argument for every other Session_ function.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Session_create", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Session_create();
    /// <summary>
    /// All four delegates and handle are stored natively; the delegates must outlive the session's
    /// use of them.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Session_setCallbacks", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Session_setCallbacks(IntPtr s, SessionOnConnected cbConnected,
        SessionOnConnectFailed cbConnectFailed, SessionOnDisconnected cbDisconnected, SessionOnRefreshFailed cbRefreshFailed, IntPtr handle);
    /// <summary>
    /// key and value are marshalled with the default ANSI CharSet, because no CharSet is given.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Session_setProperty", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Session_setProperty(IntPtr s, string key, string value);
    [DllImport(XsgDllName, EntryPoint = "Session_loadProperty", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Session_loadProperty(IntPtr s, string path);
    [DllImport(XsgDllName, EntryPoint = "Session_init", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Session_init(IntPtr s);
    [DllImport(XsgDllName, EntryPoint = "Session_update", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Session_update(IntPtr s);
    /// <summary>
    /// account and passwd cross as ANSI strings, like every string parameter in these bindings.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Session_connect", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Session_connect(IntPtr s, string account, string passwd);
    /// <summary>
    /// force is a managed bool, marshalled as a 4-byte Win32 BOOL by default.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Session_disconnect", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Session_disconnect(IntPtr s, bool force);

    //add servant
    [UnmanagedFunctionPointer(DLL_CALLING_CONVERSION)]
    public delegate int ProxyDispatcher(
        string operation,
        IntPtr stream,
        IntPtr handle );
    /// <summary>
    /// Registers dispatcher under name. The dispatcher receives the operation name, a native stream
    /// pointer and handle, and returns an int.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Session_addServant", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Session_addServant(IntPtr s, ProxyDispatcher dispatcher, string name, IntPtr handle);
    /// <summary>
    /// Like Session_addServant, but for a facet, taking basePrx as a proxy handle.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Session_addServantFacet", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Session_addServantFacet(IntPtr s, ProxyDispatcher dispatcher, IntPtr basePrx, string facet, IntPtr handle);

    //OutputStream 
    [DllImport(XsgDllName, EntryPoint = "OutStream_create", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr OutStream_create(IntPtr s);
    /// <summary>
    /// OutputStream.Dispose calls this once and then zeroes its pointer.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "OutStream_destroy", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_destroy(IntPtr s);
    [DllImport(XsgDllName, EntryPoint = "OutStream_startEncapsulation", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_startEncapsulation(IntPtr s);
    [DllImport(XsgDllName, EntryPoint = "OutStream_endEncapsulation", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_endEncapsulation(IntPtr s);
    [DllImport(XsgDllName, EntryPoint = "OutStream_startWriteSlice", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_startWriteSlice(IntPtr s, string typeId, int compactId, bool last);
    [DllImport(XsgDllName, EntryPoint = "OutStream_endWriteSlice", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_endWriteSlice(IntPtr s);
    /// <summary>
    /// p is a native proxy handle written as-is into the stream.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeProxy", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeProxy(IntPtr s, IntPtr p);
    /// <summary>
    /// bool is marshalled as a 4-byte Win32 BOOL, since no MarshalAs is given.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeBool", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeBool(IntPtr s, bool v);
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeByte", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeByte(IntPtr s, byte v);
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeShort", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeShort(IntPtr s, short v);
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeInt", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeInt(IntPtr s, int v);
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeLong", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeLong(IntPtr s, long v);
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeFloat", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeFloat(IntPtr s, float v);
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeSize", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeSize(IntPtr s, int v);
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeEnum", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeEnum(IntPtr s, int v, int maxValue);
    /// <summary>
    /// Takes a raw address and length rather than an array; OutputStream.writeByteSeq pins the
    /// managed array for this call.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeByteSeq", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeByteSeq(IntPtr s, IntPtr v, int length);
    /// <summary>
    /// The null string is turned into an empty one by OutputStream.writeString before this call.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "OutStream_writeString", CallingConvention = CallingConvention.Cdecl)]
    public static extern void OutStream_writeString(IntPtr s, string v);

    //InputStream 
    [DllImport(XsgDllName, EntryPoint = "BasicStream_size", CallingConvention = CallingConvention.Cdecl)]
    public static extern int BasicStream_size(IntPtr s);
    /// <summary>
    /// Together with BasicStream_size, this reports position and total size as ints.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "BasicStream_pos", CallingConvention = CallingConvention.Cdecl)]
    public static extern int BasicStream_pos(IntPtr s);
    [DllImport(XsgDllName, EntryPoint = "BasicStream_startReadEncaps", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_startReadEncaps(IntPtr s);
    [DllImport(XsgDllName, EntryPoint = "BasicStream_endReadEncaps", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_endReadEncaps(IntPtr s);

    /// <summary>
    /// Fills buf with text and passes length by ref, so the value can be changed by the native
    /// side.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "BasicStream_startReadException", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_startReadException(IntPtr s, StringBuilder buf, ref int length);

    [DllImport(XsgDllName, EntryPoint = "BasicStream_endReadException", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_endReadException(IntPtr s);

    /// <summary>
    /// Each read returns the decoded value through out result and also returns a separate IntPtr.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readBool", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readBool(IntPtr s, out bool result);
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readByte", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readByte(IntPtr s, out byte result);
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readShort", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readShort(IntPtr s, out short result);
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readInt", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readInt(IntPtr s, out int result);
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readLong", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readLong(IntPtr s, out long result);
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readFloat", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readFloat(IntPtr s, out float result);
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readDouble", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readDouble(IntPtr s, out double result);
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readSize", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readSize(IntPtr s, out int result);
    /// <summary>
    /// maxValue is passed together with the enum read, mirroring OutStream_writeEnum.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readEnum", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readEnum(IntPtr s, int maxValue, out int result);
    /// <summary>
    /// result is a native pointer, not a managed array.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readBlob", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readBlob(IntPtr s, int length, out IntPtr result);
    [DllImport(XsgDllName, EntryPoint = "BasicStream_fetchBlob", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_fetchBlob(IntPtr s, int length, out IntPtr result);
    /// <summary>
    /// The proxy comes back as a native handle in result.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "BasicStream_readProxy", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr BasicStream_readProxy(IntPtr s, out IntPtr result);

    //Proxy

    [DllImport(XsgDllName, EntryPoint = "Proxy_destroy", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Proxy_destroy(IntPtr s);
    /// <summary>
    /// Takes a proxy handle and a facet name and returns an IntPtr.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Proxy_iceFacet", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Proxy_iceFacet(IntPtr s, string facetname);
    /// <summary>
    /// Called with an ok flag and a native stream pointer for the reply, plus the handle given to
    /// Proxy_beginInvoke.
    /// </summary>
    [UnmanagedFunctionPointer(DLL_CALLING_CONVERSION)]
    public delegate void InvokeResponseCallback(bool ok, IntPtr stream, IntPtr handle);
    /// <summary>
    /// Receives a native exception pointer and the caller's handle.
    /// </summary>
    [UnmanagedFunctionPointer(DLL_CALLING_CONVERSION)]
    public delegate void InvokeExceptionCallback(IntPtr exp, IntPtr handle);
    /// <summary>
    /// sync is a bool flag delivered with the handle when the send callback runs.
    /// </summary>
    [UnmanagedFunctionPointer(DLL_CALLING_CONVERSION)]
    public delegate void InvokeSendCallback(bool sync,IntPtr handle);
    /// <summary>
    /// The three callbacks must stay reachable until native code has finished calling them for this
    /// invocation.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Proxy_beginInvoke", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Proxy_beginInvoke(IntPtr s, string operation, IntPtr stream, InvokeResponseCallback cb, InvokeExceptionCallback expCb,
        InvokeSendCallback sendCb,IntPtr handle);

    //ICE Exception

    [DllImport(XsgDllName, EntryPoint = "Exception_Release", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Exception_Release(IntPtr e);
    /// <summary>
    /// Writes at most length characters into s and returns the name length;
    /// UnmanagedException.ice_name passes a capacity of 128.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Exception_name", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Exception_name(IntPtr e, StringBuilder s, int length);
    /// <summary>
    /// Returns a bool, marshalled from a 4-byte Win32 BOOL like the bool arguments.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Exception_isLocal", CallingConvention = CallingConvention.Cdecl)]
    public static extern bool Exception_isLocal(IntPtr e);
    [DllImport(XsgDllName, EntryPoint = "Exception_isUser", CallingConvention = CallingConvention.Cdecl)]
    public static extern bool Exception_isUser(IntPtr e);
    /// <summary>
    /// Paired with Exception_file, it gives the source line recorded with the native exception.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Exception_line", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Exception_line(IntPtr e);
    /// <summary>
    /// Returns a pointer to native ANSI text, which UnmanagedException reads with PtrToStringAnsi.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Exception_file", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Exception_file(IntPtr e);
    /// <summary>
    /// Returns a native text pointer that UnmanagedException.StackTrace converts to a managed
    /// string.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Exception_stackTrace", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Exception_stackTrace(IntPtr e);
    /// <summary>
    /// UnmanagedException.ToString uses this text, and it is what throwAndFree and CSException log.
    /// </summary>
    [DllImport(XsgDllName, EntryPoint = "Exception_what", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Exception_what(IntPtr e);
} // end IceDll class
