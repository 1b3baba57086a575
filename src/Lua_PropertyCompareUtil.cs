/*
 * Exposes PropertyCompareUtil to Lua through SLua. Each static function is a Lua C callback that
 * reads the receiver and arguments from the Lua stack and calls the matching instance member. It
 * pushes any result and returns how many values it pushed. An exception inside a callback becomes
 * a Lua error carrying the exception text. reg builds the Lua type table from these callbacks and
 * attaches the constructor.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;

public class Lua_PropertyCompareUtil : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try {
			// The constructor reads nothing from the stack and pushes one new instance.
			var obj = new PropertyCompareUtil();
			pushValue(l, obj);
			return 1;
		}
		catch(Exception e) {
			// The full exception text, stack trace included, becomes the Lua error message.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEng(IntPtr l)
	{
		try {
			// checkSelf takes the receiver from stack slot 1, as in a Lua colon call like
			// obj:GetEng(x). That is why the first real argument is read from slot 2.
			var self = (PropertyCompareUtil)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string o = self.GetEng(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetShowTextWithName(IntPtr l)
	{
		try {
			var self = (PropertyCompareUtil)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string o = self.GetShowTextWithName(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetShowText(IntPtr l)
	{
		try {
			var self = (PropertyCompareUtil)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string o = self.GetShowText(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsMainType(IntPtr l)
	{
		try {
			var self = (PropertyCompareUtil)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// The bool result reaches Lua as a boolean, not as a number.
			bool o = self.IsMainType(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSort(IntPtr l)
	{
		try {
			var self = (PropertyCompareUtil)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			int o = self.GetSort(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetNumIsPer(IntPtr l)
	{
		try {
			var self = (PropertyCompareUtil)checkSelf(l);
			// Argument order matters: the float comes from slot 2 and the string from slot 3. This
			// matches the C# parameter order of GetNumIsPer(float, string).
			float a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			// The pushed value takes whatever type GetNumIsPer returns.
			var o = self.GetNumIsPer(a1, a2);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetNumIsPerByName(IntPtr l)
	{
		try {
			var self = (PropertyCompareUtil)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			var o = self.GetNumIsPerByName(a1, a2);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_propertyConfig(IntPtr l)
	{
		try {
			var self = (PropertyCompareUtil)checkSelf(l);
			// The dictionary is pushed as a C# object, not converted into a Lua table here.
			pushValue(l,self.propertyConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_propertyConfig(IntPtr l)
	{
		try {
			var self = (PropertyCompareUtil)checkSelf(l);
			Dictionary<string,PropertyCompareConfig> v;
			checkType(l,2,out v);
			self.propertyConfig = v;
			// Setters push nothing, so they return 0 results to Lua.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_propertyConfigStr(IntPtr l)
	{
		try {
			var self = (PropertyCompareUtil)checkSelf(l);
			pushValue(l,self.propertyConfigStr);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_propertyConfigStr(IntPtr l)
	{
		try {
			var self = (PropertyCompareUtil)checkSelf(l);
			Dictionary<string,PropertyCompareConfig> v;
			// The value must convert to Dictionary<string,PropertyCompareConfig>, the same type
			// the propertyConfig setter expects.
			checkType(l,2,out v);
			self.propertyConfigStr = v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l)
	{
		try {
			// Instance is static, so no receiver is checked and slot 1 is not read.
			pushValue(l, PropertyCompareUtil.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l)
	{
		// Every member is added to the table opened here. createTypeMetatable comes last so the
		// constructor is bound once the type is complete.
		getTypeTable(l,"PropertyCompareUtil");
		addMember(l,GetEng);
		addMember(l,GetShowTextWithName);
		addMember(l,GetShowText);
		addMember(l,IsMainType);
		addMember(l,GetSort);
		addMember(l,GetNumIsPer);
		addMember(l,GetNumIsPerByName);
		// The final flag is true for the two instance properties and false for the static
		// Instance. Instance passes no setter, so Lua can only read it.
		addMember(l,"propertyConfig",get_propertyConfig,set_propertyConfig,true);
		addMember(l,"propertyConfigStr",get_propertyConfigStr,set_propertyConfigStr,true);
		addMember(l,"Instance",get_Instance,null,false);
		createTypeMetatable(l,constructor, typeof(PropertyCompareUtil));
	}
}
