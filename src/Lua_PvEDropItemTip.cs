/*
 * Lets Lua create and initialise PvEDropItemTip objects. The constructor chooses between two C#
 * constructors by the argument types on the stack. reg registers Init and links the type under
 * CommonUI.Node.DisplayNode, so inherited members resolve from Lua.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_PvEDropItemTip : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Arguments start at stack index 2. A lone DropItemInfo selects the one-argument
			// constructor. Five values of types string, QualityColor, Image, string and int select
			// the second constructor, and anything else raises "New object failed."
			if(matchType(l,argc,2,typeof(DropItemInfo))){
				DropItemInfo a1;
				checkType(l,2,out a1);
				PvEDropItemTip o;
				o=new PvEDropItemTip(a1);
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(string),typeof(com.GardeVan.Protocol.QualityColor),typeof(CommonUI.Display.Image),typeof(string),typeof(int))){
				string a1;
				checkType(l,2,out a1);
				com.GardeVan.Protocol.QualityColor a2;
				checkEnum(l,3,out a2);
				CommonUI.Display.Image a3;
				checkType(l,4,out a3);
				string a4;
				checkType(l,5,out a4);
				int a5;
				checkType(l,6,out a5);
				PvEDropItemTip o;
				o=new PvEDropItemTip(a1,a2,a3,a4,a5);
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
	static public int Init(IntPtr l) {
		try {
			PvEDropItemTip self=(PvEDropItemTip)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"PvEDropItemTip");
		addMember(l,Init);
		createTypeMetatable(l,constructor, typeof(PvEDropItemTip),typeof(CommonUI.Node.DisplayNode));
	}
}
