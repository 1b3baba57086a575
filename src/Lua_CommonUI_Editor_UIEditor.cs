/*
 * Exposes the UI editor type to Lua. reg builds a type table with two instance methods and a
 * read-only ResourceRoot property, then installs the constructor as the type's creation function.
 * Each bridge function reads its arguments from the Lua stack, calls into the C# object, pushes
 * any result and returns how many values it left there. Slot 1 holds the object and the later
 * slots hold the arguments. Exceptions are turned into Lua errors carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Editor_UIEditor : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// The constructor picks an overload by argument count and type. With nothing beyond
			// the first stack slot, the parameterless constructor runs. With a single string at
			// slot 2, that string goes to the other constructor. Anything else, such as a number
			// at slot 2 or two arguments, falls through to the "New object failed." error.
			if(matchType(l,argc,2)){
				CommonUI.Editor.UIEditor o;
				o=new CommonUI.Editor.UIEditor();
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(string))){
				string a1;
				checkType(l,2,out a1);
				CommonUI.Editor.UIEditor o;
				o=new CommonUI.Editor.UIEditor(a1);
				pushValue(l,o);
				return 1;
			}
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateFromFile(IntPtr l) {
		try {
			CommonUI.Editor.UIEditor self=(CommonUI.Editor.UIEditor)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.CreateFromFile(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateFromXml(IntPtr l) {
		try {
			CommonUI.Editor.UIEditor self=(CommonUI.Editor.UIEditor)checkSelf(l);
			System.Xml.XmlNode a1;
			checkType(l,2,out a1);
			var ret=self.CreateFromXml(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ResourceRoot(IntPtr l) {
		try {
			CommonUI.Editor.UIEditor self=(CommonUI.Editor.UIEditor)checkSelf(l);
			pushValue(l,self.ResourceRoot);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Editor.UIEditor");
		addMember(l,CreateFromFile);
		addMember(l,CreateFromXml);
		// Passing null as the setter leaves ResourceRoot readable but not assignable from Lua.
		addMember(l,"ResourceRoot",get_ResourceRoot,null,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Editor.UIEditor));
	}
}
