/// <summary>
/// Exposes CommonAI.Zone.SkillTemplate to Lua through SLua. Each static function is a Lua C
/// function: it reads its arguments from the Lua stack behind l, calls the matching constructor,
/// method or property on the C# object, and pushes any result back. The int it returns is the
/// number of values pushed. The target object always comes from stack slot 1 through checkSelf, and
/// the one argument, when there is one, comes from slot 2. reg wires everything into the Lua state
/// in a fixed order: type table first, then methods and properties, then the metatable that carries
/// the constructor. Any exception is caught and raised again as a Lua error holding the exception's
/// full text.
/// </summary>
public class Lua_CommonAI_Zone_SkillTemplate : SLua.LuaObject {
	/// <summary>
	/// The wrapper keeps no instance state; every binding is static and acts only on the Lua state
	/// handle passed to it, so creating this object does nothing useful.
	/// </summary>
	public Lua_CommonAI_Zone_SkillTemplate ()
	{
	}
	/// <summary>
	/// Builds a new SkillTemplate for a Lua call on the type. The attribute marks the static method
	/// as a native callback of the LuaCSFunction delegate type, which ahead-of-time Mono and IL2CPP
	/// builds need before a managed method can be handed to native Lua. The Lua stack slot count
	/// picks which C# constructor overload runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			// lua_gettop gives the number of values on the stack for this call. Slot 1 is never
			// read as a constructor argument, so user arguments start at slot 2 and argc is one
			// more than the number of values the script passed.
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			CommonAI.Zone.SkillTemplate o;
			// One slot means the script passed no arguments, so the parameterless constructor
			// runs. For example, a call with empty parentheses gives argc 1 and a default
			// template.
			if(argc==1){
				o=new CommonAI.Zone.SkillTemplate();
				// The new object is pushed as the single result; returning 1 tells Lua exactly one
				// value was left on the stack for the caller.
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			else if(argc==2){
				System.Int32 a1;
				// checkType converts the Lua value at slot 2 into the out variable's C# type; a
				// value it cannot convert ends up in the catch block below as a Lua error.
				SLua.LuaObject.checkType(l,2,out a1);
				o=new CommonAI.Zone.SkillTemplate(a1);
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			// Any other count, such as two script arguments (argc 3) or none at all (argc 0),
			// matches no overload and is reported as a Lua error with this fixed message.
			LuaInterface.LuaDLL.luaL_error(l, "New object failed.");
		}
		catch(System.Exception e) {
			// e.ToString() includes the exception type, message and stack trace, so the Lua error
			// shows where the C# side failed, not just the message.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		// Reached only after luaL_error; returning 0 says no results were pushed.
		return 0;
	}
	/// <summary>
	/// Calls GetID on the object in slot 1 and returns its Int32 result as one Lua value. The
	/// method takes no script arguments, so nothing past slot 1 is read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetID(System.IntPtr l) {
		try {
			// checkSelf takes the object in slot 1, which a method-style call from Lua supplies,
			// and the cast to SkillTemplate makes any other object fail into the catch block.
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			v=self.GetID();
			SLua.LuaObject.pushValue(l,v);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Looks up a UnitActionData by a string name through the template's own GetActionByName,
	/// passing slot 2 as the name. Whatever the C# method returns is pushed back as the one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetActionByName(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.String a1;
			// The name is the first script argument and lives in slot 2, right after the object in
			// slot 1.
			SLua.LuaObject.checkType(l,2,out a1);
			CommonAI.Zone.UnitActionData v;
			v=self.GetActionByName(a1);
			SLua.LuaObject.pushValue(l,v);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Passes a Single read from slot 2 to ToUnitSkillTotalTime and returns its Int32 result. A Lua
	/// number such as 1.5 reaches the C# method as the float 1.5f; how the integer is derived from
	/// it is left entirely to SkillTemplate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int ToUnitSkillTotalTime(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Single a1;
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 v;
			// The conversion from float input to integer output happens inside SkillTemplate; this
			// wrapper only moves the values across the stack.
			v=self.ToUnitSkillTotalTime(a1);
			SLua.LuaObject.pushValue(l,v);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Hands an IOutputStream from slot 2 to the template's WriteExternal. The call yields no
	/// value, so the function returns 0 and Lua receives no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int WriteExternal(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			CommonLang.IO.IOutputStream a1;
			// The stream must already be a C# object reachable from Lua, because checkType needs a
			// value of the IOutputStream type, not a plain Lua table or string.
			SLua.LuaObject.checkType(l,2,out a1);
			self.WriteExternal(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Mirror of the WriteExternal binding: an IInputStream from slot 2 goes to ReadExternal on the
	/// object in slot 1, and nothing is pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int ReadExternal(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			CommonLang.IO.IInputStream a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Any change the call makes lands on the C# object itself, so Lua code holding this
			// template sees it through the property getters afterwards.
			self.ReadExternal(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Property getters all follow this shape: fetch self from slot 1, push the property value, and
	/// return 1. reg pairs each getter with its setter under the property's name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ID(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		// The value goes onto the Lua stack directly as the single result, with no local copy kept
		// here.
		SLua.LuaObject.pushValue(l,self.ID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Property setters all follow this shape: self from slot 1, the new value from slot 2
	/// converted to the property's C# type, then the assignment. They return 0 because an
	/// assignment yields nothing to the script.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ID(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// The new value is the only script argument, so it is read from slot 2; a value
			// checkType cannot convert to Int32 raises a Lua error and leaves ID unchanged.
			SLua.LuaObject.checkType(l,2,out v);
			self.ID=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Name(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.Name);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Name(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.Name=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IconName(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.IconName);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IconName(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IconName=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ActionQueue(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			// The list object itself is pushed, so Lua gets the same List instance the template
			// uses, not a table built from its entries.
			SLua.LuaObject.pushValue(l,self.ActionQueue);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ActionQueue(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			// The setter expects a C# List of UnitActionData from Lua and assigns it straight to
			// ActionQueue.
			System.Collections.Generic.List<CommonAI.Zone.UnitActionData> v;
			SLua.LuaObject.checkType(l,2,out v);
			self.ActionQueue=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsSingleAction(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.IsSingleAction);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsSingleAction(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsSingleAction=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Getter for a millisecond value stored as Int32; Lua sees it as a plain number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SingleActionCoolDownMS(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.SingleActionCoolDownMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SingleActionCoolDownMS(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.SingleActionCoolDownMS=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsCoolDownWithAction(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.IsCoolDownWithAction);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsCoolDownWithAction(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsCoolDownWithAction=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsMoveable(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.IsMoveable);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsMoveable(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsMoveable=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsFaceable(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.IsFaceable);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsFaceable(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsFaceable=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsCounter(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.IsCounter);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsCounter(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsCounter=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ActionPriority(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.ActionPriority);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ActionPriority(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.ActionPriority=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CoolDownMS(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.CoolDownMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_CoolDownMS(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.CoolDownMS=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// ActionSpeedRate is a Single, so Lua numbers written through the matching setter are narrowed
	/// to float precision when stored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ActionSpeedRate(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.ActionSpeedRate);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ActionSpeedRate(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.ActionSpeedRate=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_BodyScale(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.BodyScale);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_BodyScale(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.BodyScale=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_AttackRange(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.AttackRange);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_AttackRange(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.AttackRange=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_AttackAngle(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.AttackAngle);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_AttackAngle(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.AttackAngle=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsLaunchBody(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.IsLaunchBody);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsLaunchBody(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsLaunchBody=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Enum properties go through pushEnum with an int cast, so Lua code sees ExpectTarget as its
	/// underlying integer, not as a name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ExpectTarget(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushEnum(l,(int)self.ExpectTarget);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// The setter reads slot 2 with checkEnum, which turns the Lua value into a CastTarget before
	/// it is assigned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ExpectTarget(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.SkillTemplate.CastTarget v;
			SLua.LuaObject.checkEnum(l,2,out v);
			self.ExpectTarget=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsSelectRange(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.IsSelectRange);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsSelectRange(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsSelectRange=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Same enum handling as ExpectTarget: SelectRangeType reaches Lua as the integer value of
	/// SelectRange.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SelectRangeType(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushEnum(l,(int)self.SelectRangeType);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SelectRangeType(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.SkillTemplate.SelectRange v;
			SLua.LuaObject.checkEnum(l,2,out v);
			self.SelectRangeType=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SelectRangeSize(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.SelectRangeSize);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SelectRangeSize(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.SelectRangeSize=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CostHP(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.CostHP);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_CostHP(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.CostHP=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CostMP(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.CostMP);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_CostMP(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.CostMP=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Pushes the ISkillProperties object held by the template; Lua receives the interface value as
	/// a C# object reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Properties(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.Properties);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Properties(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
			// The setter expects an object that implements ISkillProperties, so the script must
			// pass one already exposed to Lua.
			CommonAI.Zone.ISkillProperties v;
			SLua.LuaObject.checkType(l,2,out v);
			self.Properties=v;
		return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// TemplateID has a getter only; reg passes null as its setter, which makes the property
	/// read-only from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_TemplateID(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.TemplateID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// ActionQueueTimeMS is also read-only here: reg registers no setter for it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ActionQueueTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.ActionQueueTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// The time array is pushed as one object, like ActionQueue, and reg registers no setter for
	/// it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ActionQueueTimeArray(System.IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate self=(CommonAI.Zone.SkillTemplate)SLua.LuaObject.checkSelf(l);
		SLua.LuaObject.pushValue(l,self.ActionQueueTimeArray);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
		}
		return 0;
	}
	/// <summary>
	/// Registers this binding set in the Lua state l. getTypeTable must come first so each
	/// addMember has a table to fill, and createTypeMetatable must come last so the finished table
	/// and the constructor are bound to the C# type.
	/// </summary>
	static public void reg(System.IntPtr l) {
		// Opens the Lua-side table for the fully qualified C# type name; every member added below
		// goes into this table.
		getTypeTable(l,"CommonAI.Zone.SkillTemplate");
		// Plain method bindings come before the properties; each is added under the name of the
		// function passed in.
		addMember(l,GetID);
		addMember(l,GetActionByName);
		addMember(l,ToUnitSkillTotalTime);
		addMember(l,WriteExternal);
		addMember(l,ReadExternal);
		// Properties are added by name with their getter and setter. The final true marks them as
		// instance members, which is why each accessor reads self from slot 1.
		addMember(l,"ID",get_ID,set_ID,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"IconName",get_IconName,set_IconName,true);
		addMember(l,"ActionQueue",get_ActionQueue,set_ActionQueue,true);
		addMember(l,"IsSingleAction",get_IsSingleAction,set_IsSingleAction,true);
		addMember(l,"SingleActionCoolDownMS",get_SingleActionCoolDownMS,set_SingleActionCoolDownMS,true);
		addMember(l,"IsCoolDownWithAction",get_IsCoolDownWithAction,set_IsCoolDownWithAction,true);
		addMember(l,"IsMoveable",get_IsMoveable,set_IsMoveable,true);
		addMember(l,"IsFaceable",get_IsFaceable,set_IsFaceable,true);
		addMember(l,"IsCounter",get_IsCounter,set_IsCounter,true);
		addMember(l,"ActionPriority",get_ActionPriority,set_ActionPriority,true);
		addMember(l,"CoolDownMS",get_CoolDownMS,set_CoolDownMS,true);
		addMember(l,"ActionSpeedRate",get_ActionSpeedRate,set_ActionSpeedRate,true);
		addMember(l,"BodyScale",get_BodyScale,set_BodyScale,true);
		addMember(l,"AttackRange",get_AttackRange,set_AttackRange,true);
		addMember(l,"AttackAngle",get_AttackAngle,set_AttackAngle,true);
		addMember(l,"IsLaunchBody",get_IsLaunchBody,set_IsLaunchBody,true);
		addMember(l,"ExpectTarget",get_ExpectTarget,set_ExpectTarget,true);
		addMember(l,"IsSelectRange",get_IsSelectRange,set_IsSelectRange,true);
		addMember(l,"SelectRangeType",get_SelectRangeType,set_SelectRangeType,true);
		addMember(l,"SelectRangeSize",get_SelectRangeSize,set_SelectRangeSize,true);
		addMember(l,"CostHP",get_CostHP,set_CostHP,true);
		addMember(l,"CostMP",get_CostMP,set_CostMP,true);
		addMember(l,"Properties",get_Properties,set_Properties,true);
		// A null setter registers TemplateID with read access only, matching the getter-only
		// binding above.
		addMember(l,"TemplateID",get_TemplateID,null,true);
		addMember(l,"ActionQueueTimeMS",get_ActionQueueTimeMS,null,true);
		addMember(l,"ActionQueueTimeArray",get_ActionQueueTimeArray,null,true);
		// Attaches the constructor and the System.Type to the type table, so a Lua call on the
		// type runs the constructor function above with the argc rules shown there.
		createTypeMetatable(l,constructor, typeof(CommonAI.Zone.SkillTemplate));
	}
}
