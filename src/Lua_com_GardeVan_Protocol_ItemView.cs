/*
 * Binds the ItemView protocol class to Lua through SLua: a constructor, Ice stream read and write,
 * and a getter and setter for each of its five fields. Every instance callback takes the C# object
 * from Lua stack slot 1 with checkSelf, reads any argument from slot 2, and returns how many
 * values it pushed. reg puts all these callbacks into the type table and builds its metatable. An
 * exception inside any callback is raised in Lua as an error holding the exception's full text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_com_GardeVan_Protocol_ItemView : LuaObject {
	/// <summary>
	/// The attribute marks this static method as a native callback, which Mono's ahead-of-time
	/// builds need for methods handed to Lua as functions.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView o;
			o=new com.GardeVan.Protocol.ItemView();
			// pushValue hands the new object to Lua, and returning 1 tells Lua that one result is
			// on the stack.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// e.ToString() carries the exception type, message and stack trace, so the Lua error
			// shows where in C# the call failed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __read(IntPtr l) {
		try {
			// An object of another C# type in slot 1 makes this cast throw, and the catch reports
			// it as a Lua error.
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			Ice.BasicStream a1;
			// The stream to decode from is the first argument after self, at slot 2.
			checkType(l,2,out a1);
			// Decoding fills this object's fields in place; nothing is pushed, so the method
			// returns 0.
			self.__read(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int __write(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			Ice.OutputStream a1;
			// Writing takes an Ice.OutputStream, not the BasicStream that __read takes.
			checkType(l,2,out a1);
			self.__write(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_iType(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			// The enum goes to Lua as its int value, the same numbers the ItemType registration
			// puts in its table, so Lua can compare it with those entries.
			pushEnum(l,(int)self.iType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_iType(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			com.GardeVan.Protocol.ItemType v;
			// checkEnum reads the int at slot 2 back into an ItemType.
			checkEnum(l,2,out v);
			self.iType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_templateId(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			pushValue(l,self.templateId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_templateId(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.templateId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_num(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			pushValue(l,self.num);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_num(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			int v;
			// A Lua number at slot 2 is read as a C# int.
			checkType(l,2,out v);
			self.num=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_extendsProperty(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			pushValue(l,self.extendsProperty);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_extendsProperty(IntPtr l) {
		try {
			com.GardeVan.Protocol.ItemView self=(com.GardeVan.Protocol.ItemView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.extendsProperty=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"com.GardeVan.Protocol.ItemView");
		// __read and __write are registered under their own method names.
		addMember(l,__read);
		addMember(l,__write);
		// Each field is registered with its getter and setter; the final true makes it an instance
		// member, reached through an object and not through the type.
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"iType",get_iType,set_iType,true);
		addMember(l,"templateId",get_templateId,set_templateId,true);
		addMember(l,"num",get_num,set_num,true);
		addMember(l,"extendsProperty",get_extendsProperty,set_extendsProperty,true);
		// createTypeMetatable completes the type, with constructor as what Lua calls to make a new
		// ItemView.
		createTypeMetatable(l,constructor, typeof(com.GardeVan.Protocol.ItemView));
	}
}
