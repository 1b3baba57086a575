/*
 * Wraps a native Ice proxy and starts asynchronous calls on it, passing an AsyncTask to native
 * code as a GCHandle pointer. Native code later calls the static callbacks with that pointer,
 * which resolve it back to the task and forward the outcome.
 */
using System;
using System.Runtime.InteropServices;

namespace Ice
{
    public class ObjectPrx
    {
        public IntPtr _p;
        public ObjectPrx(IntPtr p)
        {
            _p = p;
        }
		/// <summary>
		/// The attribute lets native code call this static method under ahead-of-time compilation;
		/// the handle is freed only after the task has handled the response, releasing the
		/// reference taken in beginInvoke.
		/// </summary>
		[AOT.MonoPInvokeCallback(typeof(IceDll.InvokeResponseCallback))]
        public static void _onResponse(bool ok, IntPtr stream, IntPtr handle)
        {
            GCHandle gch = GCHandle.FromIntPtr(handle);
            AsyncTask t = (AsyncTask)gch.Target;
            t.onResponse(ok, stream);
            gch.Free();
        }
		[AOT.MonoPInvokeCallback(typeof(IceDll.InvokeExceptionCallback))]
        public static void _onException(IntPtr exp, IntPtr handle)
        {
            GCHandle gch = GCHandle.FromIntPtr(handle);
            AsyncTask t = (AsyncTask)gch.Target;
            t.onException(exp);
            gch.Free();
        }
		/// <summary>
		/// Does not free the handle, which _onResponse and _onException still need to resolve.
		/// </summary>
		[AOT.MonoPInvokeCallback(typeof(IceDll.InvokeSendCallback))]
        public static void _onSend(bool sync, IntPtr handle)
        {
            GCHandle gch = GCHandle.FromIntPtr(handle);
            AsyncTask t = (AsyncTask)gch.Target;
            t.onSend(sync);
        }
        public IntPtr beginInvoke(string operation, OutputStream stream, AsyncTask task)
        {
            // The handle keeps the task reachable while only native code refers to it.
            GCHandle gch = GCHandle.Alloc(task);
            return IceDll.Proxy_beginInvoke(_p, operation, stream._p, onResponse, onException, onSend, GCHandle.ToIntPtr(gch));
        }
        // The callbacks native code holds stay referenced (a delegate made for one call can be collected before
        // its callback comes).
        static readonly IceDll.InvokeResponseCallback onResponse = _onResponse;
        static readonly IceDll.InvokeExceptionCallback onException = _onException;
        static readonly IceDll.InvokeSendCallback onSend = _onSend;

        /// <summary>
        /// Wraps the native proxy returned for the facet in a new ObjectPrx.
        /// </summary>
        public ObjectPrx ice_facet(string facetname)
        {
            return new ObjectPrx(IceDll.Proxy_iceFacet(_p,facetname));
        }
    }
}
