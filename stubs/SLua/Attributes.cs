// Stand-in for SLua's marker attributes (CustomLuaClass, DoNotToLua, LuaBinder), written from their uses in src.
using System;

namespace SLua
{
	/// <summary>Marks a game class as exported to Lua by a hand-written binding.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum)]
	public class CustomLuaClassAttribute : Attribute
	{
	}

	/// <summary>Marks a member the binding generator leaves out.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public class DoNotToLuaAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a binder class: its public static Bind(IntPtr) is found by reflection and run, in ascending
	/// order, on every new LuaState.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class LuaBinderAttribute : Attribute
	{
		public int order;

		public LuaBinderAttribute(int order)
		{
			this.order = order;
		}
	}
}
