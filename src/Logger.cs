/*
 * Routes log text to Unity's console, posting to the main thread when called elsewhere; IceLog
 * ignores level.
 */
using UnityEngine;

public static class Logger  {

	[AOT.MonoPInvokeCallback(typeof(IceDll.IceLogger))]
	public static void IceLog(string msg,int level) {	
		Debug.Log(msg);
	}

	public static void Log(string msg) {
		if(AsyncDispatcher.InMainThread ()) {
			Debug.Log(msg);
		}
		else {
			AsyncDispatcher.Dispatcher(() => {
				Debug.Log (msg);
			});
		} 
	}
}
