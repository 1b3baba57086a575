// Stand-in for the Unity engine (AOT.MonoPInvokeCallbackAttribute, shipped in UnityEngine.dll): marks a static
// method handed to native code as a callback. A marker only. Not Unity's code.
using System;

namespace AOT
{
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type) { }
	}
}
