/*
 * Binds Ice.OutputStream for Lua. The constructor and each write, encapsulation and slice wrapper
 * read their arguments from the Lua stack and forward them to the same-named OutputStream method.
 * They push no values back; the stream's state lives only in the OutputStream object. The wrappers
 * keep no state of their own, so the order of calls, including start and end pairs, is chosen
 * entirely by the Lua caller. reg registers the methods and the _p field under the name
 * Ice.OutputStream.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_Ice_OutputStream : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			nint a1;
			// The argument comes from slot 2 because a call on the type table puts the table
			// itself in slot 1.
			checkType(l,2,out a1);
			Ice.OutputStream o;
			o=new Ice.OutputStream(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			// argc counts every value on the stack, including the receiver in slot 1, and it alone
			// selects the overload below.
			int argc = LuaDLL.lua_gettop(l);
			// With no types listed after start slot 2, this matches only when argc is 1, as in
			// stream:Dispose() with no arguments.
			if(matchType(l,argc,2)){
				Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
				self.Dispose();
				return 0;
			}
			else if(matchType(l,argc,2,typeof(bool))){
				Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
				bool a1;
				checkType(l,2,out a1);
				self.Dispose(a1);
				return 0;
			}
			// Any other call shape ends here, such as two extra arguments or a number in slot 2.
			LuaDLL.luaL_error(l,"No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int startEncapsulation(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			self.startEncapsulation();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int endEncapsulation(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			self.endEncapsulation();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int startWriteSlice(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			bool a3;
			checkType(l,4,out a3);
			// Slots 2, 3 and 4 map in order to the string, int and bool parameters. Any exception
			// during conversion or the call is turned into a Lua error by the catch below.
			self.startWriteSlice(a1,a2,a3);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int endWriteSlice(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			self.endWriteSlice();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeProxy(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			nint a1;
			checkType(l,2,out a1);
			// The nint read from slot 2 is passed straight to writeProxy.
			self.writeProxy(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeBool(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.writeBool(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeByte(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			byte a1;
			checkType(l,2,out a1);
			self.writeByte(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeShort(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			short a1;
			checkType(l,2,out a1);
			self.writeShort(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeInt(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.writeInt(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeLong(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			long a1;
			checkType(l,2,out a1);
			self.writeLong(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeFloat(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			self.writeFloat(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeByteSeq(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			byte[] a1;
			// checkType converts the Lua value in slot 2 into a byte array before the call.
			checkType(l,2,out a1);
			self.writeByteSeq(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeString(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.writeString(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeSize(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.writeSize(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeEnum(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			// Two ints are read from slots 2 and 3 and passed on in that order.
			self.writeEnum(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int writeStringSeq(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			string[] a1;
			// Slot 2 must convert to a string array.
			checkType(l,2,out a1);
			self.writeStringSeq(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get__p(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			// Pushes the current _p value as an nint. set__p below stores whatever nint Lua
			// supplies.
			pushValue(l,self._p);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set__p(IntPtr l) {
		try {
			Ice.OutputStream self=(Ice.OutputStream)checkSelf(l);
			nint v;
			checkType(l,2,out v);
			self._p=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Ice.OutputStream");
		addMember(l,Dispose);
		addMember(l,startEncapsulation);
		addMember(l,endEncapsulation);
		addMember(l,startWriteSlice);
		addMember(l,endWriteSlice);
		addMember(l,writeProxy);
		addMember(l,writeBool);
		addMember(l,writeByte);
		addMember(l,writeShort);
		addMember(l,writeInt);
		addMember(l,writeLong);
		addMember(l,writeFloat);
		addMember(l,writeByteSeq);
		addMember(l,writeString);
		addMember(l,writeSize);
		addMember(l,writeEnum);
		addMember(l,writeStringSeq);
		// true makes _p an instance member that Lua can both read and assign.
		addMember(l,"_p",get__p,set__p,true);
		// No base type is passed here, unlike wrappers that name one.
		createTypeMetatable(l,constructor, typeof(Ice.OutputStream));
	}
}
