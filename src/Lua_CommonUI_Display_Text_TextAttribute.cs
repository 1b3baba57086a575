/*
 * Makes TextAttribute available to Lua through a twelve-value constructor or a copy constructor,
 * the instance check IsValid and the static Combine. It also binds twelve read-write properties
 * covering color, size, font name, style, anchor, border, image and sprite resources, image zoom,
 * link and drawable. fontStyle and anchor cross the boundary as integers via pushEnum and
 * checkEnum; the rest use pushValue and checkType. The metatable is created without a parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_CommonUI_Display_Text_TextAttribute : LuaObject {
	/// <summary>
	/// matchType must accept all twelve positions, in order: slots 2 through 13 hold a uint, float,
	/// string, FontStyle, RichTextAnchor, int, uint, string, string, ImageZoom, string and
	/// TextDrawable. Values map by position, so slot 5 becomes a4 and slot 13 becomes a12, and the
	/// two enum slots go through checkEnum. Otherwise a single TextAttribute argument selects the
	/// copy constructor. Anything else, including no arguments, raises New object failed, since
	/// there is no parameterless branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(uint),typeof(float),typeof(string),typeof(CommonUI.Display.FontStyle),typeof(CommonUI.Display.Text.RichTextAnchor),typeof(int),typeof(uint),typeof(string),typeof(string),typeof(CommonUI.Display.ImageZoom),typeof(string),typeof(CommonUI.Display.Text.TextDrawable))){
				uint a1;
				checkType(l,2,out a1);
				float a2;
				checkType(l,3,out a2);
				string a3;
				checkType(l,4,out a3);
				CommonUI.Display.FontStyle a4;
				checkEnum(l,5,out a4);
				CommonUI.Display.Text.RichTextAnchor a5;
				checkEnum(l,6,out a5);
				int a6;
				checkType(l,7,out a6);
				uint a7;
				checkType(l,8,out a7);
				string a8;
				checkType(l,9,out a8);
				string a9;
				checkType(l,10,out a9);
				CommonUI.Display.ImageZoom a10;
				checkType(l,11,out a10);
				string a11;
				checkType(l,12,out a11);
				CommonUI.Display.Text.TextDrawable a12;
				checkType(l,13,out a12);
				CommonUI.Display.Text.TextAttribute o;
				o=new CommonUI.Display.Text.TextAttribute(a1,a2,a3,a4,a5,a6,a7,a8,a9,a10,a11,a12);
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(CommonUI.Display.Text.TextAttribute))){
				// Copy branch: slot 2 holds an existing TextAttribute, and the one-argument
				// constructor builds a new object from it, which pushValue returns to Lua.
				CommonUI.Display.Text.TextAttribute a1;
				checkType(l,2,out a1);
				CommonUI.Display.Text.TextAttribute o;
				o=new CommonUI.Display.Text.TextAttribute(a1);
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
	/// <summary>
	/// Delegates to IsValid on the instance and hands back its result as one Lua value; the
	/// validity rules live in TextAttribute itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsValid(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			var ret=self.IsValid();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Has no self, so both TextAttributes come from slots 1 and 2 rather than 2 and 3. The _s
	/// suffix is how addMember in reg registers it as a static member. The result of
	/// TextAttribute.Combine is pushed as the single return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Combine_s(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute a1;
			checkType(l,1,out a1);
			CommonUI.Display.Text.TextAttribute a2;
			checkType(l,2,out a2);
			var ret=CommonUI.Display.Text.TextAttribute.Combine(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fontColor(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushValue(l,self.fontColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads the new color from slot 2 as a uint; borderColor below uses the same conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fontColor(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			uint v;
			checkType(l,2,out v);
			self.fontColor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fontSize(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushValue(l,self.fontSize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// fontSize is a float, so fractional sizes from Lua are kept as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fontSize(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.fontSize=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fontName(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushValue(l,self.fontName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fontName(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.fontName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Casts the enum to int before pushEnum. Lua therefore receives the same integer that the
	/// FontStyle table maps Normal or FontStyleUnderline to, and can compare against it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fontStyle(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushEnum(l,(int)self.fontStyle);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkEnum reads slot 2 as a FontStyle, so Lua can assign a value from the FontStyle table.
	/// The conversion happens before fontStyle is assigned, so a failed read leaves the field as it
	/// was.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fontStyle(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			CommonUI.Display.FontStyle v;
			checkEnum(l,2,out v);
			self.fontStyle=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// RichTextAnchor follows the fontStyle pattern: pushed as an int with pushEnum and read back
	/// with checkEnum in set_anchor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_anchor(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushEnum(l,(int)self.anchor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_anchor(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			CommonUI.Display.Text.RichTextAnchor v;
			checkEnum(l,2,out v);
			self.anchor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_borderCount(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushValue(l,self.borderCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// borderCount is taken as an int from slot 2 and assigned unchanged. No range is enforced
	/// here, so any limits belong to TextAttribute or its users.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_borderCount(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.borderCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_borderColor(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushValue(l,self.borderColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_borderColor(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			uint v;
			checkType(l,2,out v);
			self.borderColor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// resImage, resSprite, fontName and link are strings; their getters push Lua strings and their
	/// setters read them with checkType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_resImage(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushValue(l,self.resImage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_resImage(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.resImage=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_resSprite(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushValue(l,self.resSprite);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_resSprite(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.resSprite=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_resImageZoom(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushValue(l,self.resImageZoom);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// resImageZoom is read with checkType into an ImageZoom, the same way the constructor reads
	/// its tenth argument from slot 11.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_resImageZoom(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			CommonUI.Display.ImageZoom v;
			checkType(l,2,out v);
			self.resImageZoom=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_link(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushValue(l,self.link);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_link(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.link=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_drawable(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			pushValue(l,self.drawable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The TextDrawable from slot 2 is assigned as given; like the other setters, this pushes
	/// nothing and returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_drawable(IntPtr l) {
		try {
			CommonUI.Display.Text.TextAttribute self=(CommonUI.Display.Text.TextAttribute)checkSelf(l);
			CommonUI.Display.Text.TextDrawable v;
			checkType(l,2,out v);
			self.drawable=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Every property is registered with both a getter and a setter and the instance flag true, so
	/// all are writable per object. IsValid and Combine_s are added as functions, so reg registers
	/// them under their method names.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.Display.Text.TextAttribute");
		addMember(l,IsValid);
		addMember(l,Combine_s);
		addMember(l,"fontColor",get_fontColor,set_fontColor,true);
		addMember(l,"fontSize",get_fontSize,set_fontSize,true);
		addMember(l,"fontName",get_fontName,set_fontName,true);
		addMember(l,"fontStyle",get_fontStyle,set_fontStyle,true);
		addMember(l,"anchor",get_anchor,set_anchor,true);
		addMember(l,"borderCount",get_borderCount,set_borderCount,true);
		addMember(l,"borderColor",get_borderColor,set_borderColor,true);
		addMember(l,"resImage",get_resImage,set_resImage,true);
		addMember(l,"resSprite",get_resSprite,set_resSprite,true);
		addMember(l,"resImageZoom",get_resImageZoom,set_resImageZoom,true);
		addMember(l,"link",get_link,set_link,true);
		addMember(l,"drawable",get_drawable,set_drawable,true);
		createTypeMetatable(l,constructor, typeof(CommonUI.Display.Text.TextAttribute));
	}
}
