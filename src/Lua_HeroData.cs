/*
 * Exposes HeroData to Lua scripts through SLua. Each static callback receives the Lua state
 * pointer and pulls the HeroData instance from the first stack slot with checkSelf. It reads any
 * argument from slot 2, calls the matching HeroData method or field, and pushes the result back.
 * The int each callback returns is how many values it left on the Lua stack: 1 for methods and
 * getters, 0 for setters. reg ties everything together by opening the HeroData type table, adding
 * each callback, and then building the metatable with constructor as the Lua-side constructor, so
 * it has to run against a state before scripts can use HeroData.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

using SLua;
/// <summary>
/// Declares no fields of its own. LuaObject supplies checkSelf, checkType, pushValue, pushEnum and
/// the registration helpers that every callback and reg rely on.
/// </summary>
public class Lua_HeroData : LuaObject {
	public Lua_HeroData():base(){}
	/// <summary>
	/// The same attribute is repeated on every callback below and names the LuaCSFunction delegate
	/// type that reg hands each method over as.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// No arguments are read from the Lua stack, so any values passed to HeroData(...) in
			// Lua are ignored; the new object is pushed as the single result.
			HeroData o=new HeroData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Exception.ToString carries the exception type, message and stack trace, so the Lua
			// error shows the C# call path. luaL_error raises the Lua error, and the return 0
			// after it only satisfies the int signature.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int getNeedSoulNum(IntPtr l) {
		try {
			// checkSelf reads stack slot 1, which is the receiver of a colon call such as
			// hero:getNeedSoulNum(). If it returns an object that is not a HeroData, the cast
			// throws, and the catch turns that into a Lua error.
			HeroData self=(HeroData)checkSelf(l);
			System.Int32 ret=self.getNeedSoulNum();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int getHeroProperty(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.String a1;
			// Slot 2 is the first explicit Lua argument after self, and checkType fills a1 from it
			// before HeroData is called.
			checkType(l,2,out a1);
			// For example, hero:getHeroProperty("x") puts hero in slot 1 and "x" in slot 2, so a1
			// is "x", and the GrowableProperty result is pushed as one value.
			com.GardeVan.Protocol.GrowableProperty ret=self.getHeroProperty(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int IsSkillOpen(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.Int32 a1;
			// The skill argument arrives as a Lua number and is read into an Int32, and the
			// Boolean result comes back to Lua as a single boolean.
			checkType(l,2,out a1);
			System.Boolean ret=self.IsSkillOpen(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetRelationEquip(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			// The whole List comes back through pushValue as a single return value rather than as
			// one value per element.
			System.Collections.Generic.List<System.String> ret=self.GetRelationEquip();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetRelationHeros(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.Collections.Generic.List<YuanfenBuffConfig> ret=self.GetRelationHeros();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int isYuanfenEquip(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			EquipsItemData a1;
			// Unlike the string and int arguments elsewhere, slot 2 here has to hold an
			// EquipsItemData object that Lua already has, not a plain Lua value.
			checkType(l,2,out a1);
			System.Boolean ret=self.isYuanfenEquip(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetHeroEquips(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.Collections.Generic.List<EquipsItemData> ret=self.GetHeroEquips();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int getSkillInfoList(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.Collections.Generic.List<XSangoCommon.Plugin.SkillLevelData> ret=self.getSkillInfoList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int getActiveSkill(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.String ret=self.getActiveSkill();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetActiveSkillIDList(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.Collections.Generic.List<System.Int32> ret=self.GetActiveSkillIDList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int getRebirthTimes(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The argument is read as a string, not as a number, even though the result is an
			// Int32.
			System.Int32 ret=self.getRebirthTimes(a1);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int getXSangoHeroProp(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			XSangoCommon.Plugin.XSangoUnitProperties ret=self.getXSangoHeroProp();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int getVIPQuality(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.String ret=self.getVIPQuality();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetQualitySpriteName(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.String ret=self.GetQualitySpriteName();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetQualityAdvanceSpriteName(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.String ret=self.GetQualityAdvanceSpriteName();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_heroConfig(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			// Reading hero.heroConfig in Lua lands here through the getter reg registers, and the
			// field's current value is pushed.
			pushValue(l,self.heroConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_heroConfig(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			HeroConfig v;
			// For an assignment such as hero.heroConfig = v, the new value sits in slot 2. This
			// method stores it straight into the field without any check of its own.
			checkType(l,2,out v);
			self.heroConfig=v;
			// Returns 0 because an assignment leaves nothing on the Lua stack for the caller.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_equips(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.equips);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_equips(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			EquipsItemData[] v;
			// The field is replaced by the whole array read from slot 2, not merged with the
			// existing equips.
			checkType(l,2,out v);
			self.equips=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_heroView(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.heroView);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_heroView(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			com.GardeVan.Protocol.HeroView v;
			checkType(l,2,out v);
			self.heroView=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_IsAwaken(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			// IsAwaken has only a getter, and reg passes null as its setter, so Lua can read it
			// but not assign it. The same holds for TemplateID, AwakenTemID, Color, HeroColorInt
			// and isEnoughSoul.
			pushValue(l,self.IsAwaken);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_TemplateID(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.TemplateID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_AwakenTemID(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.AwakenTemID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_Color(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			// Color is cast to int and pushed with pushEnum, so Lua receives the enum's numeric
			// value; comparisons in scripts have to use that integer.
			pushEnum(l,(int)self.Color);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_HeroColorInt(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.HeroColorInt);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_heroSkillLevels(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.heroSkillLevels);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_heroSkillLevels(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.Collections.Generic.Dictionary<System.Int32,System.Int32> v;
			// Slot 2 has to convert to a Dictionary of Int32 keys and values, and the field takes
			// that whole dictionary in place of the old one.
			checkType(l,2,out v);
			self.heroSkillLevels=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_soul(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.soul);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_soul(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			PropsItemData v;
			checkType(l,2,out v);
			self.soul=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_isEnoughSoul(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			// Read-only from Lua like the other getter-only properties; scripts can check it but
			// cannot set it.
			pushValue(l,self.isEnoughSoul);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_list_relation_equips(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.list_relation_equips);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_list_relation_equips(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.Collections.Generic.List<System.String> v;
			checkType(l,2,out v);
			self.list_relation_equips=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_list_relation_heros(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			pushValue(l,self.list_relation_heros);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_list_relation_heros(IntPtr l) {
		try {
			HeroData self=(HeroData)checkSelf(l);
			System.Collections.Generic.List<YuanfenBuffConfig> v;
			checkType(l,2,out v);
			self.list_relation_heros=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// getTypeTable starts the table that the following addMember calls fill, and
		// createTypeMetatable at the end finishes it, so any new member must be added between the
		// two.
		getTypeTable(l,"HeroData");
		// Method callbacks are added without an explicit name string, so the name Lua sees comes
		// from the callback itself, including mixed casing such as getNeedSoulNum beside
		// GetHeroEquips.
		addMember(l,getNeedSoulNum);
		addMember(l,getHeroProperty);
		addMember(l,IsSkillOpen);
		addMember(l,GetRelationEquip);
		addMember(l,GetRelationHeros);
		addMember(l,isYuanfenEquip);
		addMember(l,GetHeroEquips);
		addMember(l,getSkillInfoList);
		addMember(l,getActiveSkill);
		addMember(l,GetActiveSkillIDList);
		addMember(l,getRebirthTimes);
		addMember(l,getXSangoHeroProp);
		addMember(l,getVIPQuality);
		addMember(l,GetQualitySpriteName);
		addMember(l,GetQualityAdvanceSpriteName);
		// Properties take an explicit Lua name plus a getter and a setter. This string is what
		// scripts write after the dot, so renaming it changes the Lua API even if the callbacks
		// stay the same.
		addMember(l,"heroConfig",get_heroConfig,set_heroConfig,true);
		addMember(l,"equips",get_equips,set_equips,true);
		addMember(l,"heroView",get_heroView,set_heroView,true);
		// A null setter makes the property read-only from Lua.
		addMember(l,"IsAwaken",get_IsAwaken,null,true);
		addMember(l,"TemplateID",get_TemplateID,null,true);
		addMember(l,"AwakenTemID",get_AwakenTemID,null,true);
		addMember(l,"Color",get_Color,null,true);
		addMember(l,"HeroColorInt",get_HeroColorInt,null,true);
		addMember(l,"heroSkillLevels",get_heroSkillLevels,set_heroSkillLevels,true);
		addMember(l,"soul",get_soul,set_soul,true);
		addMember(l,"isEnoughSoul",get_isEnoughSoul,null,true);
		addMember(l,"list_relation_equips",get_list_relation_equips,set_list_relation_equips,true);
		addMember(l,"list_relation_heros",get_list_relation_heros,set_list_relation_heros,true);
		// Passing constructor makes HeroData() callable from Lua, and typeof(HeroData) names the
		// C# type this metatable stands for.
		createTypeMetatable(l,constructor, typeof(HeroData));
	}
}
