/// <summary>
/// Registers the names of the UILayoutStyle.Style enum with their integer values for Lua, from 0
/// for NULL through 10 for SPRITE.
/// </summary>
public class Lua_CommonUI_Layout_UILayoutStyle_Style : SLua.LuaObject {
	public Lua_CommonUI_Layout_UILayoutStyle_Style() {}

	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getEnumTable(l,"CommonUI.Layout.UILayoutStyle.Style");
		SLua.LuaObject.addMember(l, 0, "NULL");
		SLua.LuaObject.addMember(l, 1, "COLOR");
		SLua.LuaObject.addMember(l, 2, "IMAGE_STYLE_ALL_8");
		SLua.LuaObject.addMember(l, 3, "IMAGE_STYLE_ALL_9");
		SLua.LuaObject.addMember(l, 4, "IMAGE_STYLE_H_012");
		SLua.LuaObject.addMember(l, 5, "IMAGE_STYLE_V_036");
		SLua.LuaObject.addMember(l, 6, "HLM");
		SLua.LuaObject.addMember(l, 7, "VTM");
		SLua.LuaObject.addMember(l, 8, "IMAGE_STYLE_BACK_4");
		SLua.LuaObject.addMember(l, 9, "IMAGE_STYLE_BACK_4_CENTER");
		SLua.LuaObject.addMember(l, 10, "SPRITE");
		// Pops one value from the stack to end the registration, where the type registrations call
		// createTypeMetatable instead.
		LuaInterface.LuaDLL.lua_pop(l, 1);
	}
}
