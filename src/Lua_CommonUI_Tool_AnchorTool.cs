/*
 * Lets Lua scripts create an AnchorTool and call its static FromString, which hands the parsed
 * enum back to Lua as an integer.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_CommonUI_Tool_AnchorTool : LuaObject {
	public Lua_CommonUI_Tool_AnchorTool() {}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CommonUI.Tool.AnchorTool o;
			o=new CommonUI.Tool.AnchorTool();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// luaL_error raises a Lua error carrying the exception text and does not return, so
			// the return 0 after it only satisfies the C# compiler.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FromString_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=CommonUI.Tool.AnchorTool.FromString(a1);
			pushEnum(l,(int)ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Tool.AnchorTool");
		addMember(l,FromString_s);
		createTypeMetatable(l,constructor, typeof(CommonUI.Tool.AnchorTool));
	}
}
