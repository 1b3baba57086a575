/*
 * Binds the PropsConfig record to Lua. It exposes a constructor, the static ParseItemShow, and a
 * getter and setter for each data field. Each getter takes the object from slot 1 and pushes one
 * value. Each setter reads slot 2 as the field's C# type, either string or int, assigns it, and
 * returns nothing. ItemShowParsed and qualityColor have getters only, and qualityColor is pushed
 * as its integer enum value.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_PropsConfig : LuaObject {
	/// <summary>
	/// Uses the parameterless constructor. Lua can then fill the fields through the setters below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PropsConfig o;
			o=new PropsConfig();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static, so the string comes from slot 1 rather than slot 2. Whatever ParseItemShow returns
	/// is pushed as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseItemShow_s(IntPtr l) {
		try {
			string a1;
			checkType(l,1,out a1);
			var ret=PropsConfig.ParseItemShow(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Every getter in this class follows this shape: checkSelf takes the PropsConfig from slot 1,
	/// the field is pushed, and 1 tells Lua one value came back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemID(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.ItemID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Every setter follows this shape: slot 1 is the object and slot 2 the new value. ItemID is
	/// typed string here, unlike the int fields ColorId and ItemTypeID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ItemID(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.ItemID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Name(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Name(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ColorId(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.ColorId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ColorId is an int. If slot 2 cannot be read as an int, the error is raised before the
	/// assignment, so the field keeps its old value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ColorId(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ColorId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemTypeID(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.ItemTypeID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ItemTypeID is an int, set the same way as ColorId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ItemTypeID(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ItemTypeID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsUse(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.IsUse);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsUse is an int rather than a bool, as are IsGroup, IsSale and IsAuction. Lua must pass a
	/// number here, not true or false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsUse(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.IsUse=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Property(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Property);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Property is assigned as a whole string. This wrapper does no parsing of it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Property(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Property=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PropValue(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.PropValue);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// PropValue is also a plain string, stored as given, independently of Property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PropValue(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.PropValue=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsGroup(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.IsGroup);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsGroup is set as an int, with the same type rule as IsUse.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsGroup(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.IsGroup=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsSale(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.IsSale);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsSale is set as an int, with the same type rule as IsUse.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsSale(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.IsSale=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Price(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Price);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Price is checked for type only, not range, so a negative number from Lua reaches the field
	/// as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Price(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Price=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_RMB(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.RMB);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// RMB is a separate int with the same type-only check as Price.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_RMB(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.RMB=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Desc(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Desc);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Desc is a string field. The wrapper passes it through unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Desc(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Desc=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Icon(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Icon);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Icon is stored as a string. This binding does not check whether the name refers to any
	/// asset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Icon(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Icon=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Produce(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Produce);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Produce is a string, passed through unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Produce(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Produce=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Joke(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.Joke);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Joke is a string, passed through unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Joke(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Joke=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemShow(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.ItemShow);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Assigning ItemShow here does not call ParseItemShow; this wrapper only stores the raw
	/// string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ItemShow(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.ItemShow=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsAuction(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.IsAuction);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// IsAuction is set as an int, with the same type rule as IsUse.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsAuction(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.IsAuction=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UseLevel(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.UseLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// UseLevel is read as an int and stored as given. The binding compares it with nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UseLevel(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.UseLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_VipLevel(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.VipLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// VipLevel is an int with the same type-only check as UseLevel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_VipLevel(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.VipLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Has no matching setter, because reg registers ItemShowParsed with null in the setter
	/// position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ItemShowParsed(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushValue(l,self.ItemShowParsed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The enum is cast to int and pushed with pushEnum, so Lua sees a number rather than a name.
	/// There is no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_qualityColor(IntPtr l) {
		try {
			PropsConfig self=(PropsConfig)checkSelf(l);
			pushEnum(l,(int)self.qualityColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Each addMember pairs the Lua-visible name with its getter and setter. Renaming a string here
	/// changes the name scripts must use, even if the C# field keeps its name.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"PropsConfig");
		addMember(l,ParseItemShow_s);
		addMember(l,"ItemID",get_ItemID,set_ItemID,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"ColorId",get_ColorId,set_ColorId,true);
		addMember(l,"ItemTypeID",get_ItemTypeID,set_ItemTypeID,true);
		addMember(l,"IsUse",get_IsUse,set_IsUse,true);
		addMember(l,"Property",get_Property,set_Property,true);
		addMember(l,"PropValue",get_PropValue,set_PropValue,true);
		addMember(l,"IsGroup",get_IsGroup,set_IsGroup,true);
		addMember(l,"IsSale",get_IsSale,set_IsSale,true);
		addMember(l,"Price",get_Price,set_Price,true);
		addMember(l,"RMB",get_RMB,set_RMB,true);
		addMember(l,"Desc",get_Desc,set_Desc,true);
		addMember(l,"Icon",get_Icon,set_Icon,true);
		addMember(l,"Produce",get_Produce,set_Produce,true);
		addMember(l,"Joke",get_Joke,set_Joke,true);
		addMember(l,"ItemShow",get_ItemShow,set_ItemShow,true);
		addMember(l,"IsAuction",get_IsAuction,set_IsAuction,true);
		addMember(l,"UseLevel",get_UseLevel,set_UseLevel,true);
		addMember(l,"VipLevel",get_VipLevel,set_VipLevel,true);
		// The null setters on these last two entries make them read-only from Lua.
		addMember(l,"ItemShowParsed",get_ItemShowParsed,null,true);
		addMember(l,"qualityColor",get_qualityColor,null,true);
		// createTypeMetatable is called after all members are added and passes the constructor
		// that creates PropsConfig objects from Lua.
		createTypeMetatable(l,constructor, typeof(PropsConfig));
	}
}
