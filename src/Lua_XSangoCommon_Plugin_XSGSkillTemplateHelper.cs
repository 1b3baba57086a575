/*
 * Exposes the static GetSkillType helper to Lua. With no self, the SkillTemplate comes from slot
 * 1, and the result is pushed as an integer enum.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_XSangoCommon_Plugin_XSGSkillTemplateHelper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSkillType_s(IntPtr l) {
		try {
			CommonAI.Zone.SkillTemplate a1;
			checkType(l,1,out a1);
			var ret=XSangoCommon.Plugin.XSGSkillTemplateHelper.GetSkillType(a1);
			pushEnum(l,(int)ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"XSangoCommon.Plugin.XSGSkillTemplateHelper");
		addMember(l,GetSkillType_s);
		// A null constructor means Lua cannot create instances of this type.
		createTypeMetatable(l,null, typeof(XSangoCommon.Plugin.XSGSkillTemplateHelper));
	}
}
