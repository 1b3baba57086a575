/*
 * Connects managed code to a native Ice session held in _p. init registers the static callbacks
 * with native code, together with a GCHandle to this object. Each callback turns the handle back
 * into the SessionHelper and forwards the event to the matching public delegate, skipping it when
 * that delegate is null. Servants are registered the same way, one handle per servant, and
 * incoming requests reach them through _proxyDispatcher. A forced disconnect unregisters every
 * callback before disconnecting.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

using Ice;

	internal class SessionHelper
	{
		public delegate void SessionOnConnected(IntPtr s);
		public delegate void SessionOnDisconnected();
		public delegate void SessionOnConnectFailed(Ice.Exception s);

		public delegate void SessionOnRefreshFailed(Ice.Exception ex, int time);

		public IntPtr _p;
		public Int64 sessionTimeout;
		public SessionOnConnected OnConnected;
		public SessionOnConnectFailed OnConnectFailed;
		public SessionOnDisconnected OnDisconnected;
		public SessionOnRefreshFailed OnRefreshFailed;

		/// <summary>
		/// Holds every registered servant, so the managed objects stay referenced alongside their
		/// GCHandles.
		/// </summary>
		private List<ServantCallback> servants = new List<ServantCallback> ();

		public SessionHelper (IntPtr p)
		{
			_p = p;
		}

        [AOT.MonoPInvokeCallback(typeof(IceDll.SessionOnConnected))]
		public static void _onConnected(IntPtr s, Int64 sessionTimeout,IntPtr handle)
		{
			Debug.Log("_onConnected !!");
            GCHandle gch = GCHandle.FromIntPtr(handle);
            SessionHelper session = (SessionHelper)gch.Target;
            if (session != null && session.OnConnected != null)
            {
                session.OnConnected(s);
                // sessionTimeout is stored after OnConnected returns, so the handler still sees
                // the previous value.
                session.sessionTimeout = sessionTimeout;
            }
		}
        [AOT.MonoPInvokeCallback(typeof(IceDll.SessionOnConnectFailed))]
		public static void _onConnectFailed(IntPtr s,IntPtr handle)
		{
            GCHandle gch = GCHandle.FromIntPtr(handle);
            SessionHelper session = (SessionHelper)gch.Target;
            if (session != null && session.OnConnectFailed != null)
            {
                // The native error pointer is converted to a managed Ice.Exception before the
                // delegate sees it.
                session.OnConnectFailed(UnmanagedException.CSException(s));
            }
		}
        [AOT.MonoPInvokeCallback(typeof(IceDll.SessionOnDisconnected))]
        public static void _onDisconnected(IntPtr handle)
		{
			Debug.Log("_onDisconnected !!");
            GCHandle gch = GCHandle.FromIntPtr(handle);
            SessionHelper session = (SessionHelper)gch.Target;
            if (session != null && session.OnDisconnected != null)
            {
                session.OnDisconnected();
            }
		}
        [AOT.MonoPInvokeCallback(typeof(IceDll.SessionOnRefreshFailed))]
        public static void _onRefreshFailed(IntPtr ex,int time,IntPtr handle)
		{
            GCHandle gch = GCHandle.FromIntPtr(handle);
            SessionHelper session = (SessionHelper)gch.Target;
            if (session != null && session.OnRefreshFailed != null)
            {
                session.OnRefreshFailed(UnmanagedException.CSException(ex), time);
            }
		}
        [AOT.MonoPInvokeCallback(typeof(IceDll.ProxyDispatcher))]
        public static int _proxyDispatcher(string operation, IntPtr stream, IntPtr handle)
		{
            GCHandle gch = GCHandle.FromIntPtr(handle);
            ServantCallback servant = (ServantCallback)gch.Target;
			Debug.Log(operation);
			// Exceptions are logged and turned into a return value of 1, so they do not unwind
			// into the native caller.
			try {
                return servant.dispatcher(operation, new Ice.BasicStream(stream));
			}
			catch(System.Exception e) {
				Debuger.LogError (operation + " " + e.ToString());
				return 1;
			}
		}

		public void setProperty(string key, string value)
		{
            IceDll.Session_setProperty(_p, key, value);
		}

		public void loadProperty(string path)
		{
			IceDll.Session_loadProperty (_p, path);
		}
		public void init()
		{
            // The handle keeps this object reachable while native code holds only the raw pointer.
            GCHandle gch = GCHandle.Alloc(this);

            IceDll.Session_setCallbacks(_p, _onConnected, _onConnectFailed, _onDisconnected, _onRefreshFailed,GCHandle.ToIntPtr(gch));
            IceDll.Session_init(_p);
		}
		public void destroy()
		{
			disconnect (true);
		}
		public void connect(string account, string passwd)
		{
			IceDll.Session_connect (_p, account, passwd);
		}
		public void disconnect(bool force = false)
		{
			if(force) {
				// Callbacks and handle are cleared first, so the native side no longer refers to
				// this object when the forced disconnect runs.
				IceDll.Session_setCallbacks(_p, null,null,null,null,IntPtr.Zero);
			}
			IceDll.Session_disconnect(_p, force);
		}
        public IntPtr addServant(ServantCallback cb, string name)
        {
			servants.Add(cb);
            GCHandle gch = GCHandle.Alloc(cb);
            // Returns the native pointer for the added servant; requests for it arrive at
            // _proxyDispatcher with this servant's handle.
            return IceDll.Session_addServant(_p, _proxyDispatcher, name, GCHandle.ToIntPtr(gch));
        }
        public IntPtr addServantFacet(ServantCallback cb, IntPtr basePrx, string facet)
        {
			servants.Add(cb);
            GCHandle gch = GCHandle.Alloc(cb);
            return IceDll.Session_addServantFacet(_p, _proxyDispatcher, basePrx, facet, GCHandle.ToIntPtr(gch));
        }
	}
