/*
 * Exposes XSanguoUIEditor to Lua through SLua. Each static callback takes its receiver and
 * arguments off the Lua stack, forwards them to the matching instance or static member, pushes any
 * result and returns how many values it pushed. Instance callbacks read self from slot 1 through
 * checkSelf and read their arguments from slot 2 onward. Any exception becomes a Lua error
 * carrying the exception text. reg fills the type table with these callbacks and properties, then
 * builds the metatable with UIEditor as the base type.
 */
using System;
using SLua;
using LuaInterface;
using System.Collections.Generic;
public class Lua_XSanguoUIEditor : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback marks the method so native Lua can call it under ahead-of-time
	/// compilation. Every callback here has it and follows the LuaCSFunction shape: it takes the
	/// state pointer and returns the count of values it pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			XSanguoUIEditor o;
			string a1;
			// The path string comes from slot 2, the same slot the instance callbacks use for
			// their first argument after self. If checkType cannot convert the value, it throws,
			// and the catch turns that into a Lua error instead of a native crash.
			checkType(l,2,out a1);
			o=new XSanguoUIEditor(a1);
			pushValue(l,o);
			// Returning 1 tells Lua that one value, the new editor object, is on the stack.
			return 1;
		}
		catch(Exception e) {
			// Using e.ToString rather than the message alone keeps the exception type and stack
			// trace in the Lua error text.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadCpjEmotion(IntPtr l) {
		try {
			// checkSelf yields the value in slot 1, and the cast fails into the catch when that
			// slot is not an XSanguoUIEditor. That happens when a method is called with dot syntax
			// and no receiver.
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			self.LoadCpjEmotion();
			// The wrapped call returns nothing, so no values are reported to Lua.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setStaticResPaths(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			string[] a1;
			// The whole Lua value at slot 2 must convert to a string array. A single string is not
			// accepted here.
			checkType(l,2,out a1);
			self.setStaticResPaths(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateFromFile(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			CommonUI.UI.UICompment o;
			// The returned UICompment is handed back to Lua as the single result, pushed by
			// pushValue as it comes back.
			o=self.CreateFromFile(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateFromXml(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			System.Xml.XmlNode a1;
			// The argument must already be a C# XmlNode on the Lua side. The XmlElement returned
			// by Preload qualifies, because XmlElement derives from XmlNode.
			checkType(l,2,out a1);
			CommonUI.UI.UICompment o;
			o=self.CreateFromXml(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Preload(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			System.Xml.XmlElement o;
			// Preload gives Lua an XmlElement that can later be fed to CreateFromXml.
			o=self.Preload(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddImage(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			CommonUI.Loader.AbstractLoader o;
			// AddImage and AddAtlas both hand back an AbstractLoader, while CreateAtlas below
			// returns a CPJResource instead.
			o=self.AddImage(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddAtlas(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			CommonUI.Loader.AbstractLoader o;
			o=self.AddAtlas(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateAtlas(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			CommonUI.Cell.CPJResource o;
			o=self.CreateAtlas(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CleanMap(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			self.CleanMap();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CleanXMLCache(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			self.CleanXMLCache();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CleanResourceMap(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			bool a1;
			// The two flags are read in order from slots 2 and 3 and passed by position, so
			// swapping them on the Lua side swaps their meaning. GetMapCount uses the same
			// two-flag layout.
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			self.CleanResourceMap(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CleanHoldonRes(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			// A single flag from slot 2 is the only argument.
			self.CleanHoldonRes(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HoldonRes(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// HoldonRes and UnHoldRes each take one resource name from slot 2. The mHoldonRes
			// dictionary exposed below maps string keys to int values.
			self.HoldonRes(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UnHoldRes(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.UnHoldRes(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CleanResource(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// The resource name comes from slot 2 and is passed straight through, with no return
			// value to Lua.
			self.CleanResource(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CleanStoryMap(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			self.CleanStoryMap();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMapCount(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			int o;
			// The int result is pushed as the single return value.
			o=self.GetMapCount(a1,a2);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DumpDynamicMapInfo(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			// Both dump callbacks take no arguments beyond self and push nothing.
			self.DumpDynamicMapInfo();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DumpStaticMapInfo(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			self.DumpStaticMapInfo();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RES_PARENT_PATH(IntPtr l) {
		try {
			// The field is static, so no checkSelf is done and Lua reads it from the type itself.
			pushValue(l,XSanguoUIEditor.RES_PARENT_PATH);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mHoldonRes(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			// pushValue receives the dictionary held by the editor as the single result.
			pushValue(l,self.mHoldonRes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mHoldonRes(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			Dictionary<string,int> v;
			// The setter replaces the whole dictionary with the value converted from slot 2. It
			// does not merge entries.
			checkType(l,2,out v);
			self.mHoldonRes=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onCleanRes(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			XSanguoUIEditor.DelegateOnCleanRes v;
			// checkDelegate reports how to apply the Lua function. A value of 0 assigns it and
			// replaces every existing handler, 1 adds it, and 2 removes it. Any other value leaves
			// onCleanRes untouched.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onCleanRes=v;
			else if(op==1) self.onCleanRes+=v;
			else if(op==2) self.onCleanRes-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_XmlPathEmotion(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			// XmlPathEmotion is an instance member and has both a getter and a setter.
			pushValue(l,self.XmlPathEmotion);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_XmlPathEmotion(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.XmlPathEmotion=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Instance(IntPtr l) {
		try {
			// Instance is read statically, like RES_PARENT_PATH, and needs no receiver.
			pushValue(l,XSanguoUIEditor.Instance);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CpjEmotion(IntPtr l) {
		try {
			XSanguoUIEditor self=(XSanguoUIEditor)checkSelf(l);
			// CpjEmotion is exposed read-only. No setter is registered for it in reg.
			pushValue(l,self.CpjEmotion);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers every callback on the type table. Methods use their delegate name, and properties
	/// are given an explicit name with a getter and a setter.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"XSanguoUIEditor");
		addMember(l,LoadCpjEmotion);
		addMember(l,setStaticResPaths);
		addMember(l,CreateFromFile);
		addMember(l,CreateFromXml);
		addMember(l,Preload);
		addMember(l,AddImage);
		addMember(l,AddAtlas);
		addMember(l,CreateAtlas);
		addMember(l,CleanMap);
		addMember(l,CleanXMLCache);
		addMember(l,CleanResourceMap);
		addMember(l,CleanHoldonRes);
		addMember(l,HoldonRes);
		addMember(l,UnHoldRes);
		addMember(l,CleanResource);
		addMember(l,CleanStoryMap);
		addMember(l,GetMapCount);
		addMember(l,DumpDynamicMapInfo);
		addMember(l,DumpStaticMapInfo);
		// The final flag is false for the two static properties and true for the instance ones. A
		// null getter or setter makes a property one-way, so onCleanRes can only be assigned, and
		// RES_PARENT_PATH, Instance and CpjEmotion can only be read.
		addMember(l,"RES_PARENT_PATH",get_RES_PARENT_PATH,null,false);
		addMember(l,"mHoldonRes",get_mHoldonRes,set_mHoldonRes,true);
		addMember(l,"onCleanRes",null,set_onCleanRes,true);
		addMember(l,"XmlPathEmotion",get_XmlPathEmotion,set_XmlPathEmotion,true);
		addMember(l,"Instance",get_Instance,null,false);
		addMember(l,"CpjEmotion",get_CpjEmotion,null,true);
		// The constructor callback becomes the way Lua creates instances. Passing UIEditor as the
		// parent type lets lookups of members not listed above fall back to the base type's
		// bindings.
		createTypeMetatable(l,constructor, typeof(XSanguoUIEditor),typeof(CommonUI.Editor.UIEditor));
	}
}
