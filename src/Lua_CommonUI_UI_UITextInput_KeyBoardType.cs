/*
 * Registers KeyBoardType in a Lua enum table, mapping ten names to the integers 0 to 9 so scripts
 * can use names where set_InputType reads the value.
 */
using LuaInterface;
using SLua;
using System;
public class Lua_CommonUI_UI_UITextInput_KeyBoardType : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"CommonUI.UI.UITextInput.KeyBoardType");
		addMember(l,0,"Default");
		addMember(l,1,"ASCIICapable");
		addMember(l,2,"NumbersAndPunctuation");
		addMember(l,3,"Url");
		addMember(l,4,"NumberPad");
		addMember(l,5,"PhonePad");
		addMember(l,6,"NamePhonePad");
		addMember(l,7,"EmailAddress");
		addMember(l,8,"DecimalPad");
		addMember(l,9,"Twitter");
		// Pops the enum table left by getEnumTable, so reg leaves the Lua stack as it found it.
		LuaDLL.lua_pop(l, 1);
	}
}
