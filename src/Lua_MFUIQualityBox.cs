/*
 * Exposes MFUIQualityBox to Lua scripts through SLua: each static wrapper reads its arguments off
 * the Lua stack, calls the matching member of the C# object, and pushes any result back. reg
 * builds the Lua type table from these wrappers, then ties it to the CommonUI.UI.UICompment
 * binding as the base type. Every wrapper catches C# exceptions and raises them as Lua errors, so
 * a failing call never unwinds into native code. Instance wrappers find the C# object at stack
 * index 1 and read arguments from index 2 onward; the one static wrapper starts at index 1.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_MFUIQualityBox : LuaObject {
	/// <summary>
	/// The attribute lets the method be handed to native Lua as a LuaCSFunction callback. checkSelf
	/// takes the object the Lua call was made on, so Lua must call it with colon syntax
	/// (box:setFocus(true)); a dot call passes the bool as self and the cast fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setFocus(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			bool a1;
			// A missing or non-boolean argument at index 2 surfaces as a Lua error, either from
			// checkType itself or through the catch below.
			checkType(l,2,out a1);
			self.setFocus(a1);
			return 0;
		}
		catch(Exception e) {
			// luaL_error turns the exception's text, including its stack trace, into a Lua error
			// for the calling script. The return after it exists because C# needs an int on every
			// path.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUI(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// The returned value is pushed as one Lua value, so the wrapper returns 1, the count
			// of results left on the stack.
			var ret=self.GetUI(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetExpectedSize(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			float a1;
			// Both floats are read in order from indexes 2 and 3, so box:SetExpectedSize(w, h)
			// passes w then h.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetExpectedSize(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAllExpectedSize(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			float a1;
			// Reads arguments the same way as SetExpectedSize, but calls a different member of the
			// C# object.
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetAllExpectedSize(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetExpectedScale(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetExpectedScale(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDisplayImage(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			CommonUI.Display.Image a1;
			// Image arguments must be C# Image objects that were pushed into Lua earlier; a plain
			// Lua value does not pass checkType.
			checkType(l,2,out a1);
			self.SetDisplayImage(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetQualityImage(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			CommonUI.Display.Image a1;
			checkType(l,2,out a1);
			self.SetQualityImage(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetQuality(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			com.GardeVan.Protocol.QualityColor a1;
			// checkEnum reads the QualityColor enum from a Lua number. SetQualityInt below takes
			// the same slot as a plain int and calls a separate member.
			checkEnum(l,2,out a1);
			self.SetQuality(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetQualityInt(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			self.SetQualityInt(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetImage(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			self.SetImage(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetItem(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			Item a1;
			checkType(l,2,out a1);
			self.SetItem(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateFlag(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			// Instance form: the object at index 1 and an int at index 2.
			self.UpdateFlag(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateFlag_s(IntPtr l) {
		try {
			CommonUI.Editor.UI.UEImageBox a1;
			checkType(l,1,out a1);
			int a2;
			checkType(l,2,out a2);
			MFUIQualityBox.UpdateFlag(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetOffset(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetOffset(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mImgDisplay(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			// Pushes the current field value, which may be nil on the Lua side if the field holds
			// null.
			pushValue(l,self.mImgDisplay);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mImgDisplay(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			// Setters receive the value at index 2, as in box.mImgDisplay = img, and return 0
			// because they push nothing.
			self.mImgDisplay=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mImgQuality(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			pushValue(l,self.mImgQuality);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mImgQuality(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			self.mImgQuality=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mImgFlag(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			pushValue(l,self.mImgFlag);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mImgFlag(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			self.mImgFlag=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_img_xuanzhong(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			pushValue(l,self.img_xuanzhong);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_img_xuanzhong(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			self.img_xuanzhong=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// TouchPass has only a setter here, so reg registers it with a null getter and Lua can write
	/// it but not read it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TouchPass(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.TouchPass=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Bounds(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			// Bounds is read-only from Lua; reg gives it no setter.
			pushValue(l,self.Bounds);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OffsetX(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.OffsetX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OffsetY(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.OffsetY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UserData(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			pushValue(l,self.UserData);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UserData(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			// UserData accepts any Lua value as object, so scripts can attach arbitrary data to
			// the box.
			object v;
			checkType(l,2,out v);
			self.UserData=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ClickableNode(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			pushValue(l,self.ClickableNode);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ShowShadow(IntPtr l) {
		try {
			MFUIQualityBox self=(MFUIQualityBox)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.ShowShadow=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registration order matters: getTypeTable opens the table the addMember calls fill, and
	/// createTypeMetatable completes it.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"MFUIQualityBox");
		addMember(l,setFocus);
		addMember(l,GetUI);
		addMember(l,SetExpectedSize);
		addMember(l,SetAllExpectedSize);
		addMember(l,SetExpectedScale);
		addMember(l,SetDisplayImage);
		addMember(l,SetQualityImage);
		addMember(l,SetQuality);
		addMember(l,SetQualityInt);
		addMember(l,SetImage);
		addMember(l,SetItem);
		addMember(l,UpdateFlag);
		addMember(l,UpdateFlag_s);
		addMember(l,SetOffset);
		// The name string is the key Lua uses, the two delegates serve reads and writes, and true
		// marks it as an instance property.
		addMember(l,"mImgDisplay",get_mImgDisplay,set_mImgDisplay,true);
		addMember(l,"mImgQuality",get_mImgQuality,set_mImgQuality,true);
		addMember(l,"mImgFlag",get_mImgFlag,set_mImgFlag,true);
		addMember(l,"img_xuanzhong",get_img_xuanzhong,set_img_xuanzhong,true);
		addMember(l,"TouchPass",null,set_TouchPass,true);
		addMember(l,"Bounds",get_Bounds,null,true);
		addMember(l,"OffsetX",null,set_OffsetX,true);
		addMember(l,"OffsetY",null,set_OffsetY,true);
		addMember(l,"UserData",get_UserData,set_UserData,true);
		addMember(l,"ClickableNode",get_ClickableNode,null,true);
		addMember(l,"ShowShadow",null,set_ShowShadow,true);
		// The null constructor leaves Lua with no way to create an MFUIQualityBox; instances reach
		// scripts only as values pushed from C#. UICompment is named as the base type.
		createTypeMetatable(l,null, typeof(MFUIQualityBox),typeof(CommonUI.UI.UICompment));
	}
}
