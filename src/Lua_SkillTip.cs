/*
 * Lets Lua construct SkillTip objects and call their Init method. The constructor wrapper reads a
 * string, an int and four floats from slots 2 to 7, in that order, and pushes the new object. If
 * any slot has the wrong type, an exception becomes a Lua error and no object is created. reg
 * names CommonUI.Node.DisplayNode as the parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_SkillTip : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			string a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			float a3;
			checkType(l,4,out a3);
			float a4;
			checkType(l,5,out a4);
			float a5;
			checkType(l,6,out a5);
			float a6;
			checkType(l,7,out a6);
			SkillTip o;
			o=new SkillTip(a1,a2,a3,a4,a5,a6);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			SkillTip self=(SkillTip)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"SkillTip");
		addMember(l,Init);
		createTypeMetatable(l,constructor, typeof(SkillTip),typeof(CommonUI.Node.DisplayNode));
	}
}
