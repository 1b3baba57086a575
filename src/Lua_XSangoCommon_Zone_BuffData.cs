/// <summary>
/// Exposes BuffData to Lua scripts through SLua. reg builds the type table: it fetches the table
/// for the type name, attaches a getter and setter pair for each of eleven data members, then
/// creates the metatable with constructor so scripts can call the type to make a new BuffData. Each
/// callback reads its object from stack slot 1, and a setter reads the new value from slot 2. Any
/// exception is turned into a Lua error. Reading a member pushes one value; writing pushes none.
/// </summary>
public class Lua_XSangoCommon_Zone_BuffData : SLua.LuaObject {
	/// <summary>
	/// The instance constructor is empty; every callback and reg are static, so the binding keeps
	/// no state of its own.
	/// </summary>
	public Lua_XSangoCommon_Zone_BuffData() {
	}
	/// <summary>
	/// The attribute marks this static method for use as a LuaCSFunction that native Lua calls back
	/// into; every callback below carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData o;
			// Any Lua arguments are ignored, so the object starts with whatever BuffData's
			// parameterless constructor sets.
			o=new XSangoCommon.Zone.BuffData();
			// The new object is the single result, so returning 1 tells Lua that one value waits
			// on the stack.
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// The exception text is raised as a Lua error in the calling script instead of leaving
			// a managed exception to unwind through native Lua frames.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_attacker(System.IntPtr l) {
		try {
			// checkSelf takes the target object from slot 1, which holds the value on the left of
			// an access such as buff.attacker. A value of the wrong kind fails there or in the
			// cast and ends in the catch.
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			// Pushing exactly one value and returning 1 is the getter contract that every member
			// registered in reg follows.
			SLua.LuaObject.pushValue(l,self.attacker);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_attacker(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			XSangoCommon.Plugin.XSangoVirtualUnit v;
			// checkType reads slot 2 as an XSangoVirtualUnit. A value it cannot convert ends in
			// the catch before the assignment, so the field keeps its old value.
			SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoVirtualUnit>(l,2,out v);
			self.attacker=v;
			// Setters return 0 because an assignment gives no results back to Lua.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_buffTemplate(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.buffTemplate);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_buffTemplate(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.BuffTemplate v;
			// buffTemplate takes a CommonAI.Zone.BuffTemplate, a type from another namespace than
			// BuffData, but it is read from slot 2 in the same way as attacker.
			SLua.LuaObject.checkType<CommonAI.Zone.BuffTemplate>(l,2,out v);
			self.buffTemplate=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_buffID(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.buffID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_buffID(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// The Int32 overload of checkType reads a Lua number. For example, buff.buffID = 1001
			// runs this setter with 1001 in slot 2 and stores 1001.
			SLua.LuaObject.checkType(l,2,out v);
			self.buffID=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_lifeTime(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			// A script that sets buff.lifeTime to 30 and reads it back gets 30, pushed as a Lua
			// number.
			SLua.LuaObject.pushValue(l,self.lifeTime);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_lifeTime(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// lifeTime, effectValue, effectTimes and delayFrame are all stored as Int32 with no
			// range check here, so zero or negative values pass straight through to BuffData.
			SLua.LuaObject.checkType(l,2,out v);
			self.lifeTime=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_effectValue(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.effectValue);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_effectValue(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.effectValue=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_effectTimes(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.effectTimes);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_effectTimes(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.effectTimes=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isDebuff(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			// The Boolean members are pushed as Lua true or false, not as the numbers 0 or 1.
			SLua.LuaObject.pushValue(l,self.isDebuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isDebuff(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			// checkType for Boolean reads slot 2 as a Lua boolean; buff.isDebuff = true stores
			// true.
			SLua.LuaObject.checkType(l,2,out v);
			self.isDebuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isSuperPosition(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.isSuperPosition);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isSuperPosition(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.isSuperPosition=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsDispelable(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsDispelable);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsDispelable(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsDispelable=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isHaloBuff(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.isHaloBuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isHaloBuff(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.isHaloBuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_delayFrame(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.delayFrame);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_delayFrame(System.IntPtr l) {
		try {
			XSangoCommon.Zone.BuffData self=(XSangoCommon.Zone.BuffData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// Like the other Int32 setters, this stores the number unchanged, so buff.delayFrame =
			// 5 stores 5.
			SLua.LuaObject.checkType(l,2,out v);
			self.delayFrame=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Until reg has run on a Lua state, scripts there have neither the BuffData members nor the
	/// constructor. It works on the table that getTypeTable leaves on top of the stack.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"XSangoCommon.Zone.BuffData");
		// Each addMember pairs a Lua name with its getter and setter, so reading buff.attacker
		// goes through get_attacker and assigning buff.attacker goes through set_attacker.
		SLua.LuaObject.addMember(l,"attacker",get_attacker,set_attacker,true);
		SLua.LuaObject.addMember(l,"buffTemplate",get_buffTemplate,set_buffTemplate,true);
		SLua.LuaObject.addMember(l,"buffID",get_buffID,set_buffID,true);
		SLua.LuaObject.addMember(l,"lifeTime",get_lifeTime,set_lifeTime,true);
		SLua.LuaObject.addMember(l,"effectValue",get_effectValue,set_effectValue,true);
		SLua.LuaObject.addMember(l,"effectTimes",get_effectTimes,set_effectTimes,true);
		SLua.LuaObject.addMember(l,"isDebuff",get_isDebuff,set_isDebuff,true);
		SLua.LuaObject.addMember(l,"isSuperPosition",get_isSuperPosition,set_isSuperPosition,true);
		SLua.LuaObject.addMember(l,"IsDispelable",get_IsDispelable,set_IsDispelable,true);
		SLua.LuaObject.addMember(l,"isHaloBuff",get_isHaloBuff,set_isHaloBuff,true);
		SLua.LuaObject.addMember(l,"delayFrame",get_delayFrame,set_delayFrame,true);
		// This comes after every addMember because it finishes the table they filled and attaches
		// constructor, so calling the type from Lua yields a new BuffData.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(XSangoCommon.Zone.BuffData));
	}
}
