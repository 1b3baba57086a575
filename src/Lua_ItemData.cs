/*
 * Exposes ItemData to Lua. Lookup and count wrappers take a string key or a PropsType from the
 * stack and push one result. ItemChange and soulItemRefreash pass protocol ItemView values in, and
 * fields such as items and souls can be read or replaced as a whole. Delegate fields are set
 * through LuaDelegation, whose returned op code decides whether a handler replaces, joins or
 * leaves the existing invocation list. reg publishes everything under the type name ItemData, with
 * HasCanOpenChest dispatching on argument count.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_ItemData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			ItemData o;
			o=new ItemData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemByTemplateId(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// Every query wrapper follows the same path: receiver from slot 1, string key from
			// slot 2, and one pushed result.
			var ret=self.GetItemByTemplateId(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemNum(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetItemNum(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemById(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetItemById(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateItemNum(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			// Returns 0, so Lua gets no value back from UpdateItemNum.
			self.UpdateItemNum(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemByType(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			PropsType a1;
			// checkEnum reads slot 2 as a PropsType value rather than a plain number.
			checkEnum(l,2,out a1);
			var ret=self.GetItemByType(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemByPropValue(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetItemByPropValue(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemByPropery(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetItemByPropery(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsComposable(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			// Three arguments are read from slots 2 to 4, and the single returned value goes back
			// to Lua.
			var ret=self.IsComposable(a1,a2,a3);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetItemNumByPropValue(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			var ret=self.GetItemNumByPropValue(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ItemChange(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			com.GardeVan.Protocol.ItemView a1;
			// Slot 2 must convert to the protocol ItemView type.
			checkType(l,2,out a1);
			self.ItemChange(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int soulItemRefreash(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			com.GardeVan.Protocol.ItemView a1;
			checkType(l,2,out a1);
			self.soulItemRefreash(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadConfig(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			self.LoadConfig();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasCanOpenChest(IntPtr l) {
		try {
			// The overload is picked from argc, which includes the receiver in slot 1.
			int argc = LuaDLL.lua_gettop(l);
			// Matches item:HasCanOpenChest() with no arguments, where argc is 1.
			if(matchType(l,argc,2)){
				ItemData self=(ItemData)checkSelf(l);
				var ret=self.HasCanOpenChest();
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(PropsItemData))){
				ItemData self=(ItemData)checkSelf(l);
				PropsItemData a1;
				checkType(l,2,out a1);
				var ret=self.HasCanOpenChest(a1);
				pushValue(l,ret);
				return 1;
			}
			// Any other shape ends here, such as two extra arguments or a number in slot 2.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_items(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			pushValue(l,self.items);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_items(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			System.Collections.Generic.List<PropsItemData> v;
			checkType(l,2,out v);
			// The field is assigned the converted list as a whole; nothing is merged with the
			// previous entries.
			self.items=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_souls(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			pushValue(l,self.souls);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_souls(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			// The dictionary converted from slot 2 has int keys and PropsItemData values, and it
			// replaces the current souls field.
			System.Collections.Generic.Dictionary<int, PropsItemData> v;
			checkType(l,2,out v);
			self.souls=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_itemChanged(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			pushValue(l,self.itemChanged);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_itemChanged(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			ItemData.DelegateItemChanged v;
			// The op code picks the action: 0 replaces every handler with v, 1 adds v, 2 removes
			// v, and any other value leaves the field unchanged.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.itemChanged=v;
			else if(op==1) self.itemChanged+=v;
			else if(op==2) self.itemChanged-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_eventGotItem(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			ItemData.DelegateItemGot v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Only add (op 1) and remove (op 2) are handled. A plain assignment (op 0) leaves
			// eventGotItem unchanged.
			if(op==1) self.eventGotItem+=v;
			else if(op==2) self.eventGotItem-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LuaOnItemChange(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			pushValue(l,self.LuaOnItemChange);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LuaOnItemChange(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			LuaEvent v;
			// The LuaEvent converted from slot 2 takes the place of the previous one.
			checkType(l,2,out v);
			self.LuaOnItemChange=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LuaOnItemChangeChange(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			pushValue(l,self.LuaOnItemChangeChange);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LuaOnItemChangeChange(IntPtr l) {
		try {
			ItemData self=(ItemData)checkSelf(l);
			LuaEvent v;
			checkType(l,2,out v);
			self.LuaOnItemChangeChange=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"ItemData");
		addMember(l,GetItemByTemplateId);
		addMember(l,GetItemNum);
		addMember(l,GetItemById);
		addMember(l,UpdateItemNum);
		addMember(l,GetItemByType);
		addMember(l,GetItemByPropValue);
		addMember(l,GetItemByPropery);
		addMember(l,IsComposable);
		addMember(l,GetItemNumByPropValue);
		addMember(l,ItemChange);
		addMember(l,soulItemRefreash);
		addMember(l,LoadConfig);
		addMember(l,HasCanOpenChest);
		addMember(l,"items",get_items,set_items,true);
		addMember(l,"souls",get_souls,set_souls,true);
		addMember(l,"itemChanged",get_itemChanged,set_itemChanged,true);
		// The getter is null, so Lua can only add or remove handlers through this name, never read
		// it.
		addMember(l,"eventGotItem",null,set_eventGotItem,true);
		addMember(l,"LuaOnItemChange",get_LuaOnItemChange,set_LuaOnItemChange,true);
		addMember(l,"LuaOnItemChangeChange",get_LuaOnItemChangeChange,set_LuaOnItemChangeChange,true);
		// No base type is given, so only the members registered above belong to this table.
		createTypeMetatable(l,constructor, typeof(ItemData));
	}
}
