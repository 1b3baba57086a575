/*
 * Exposes the HeroMonsterTemplateConfig class to Lua scripts through SLua. reg builds a type
 * table, adds one method (GetSkillData) and a getter/setter pair for each of twenty-one data
 * members, then installs constructor in the type's metatable. Every callback takes the Lua state
 * pointer, reads the target object with checkSelf from stack slot 1 and any arguments with
 * checkType from slot 2 onward, then pushes its results and returns how many values it left for
 * Lua. An exception raised while reading arguments or touching the object is reported as a Lua
 * error carrying the exception text, so it does not escape into native code. Scripts can use the
 * type name only after reg has run, because the members exist only once it has filled the table.
 */
using System;
using UnityEngine;
using SLua;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and the registration routine; every method works on the Lua stack
/// passed in as l, and the class keeps no state of its own.
/// </summary>
public class Lua_HeroMonsterTemplateConfig : LuaObject {
	public Lua_HeroMonsterTemplateConfig()
	{
	}
	/// <summary>
	/// Marks the method so native Lua can call it through a LuaCSFunction delegate, which
	/// ahead-of-time compiled platforms require for reverse P/Invoke; every callback in this class
	/// carries the same attribute.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		// Reached when a script calls the type table as a function, since reg hands this method to
		// createTypeMetatable as the constructor.
		try {
			HeroMonsterTemplateConfig o;
			// Uses the parameterless constructor, so any arguments a script passes to the
			// constructor call are never read.
			o=new HeroMonsterTemplateConfig();
			// pushValue places the new object on the Lua stack, and returning 1 tells Lua that
			// this one value is the result of the call.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Converts any failure into a Lua error with the full exception text, including the
			// stack trace, so the calling script can see where the C# side failed.
			LuaDLL.luaL_error(l, e.ToString());
 			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSkillData(IntPtr l) {
		try {
			// checkSelf takes the object from slot 1, which is the receiver in a colon call such
			// as cfg:GetSkillData(x, y); a call made with a dot and no receiver puts the wrong
			// value in that slot and ends in the catch block.
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.Int32 a1;
			// The two integer arguments come from slots 2 and 3 in that order, right after the
			// receiver; a value that checkType cannot read as Int32 throws and is reported as a
			// Lua error.
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// Whatever GetSkillData returns is passed to pushValue unchanged, so a script receives
			// exactly one value from this call.
			var ret=self.GetSkillData(a1,a2);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_MTemID(IntPtr l) {
		try {
			// Getters follow one pattern: resolve the receiver, push the member's current value,
			// and return 1 so that reading cfg.MTemID in Lua yields that value.
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			pushValue(l,self.MTemID);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_MTemID(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.Int32 v;
			// Setters read the new value from slot 2, because SLua places the receiver in slot 1
			// and the assigned value after it; a value of the wrong type throws before the member
			// changes.
			checkType(l,2,out v);
			self.MTemID=v;
			// Returning 0 pushes nothing back, since assigning a member yields no value to Lua.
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
			// Name, Nick, icon, Depict, att_AS, skill1 to skill4, SkillOrder, img and Sex are all
			// read as strings, while MTemID, Type, Resourc, IsSolo, ActSpace, SoloSkill,
			// SoloPasSkill and Relationship are read as Int32.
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
	static public int get_Nick(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			pushValue(l,self.Nick);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Nick(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Nick=v;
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			// Type is an ordinary member of the wrapped object; it is reached from Lua only
			// through this getter and the setter below, registered under the key "Type".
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.Int32 v;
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
	static public int get_icon(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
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
	static public int get_Resourc(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			pushValue(l,self.Resourc);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Resourc(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.Resourc=v;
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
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
	static public int get_IsSolo(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// IsSolo is stored as an Int32 rather than a bool, so a script must assign a number; a
			// Lua boolean does not pass the Int32 check.
			self.IsSolo=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_att_AS(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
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
	static public int get_SkillOrder(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.SkillOrder=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ActSpace(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.ActSpace=v;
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// SoloSkill and SoloPasSkill are also plain Int32 values, which a script sets the same
			// way as any other integer member.
			self.SoloSkill=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SoloPasSkill(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			pushValue(l,self.SoloPasSkill);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SoloPasSkill(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.SoloPasSkill=v;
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.Int32 v;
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
	static public int get_img(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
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
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			pushValue(l,self.DialogHeroImage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_DialogHeroImage(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			CommonUI.Display.Image v;
			// DialogHeroImage is the only member whose type is a class rather than a string or
			// integer, so slot 2 must hold a value that checkType can convert to
			// CommonUI.Display.Image.
			checkType(l,2,out v);
			self.DialogHeroImage=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Sex(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			// Sex is read and written as a string, like the other text members above.
			pushValue(l,self.Sex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Sex(IntPtr l) {
		try {
			HeroMonsterTemplateConfig self=(HeroMonsterTemplateConfig)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.Sex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Called once per Lua state before scripts use HeroMonsterTemplateConfig. Each member is added
	/// to the table that getTypeTable opens, and the table is closed by createTypeMetatable, so
	/// these calls must stay between those two steps.
	/// </summary>
	static public void reg(IntPtr l) {
		// Opens or creates the table that the remaining addMember calls fill; the string given
		// here is the name scripts use for the type.
		getTypeTable(l,"HeroMonsterTemplateConfig");
		// Registers GetSkillData as a callable method; only this entry exposes a C# method, and
		// every entry after it is a get/set pair.
		addMember(l,GetSkillData);
		// The string key is what Lua code writes as the member name, so it must match the getter
		// and setter passed with it; the final true flag registers the pair as an instance member,
		// read through an object rather than the type table.
		addMember(l,"MTemID",get_MTemID,set_MTemID,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"Nick",get_Nick,set_Nick,true);
		addMember(l,"Type",get_Type,set_Type,true);
		addMember(l,"icon",get_icon,set_icon,true);
		// The key is spelled "Resourc" to match the C# member, so scripts must use that exact
		// spelling.
		addMember(l,"Resourc",get_Resourc,set_Resourc,true);
		addMember(l,"Depict",get_Depict,set_Depict,true);
		addMember(l,"IsSolo",get_IsSolo,set_IsSolo,true);
		addMember(l,"att_AS",get_att_AS,set_att_AS,true);
		addMember(l,"skill1",get_skill1,set_skill1,true);
		addMember(l,"skill2",get_skill2,set_skill2,true);
		addMember(l,"skill3",get_skill3,set_skill3,true);
		addMember(l,"skill4",get_skill4,set_skill4,true);
		addMember(l,"SkillOrder",get_SkillOrder,set_SkillOrder,true);
		addMember(l,"ActSpace",get_ActSpace,set_ActSpace,true);
		addMember(l,"SoloSkill",get_SoloSkill,set_SoloSkill,true);
		addMember(l,"SoloPasSkill",get_SoloPasSkill,set_SoloPasSkill,true);
		addMember(l,"Relationship",get_Relationship,set_Relationship,true);
		addMember(l,"img",get_img,set_img,true);
		// Binds the one member whose setter expects a CommonUI.Display.Image rather than a string
		// or integer.
		addMember(l,"DialogHeroImage",get_DialogHeroImage,set_DialogHeroImage,true);
		addMember(l,"Sex",get_Sex,set_Sex,true);
		// Finishes the table by attaching constructor and the C# Type, which lets pushValue match
		// HeroMonsterTemplateConfig objects to these members; this must be the last call, after
		// every addMember.
		createTypeMetatable(l,constructor, typeof(HeroMonsterTemplateConfig));
	}
}
