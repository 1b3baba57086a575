/*
 * Publishes RichTextAnchor to Lua as a table of four named numbers, 0 to 3, then pops that table
 * from the stack.
 */
using System;
using LuaInterface;
using SLua;
using CommonUI;
using CommonUI.Display;
using CommonUI.Display.Text;
public class Lua_CommonUI_Display_Text_RichTextAnchor : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"CommonUI.Display.Text.RichTextAnchor");
		addMember(l,0,"taNA");
		addMember(l,1,"taLEFT");
		addMember(l,2,"taCENTER");
		addMember(l,3,"taRIGHT");
		LuaDLL.lua_pop(l, 1);
	}
}
