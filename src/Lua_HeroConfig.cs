/*
 * Binds HeroConfig to Lua: a constructor wrapper, six method wrappers and getter/setter pairs for
 * its data members, all wired into one Lua type table by reg. Instance wrappers read the
 * HeroConfig from stack slot 1 with checkSelf and any argument or new value from slot 2. The
 * static parse wrapper has no self, so it reads its argument from slot 1. Each wrapper pushes at
 * most one value. Any exception, from a wrong stack type to a failure inside HeroConfig, is caught
 * and raised as a Lua error carrying the exception text. Members registered with a null setter can
 * only be read from Lua.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// checkSelf, checkType, pushValue, getTypeTable, addMember and createTypeMetatable are called
/// unqualified because they are inherited from SLua's LuaObject.
/// </summary>
public class Lua_HeroConfig : LuaObject {
	/// <summary>
	/// Like every wrapper here, this is a static method taking the raw Lua state pointer. The
	/// attribute lets native code call it under ahead-of-time compilation, and the returned int
	/// tells Lua how many results were pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			HeroConfig o;
			// No Lua arguments are read, so whatever a script passes to the constructor call is
			// ignored, and the object always comes from the parameterless constructor.
			o=new HeroConfig();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Because the catch covers the whole body, a failure while building the object still
			// reaches Lua as an error with the full e.ToString() text rather than as an unhandled
			// C# exception.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSkillID(IntPtr l) {
		try {
			// Slot 1 must hold the HeroConfig, which colon syntax such as hero:GetSkillID(key)
			// supplies. With dot syntax the key would land in slot 1 and the call would end in a
			// Lua error.
			HeroConfig self=(HeroConfig)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			// ret keeps GetSkillID's compile-time return type, and that type picks the pushValue
			// overload that converts it for Lua.
			var ret=self.GetSkillID(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getSkillQueue(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string a1;
			// The key is read from slot 2. A value checkType cannot turn into a string throws, and
			// the catch reports it as a Lua error.
			checkType(l,2,out a1);
			var ret=self.getSkillQueue(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGrowValue(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int a1;
			// GetGrowValue takes an int, so the Lua value in slot 2 is converted to int before the
			// call.
			checkType(l,2,out a1);
			var ret=self.GetGrowValue(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getNeedSoulNum(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			// Nothing past slot 1 is read, so any extra arguments a Lua caller supplies are
			// ignored.
			var ret=self.getNeedSoulNum();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParseHeroConfig_s(IntPtr l) {
		try {
			HeroConfig a1;
			// This wrapper is static, with no checkSelf, so the HeroConfig to parse is the first
			// value on the stack, slot 1, not slot 2.
			checkType(l,1,out a1);
			HeroConfig.ParseHeroConfig(a1);
			// ParseHeroConfig gives nothing back here, so no value is pushed and 0 results are
			// reported.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCLevelName(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int a1;
			checkType(l,2,out a1);
			// This has the same shape as GetGrowValue: one int from slot 2 and one value pushed
			// back.
			var ret=self.GetCLevelName(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsAwaken(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			// The member is pushed through the pushValue overload chosen by its C# type.
			pushValue(l,self.IsAwaken);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsAwaken(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			// The setter only accepts a value that converts to int, so a script must assign a
			// number. A value that fails conversion raises a Lua error instead of being stored.
			checkType(l,2,out v);
			self.IsAwaken=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_OpenAwaken(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			// No set_OpenAwaken exists, and reg registers OpenAwaken with a null setter, so this
			// getter is the only Lua access to it.
			pushValue(l,self.OpenAwaken);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AwakenLv(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.AwakenLv);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AwakenLv(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// The wrapper applies no range check, so whatever int Lua passes is handed to AwakenLv
			// unchanged.
			self.AwakenLv=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AwakenSkill(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.AwakenSkill);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AwakenSkill(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// The string from slot 2 is handed to AwakenSkill as is, with no parsing in this
			// wrapper.
			self.AwakenSkill=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AwakenIcon(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.AwakenIcon);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AwakenIcon(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.AwakenIcon=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AwakenImg(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.AwakenImg);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AwakenImg(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.AwakenImg=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Awaken3DID(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Awaken3DID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Awaken3DID(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// Awaken3DID is set through an int conversion, unlike the string members AwakenIcon
			// and AwakenImg above.
			self.Awaken3DID=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ID(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.ID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ID(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// A Lua assignment such as hero.ID = v reaches this setter with the object in slot 1
			// and v in slot 2.
			self.ID=v;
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
			HeroConfig self=(HeroConfig)checkSelf(l);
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
			HeroConfig self=(HeroConfig)checkSelf(l);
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
	static public int get_Country(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Country);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Country(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// Country is handled as a string, so a Lua number assigned here must pass checkType's
			// string conversion or fail into the catch.
			self.Country=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sex(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.sex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sex(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.sex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ProfType(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.ProfType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ProfType(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// ProfType and Profession are separate members. Setting one from Lua does not touch
			// the other in these wrappers.
			self.ProfType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Profession(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Profession);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Profession(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Profession=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Type(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Type);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Type(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Type=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// Star is set as an int, unlike the string members Star1 to Star15 below.
			self.Star=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_QColor(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.QColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_QColor(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.QColor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Depict(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Depict);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Depict(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Depict=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsOpen(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.IsOpen);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsOpen(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// IsOpen, like IsAwaken and IsSolo, goes through an int conversion, so scripts assign
			// numbers to it rather than Lua booleans.
			self.IsOpen=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsSolo(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.IsSolo);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsSolo(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.IsSolo=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Valor(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Valor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Valor(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			float v;
			// The Lua number is narrowed to float before assignment. For example, 0.1 from Lua is
			// stored as 0.1f and reads back in Lua as about 0.100000001490116, so exact equality
			// checks on Valor in scripts can fail.
			checkType(l,2,out v);
			self.Valor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Sober(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Sober);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Sober(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// Sober goes through the same float narrowing as Valor, so values that need more than
			// about seven significant digits lose precision on the way in.
			self.Sober=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SoloSkill(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.SoloSkill);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SoloSkill(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// SoloSkill is converted as an int, while skill1 to skill4 below are strings.
			self.SoloSkill=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Relationship(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Relationship);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Relationship(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Relationship=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Biography(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Biography);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Biography(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Biography=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star1(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star1(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// Star1 to Star15 each have their own getter, setter and addMember line rather than
			// forming one indexed collection. Lua reads them by name, as hero.Star7, not by index.
			self.Star1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star2(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star2(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star3(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star3(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star3=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star4(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star4);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star4(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star4=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star5(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star5);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star5(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star5=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star6(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star6);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star6(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star6=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star7(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star7);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star7(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star7=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star8(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star8);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star8(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star8=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star9(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star9);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star9(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star9=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star10(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star10);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star10(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// Each of Star10 to Star15 has a distinct key string in reg. An extra star member
			// would need its own getter, setter and addMember line.
			self.Star10=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star11(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star11);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star11(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star11=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star12(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star12);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star12(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star12=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star13(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star13);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star13(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star13=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star14(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star14);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star14(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star14=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Star15(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Star15);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Star15(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.Star15=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SoloDesc(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.SoloDesc);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SoloDesc(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// SoloDesc is a string member set directly, with the same conversion and error path as
			// Depict and Biography.
			self.SoloDesc=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_icon(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.icon);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_icon(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.icon=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_img(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.img);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_img(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.img=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_DialogHeroImage(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			// Only this getter is bound for DialogHeroImage, so a Lua assignment to it finds no
			// setter in the type table.
			pushValue(l,self.DialogHeroImage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_att_AS(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.att_AS);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_att_AS(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// att_AS is converted as a string from slot 2. The wrapper does not check its
			// contents.
			self.att_AS=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_skill1(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.skill1);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_skill1(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// skill1 to skill4 each take a string, and this wrapper does no parsing of it.
			self.skill1=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_skill2(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.skill2);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_skill2(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.skill2=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_skill3(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.skill3);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_skill3(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.skill3=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_skill4(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.skill4);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_skill4(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.skill4=v;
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
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Joke);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Joke(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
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
	static public int get_ExdRelation(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.ExdRelation);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ExdRelation(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.ExdRelation=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SkillOrder(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.SkillOrder);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SkillOrder(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// SkillOrder is a plain string member. SkillDic and SkillAwaken below have getters
			// only, so scripts cannot replace them the way they can SkillOrder.
			self.SkillOrder=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SkillDic(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			// The getter pushes the SkillDic member through pushValue. No setter is registered, so
			// Lua cannot assign a new SkillDic through this binding.
			pushValue(l,self.SkillDic);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SkillAwaken(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			// SkillAwaken is bound read-only, like SkillDic.
			pushValue(l,self.SkillAwaken);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ActSpace(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.ActSpace);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ActSpace(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// ActSpace is converted to int from slot 2.
			self.ActSpace=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SkillParsed(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.SkillParsed);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SkillParsed(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			System.Collections.Generic.List<SkillConfig> v;
			// checkType must build a List<SkillConfig> from the Lua value in slot 2. The
			// assignment then replaces the whole list rather than adding to it.
			checkType(l,2,out v);
			self.SkillParsed=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HP(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.HP);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HP(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// HP, Power, Magic, Crit, Hp_rec, Armor, Resist and CritRes are each set through an
			// int conversion. Their setters differ only in the member assigned.
			self.HP=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Power(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Power);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Power(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Power=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Magic(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Magic);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Magic(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Magic=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Crit(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Crit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Crit(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Crit=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Hp_rec(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Hp_rec);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Hp_rec(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Hp_rec=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Armor(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Armor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Armor(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Armor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Resist(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.Resist);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Resist(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.Resist=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CritRes(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			pushValue(l,self.CritRes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CritRes(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.CritRes=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_YuanfenAll(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			// YuanfenAll has a getter only and is registered with a null setter.
			pushValue(l,self.YuanfenAll);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ExdRealtionArray(IntPtr l) {
		try {
			HeroConfig self=(HeroConfig)checkSelf(l);
			// The member name ExdRealtionArray is used exactly as spelled, and reg registers the
			// same spelling as its Lua key, so scripts must write hero.ExdRealtionArray.
			pushValue(l,self.ExdRealtionArray);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// The addMember calls below fill the table that getTypeTable opens, and
		// createTypeMetatable at the end completes the registration.
		getTypeTable(l,"HeroConfig");
		addMember(l,GetSkillID);
		addMember(l,getSkillQueue);
		addMember(l,GetGrowValue);
		addMember(l,getNeedSoulNum);
		// The static parse wrapper is registered with the same addMember overload as the instance
		// methods.
		addMember(l,ParseHeroConfig_s);
		addMember(l,GetCLevelName);
		// true registers an instance member, matching the getters' and setters' use of checkSelf
		// on slot 1.
		addMember(l,"IsAwaken",get_IsAwaken,set_IsAwaken,true);
		// A null setter here, and for DialogHeroImage, SkillDic, SkillAwaken, YuanfenAll and
		// ExdRealtionArray, makes the member read-only from Lua.
		addMember(l,"OpenAwaken",get_OpenAwaken,null,true);
		addMember(l,"AwakenLv",get_AwakenLv,set_AwakenLv,true);
		addMember(l,"AwakenSkill",get_AwakenSkill,set_AwakenSkill,true);
		addMember(l,"AwakenIcon",get_AwakenIcon,set_AwakenIcon,true);
		addMember(l,"AwakenImg",get_AwakenImg,set_AwakenImg,true);
		addMember(l,"Awaken3DID",get_Awaken3DID,set_Awaken3DID,true);
		addMember(l,"ID",get_ID,set_ID,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"Country",get_Country,set_Country,true);
		addMember(l,"sex",get_sex,set_sex,true);
		addMember(l,"ProfType",get_ProfType,set_ProfType,true);
		addMember(l,"Profession",get_Profession,set_Profession,true);
		addMember(l,"Type",get_Type,set_Type,true);
		addMember(l,"Star",get_Star,set_Star,true);
		addMember(l,"QColor",get_QColor,set_QColor,true);
		addMember(l,"Depict",get_Depict,set_Depict,true);
		addMember(l,"IsOpen",get_IsOpen,set_IsOpen,true);
		addMember(l,"IsSolo",get_IsSolo,set_IsSolo,true);
		// Valor and Sober are the only members whose setters convert to float. All other numeric
		// setters convert to int.
		addMember(l,"Valor",get_Valor,set_Valor,true);
		addMember(l,"Sober",get_Sober,set_Sober,true);
		addMember(l,"SoloSkill",get_SoloSkill,set_SoloSkill,true);
		addMember(l,"Relationship",get_Relationship,set_Relationship,true);
		addMember(l,"Biography",get_Biography,set_Biography,true);
		// The key strings here decide how scripts address each member. Renaming a C# member
		// without updating its string leaves Lua using the old key.
		addMember(l,"Star1",get_Star1,set_Star1,true);
		addMember(l,"Star2",get_Star2,set_Star2,true);
		addMember(l,"Star3",get_Star3,set_Star3,true);
		addMember(l,"Star4",get_Star4,set_Star4,true);
		addMember(l,"Star5",get_Star5,set_Star5,true);
		addMember(l,"Star6",get_Star6,set_Star6,true);
		addMember(l,"Star7",get_Star7,set_Star7,true);
		addMember(l,"Star8",get_Star8,set_Star8,true);
		addMember(l,"Star9",get_Star9,set_Star9,true);
		addMember(l,"Star10",get_Star10,set_Star10,true);
		addMember(l,"Star11",get_Star11,set_Star11,true);
		addMember(l,"Star12",get_Star12,set_Star12,true);
		addMember(l,"Star13",get_Star13,set_Star13,true);
		addMember(l,"Star14",get_Star14,set_Star14,true);
		addMember(l,"Star15",get_Star15,set_Star15,true);
		addMember(l,"SoloDesc",get_SoloDesc,set_SoloDesc,true);
		addMember(l,"icon",get_icon,set_icon,true);
		addMember(l,"img",get_img,set_img,true);
		addMember(l,"DialogHeroImage",get_DialogHeroImage,null,true);
		addMember(l,"att_AS",get_att_AS,set_att_AS,true);
		addMember(l,"skill1",get_skill1,set_skill1,true);
		addMember(l,"skill2",get_skill2,set_skill2,true);
		addMember(l,"skill3",get_skill3,set_skill3,true);
		addMember(l,"skill4",get_skill4,set_skill4,true);
		addMember(l,"Joke",get_Joke,set_Joke,true);
		addMember(l,"ExdRelation",get_ExdRelation,set_ExdRelation,true);
		addMember(l,"SkillOrder",get_SkillOrder,set_SkillOrder,true);
		addMember(l,"SkillDic",get_SkillDic,null,true);
		addMember(l,"SkillAwaken",get_SkillAwaken,null,true);
		addMember(l,"ActSpace",get_ActSpace,set_ActSpace,true);
		// SkillParsed is the only writable member whose setter takes a collection, so assigning it
		// from Lua passes through the List<SkillConfig> conversion.
		addMember(l,"SkillParsed",get_SkillParsed,set_SkillParsed,true);
		addMember(l,"HP",get_HP,set_HP,true);
		addMember(l,"Power",get_Power,set_Power,true);
		addMember(l,"Magic",get_Magic,set_Magic,true);
		addMember(l,"Crit",get_Crit,set_Crit,true);
		addMember(l,"Hp_rec",get_Hp_rec,set_Hp_rec,true);
		addMember(l,"Armor",get_Armor,set_Armor,true);
		addMember(l,"Resist",get_Resist,set_Resist,true);
		addMember(l,"CritRes",get_CritRes,set_CritRes,true);
		addMember(l,"YuanfenAll",get_YuanfenAll,null,true);
		// This key keeps the spelling ExdRealtionArray, while the string member two lines earlier
		// in the list is keyed ExdRelation.
		addMember(l,"ExdRealtionArray",get_ExdRealtionArray,null,true);
		// Passing constructor lets Lua create a HeroConfig by calling the type, and
		// typeof(HeroConfig) ties the table built above to that C# type.
		createTypeMetatable(l,constructor, typeof(HeroConfig));
	}
}
