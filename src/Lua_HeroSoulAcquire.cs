/*
 * Exposes the HeroSoulAcquire form to Lua through SLua. Each static function here is a
 * Lua-callable C function: it reads arguments from the Lua stack, calls the matching
 * HeroSoulAcquire constructor, method or field, and pushes any result back. reg builds the Lua
 * type table, attaches every function under its Lua-visible name, and ends by creating the
 * metatable with MFUIFormBase as base type, so reg must run before Lua code can use the type. Most
 * exposed fields are static, so values written from Lua are shared by every HeroSoulAcquire, while
 * pvEStageConfigs belongs to one instance. Every entry point turns a thrown exception into a Lua
 * error carrying the exception text.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using SLua;
using System.Runtime.CompilerServices;
using Object = UnityEngine.Object;
/// <summary>
/// Holds no state of its own; all data read or written here lives in HeroSoulAcquire objects or in
/// HeroSoulAcquire's static fields.
/// </summary>
public class Lua_HeroSoulAcquire : LuaObject {
	/// <summary>
	/// Lua constructor: slot 1 holds the type being called, so the real arguments start at slot 2
	/// and argc counts one more than the C# argument list. The overload is chosen by argc alone,
	/// not by the types of the values passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			HeroSoulAcquire o;
			// argc 8 means seven arguments: a parent form, two strings, two integers and two more
			// strings, read in that order from slots 2 to 8 for the seven-argument constructor.
			if (argc == 8) {
				MFUIFormBase a1;
				checkType<MFUIFormBase>(l, 2, out a1);
				System.String a2;
				checkType(l, 3, out a2);
				System.String a3;
				checkType(l, 4, out a3);
				System.Int32 a4;
				checkType(l, 5, out a4);
				System.Int32 a5;
				checkType(l, 6, out a5);
				System.String a6;
				checkType(l, 7, out a6);
				System.String a7;
				checkType(l, 8, out a7);
				o=new HeroSoulAcquire(a1,a2,a3,a4,a5,a6,a7);
				// Returning 1 tells Lua that one value, the new object, was left on the stack as
				// the call's result.
				pushValue(l,o);
				return 1;
			}
			else if(argc==9){
				// argc 9 means eight arguments: parent form, a UERoot, an integer, a HeroData, two
				// integers, a PvEStageConfig list and a string. A Lua call that passes eight
				// values therefore lands here.
				MFUIFormBase a1;
				checkType<MFUIFormBase>(l, 2, out a1);
				CommonUI.Editor.UI.UERoot a2;
				checkType<CommonUI.Editor.UI.UERoot>(l, 3, out a2);
				System.Int32 a3;
				checkType(l, 4, out a3);
				HeroData a4;
				checkType<HeroData>(l, 5, out a4);
				System.Int32 a5;
				checkType(l, 6, out a5);
				System.Int32 a6;
				checkType(l, 7, out a6);
				System.Collections.Generic.List<PvEStageConfig> a7;
				checkType<System.Collections.Generic.List<PvEStageConfig>>(l, 8, out a7);
				System.String a8;
				checkType(l, 9, out a8);
				o=new HeroSoulAcquire(a1,a2,a3,a4,a5,a6,a7,a8);
				pushValue(l,o);
				return 1;
			}
			// Any other count fails here rather than guessing an overload. For example, a call
			// with six values gives argc 7, which matches neither branch.
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			// The full exception text, including its stack trace, becomes the Lua error message;
			// returning 0 pushes no results.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Instance method: checkSelf takes the HeroSoulAcquire from slot 1. Init returns nothing, so
	/// no values are pushed and the count is 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			HeroSoulAcquire self=(HeroSoulAcquire)checkSelf(l);
			self.Init();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static method, marked by the _s suffix: there is no self, so the difficulty enum is read
	/// from slot 1 rather than slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getDiffStr_s(IntPtr l) {
		try {
			Constants.PvEDifficultyType a1;
			// checkEnum converts the Lua value into a Constants.PvEDifficultyType before
			// getDiffStr turns it into the string that is pushed back.
			checkEnum<Constants.PvEDifficultyType>(l, 1, out a1);
			System.String o;
			o=HeroSoulAcquire.getDiffStr(a1);
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Static getter: it reads HeroSoulAcquire.junlinItemName directly and does not look at any
	/// object on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_junlinItemName(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.junlinItemName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_junlinItemName(IntPtr l) {
		try {
			System.String v;
			// Static setters read the new value from slot 2; slot 1 holds the table or object the
			// assignment was made on, and it is not used.
			checkType(l, 2, out v);
			HeroSoulAcquire.junlinItemName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The only instance field exposed here. self comes from slot 1, so each form object keeps its
	/// own stage list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pvEStageConfigs(IntPtr l) {
		try {
			HeroSoulAcquire self=(HeroSoulAcquire)checkSelf(l);
			pushValue(l,self.pvEStageConfigs);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pvEStageConfigs(IntPtr l) {
		try {
			HeroSoulAcquire self=(HeroSoulAcquire)checkSelf(l);
			System.Collections.Generic.List<PvEStageConfig> v;
			checkType<System.Collections.Generic.List<PvEStageConfig>>(l, 2, out v);
			// Replaces the whole list reference held by this instance rather than editing the list
			// it had before.
			self.pvEStageConfigs=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The uiFrom flags are static booleans, so setting one from Lua changes it for every
	/// HeroSoulAcquire until it is set again.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFromHeroSoulAcquire(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromHeroSoulAcquire);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFromHeroSoulAcquire(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l, 2, out v);
			HeroSoulAcquire.uiFromHeroSoulAcquire=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFromPillage(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromPillage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFromPillage(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l, 2, out v);
			HeroSoulAcquire.uiFromPillage=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFromRelationEquip(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromRelationEquip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFromRelationEquip(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l, 2, out v);
			HeroSoulAcquire.uiFromRelationEquip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFromOrangeCompound(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromOrangeCompound);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFromOrangeCompound(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l, 2, out v);
			HeroSoulAcquire.uiFromOrangeCompound=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFromGenghuanRelationEquip(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromGenghuanRelationEquip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFromGenghuanRelationEquip(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l, 2, out v);
			HeroSoulAcquire.uiFromGenghuanRelationEquip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFromGenghuanOrangeCompound(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromGenghuanOrangeCompound);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFromGenghuanOrangeCompound(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l, 2, out v);
			HeroSoulAcquire.uiFromGenghuanOrangeCompound=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFromRelationActive(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromRelationActive);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFromRelationActive(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l, 2, out v);
			HeroSoulAcquire.uiFromRelationActive=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFromRelationListActive(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.uiFromRelationListActive);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFromRelationListActive(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l, 2, out v);
			HeroSoulAcquire.uiFromRelationListActive=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// herodata, equip, equipOrange and originBuffConfig are static too, so only one hero and one
	/// set of these items is held across all instances.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_herodata(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.herodata);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_herodata(IntPtr l) {
		try {
			HeroData v;
			checkType<HeroData>(l, 2, out v);
			HeroSoulAcquire.herodata=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equip(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.equip);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equip(IntPtr l) {
		try {
			EquipsItemData v;
			checkType<EquipsItemData>(l, 2, out v);
			HeroSoulAcquire.equip=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_equipOrange(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.equipOrange);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_equipOrange(IntPtr l) {
		try {
			EquipsItemData v;
			checkType<EquipsItemData>(l, 2, out v);
			HeroSoulAcquire.equipOrange=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_originBuffConfig(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.originBuffConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_originBuffConfig(IntPtr l) {
		try {
			YuanfenBuffConfig v;
			checkType<YuanfenBuffConfig>(l, 2, out v);
			HeroSoulAcquire.originBuffConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// activeLevel is a static Int32; on assignment, checkType reads the Lua value from slot 2 as
	/// an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_activeLevel(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.activeLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_activeLevel(IntPtr l) {
		try {
			System.Int32 v;
			checkType(l, 2, out v);
			HeroSoulAcquire.activeLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// needClose is another static flag, so its value is shared by every instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_needClose(IntPtr l) {
		try {
			pushValue(l,HeroSoulAcquire.needClose);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_needClose(IntPtr l) {
		try {
			System.Boolean v;
			checkType(l, 2, out v);
			HeroSoulAcquire.needClose=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Order matters: getTypeTable opens the HeroSoulAcquire table, the addMember calls fill it,
	/// and createTypeMetatable, which also takes the constructor and the base type, must come last.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"HeroSoulAcquire");
		// Methods are registered by delegate; the _s suffix on getDiffStr_s marks it as static.
		addMember(l,Init);
		addMember(l,getDiffStr_s);
		// The final flag says whether the property is per instance: it is false for every static
		// field and true only for pvEStageConfigs.
		addMember(l,"junlinItemName",get_junlinItemName,set_junlinItemName,false);
		addMember(l,"pvEStageConfigs",get_pvEStageConfigs,set_pvEStageConfigs,true);
		addMember(l,"uiFromHeroSoulAcquire",get_uiFromHeroSoulAcquire,set_uiFromHeroSoulAcquire,false);
		addMember(l,"uiFromPillage",get_uiFromPillage,set_uiFromPillage,false);
		addMember(l,"uiFromRelationEquip",get_uiFromRelationEquip,set_uiFromRelationEquip,false);
		addMember(l,"uiFromOrangeCompound",get_uiFromOrangeCompound,set_uiFromOrangeCompound,false);
		addMember(l,"uiFromGenghuanRelationEquip",get_uiFromGenghuanRelationEquip,set_uiFromGenghuanRelationEquip,false);
		addMember(l,"uiFromGenghuanOrangeCompound",get_uiFromGenghuanOrangeCompound,set_uiFromGenghuanOrangeCompound,false);
		addMember(l,"uiFromRelationActive",get_uiFromRelationActive,set_uiFromRelationActive,false);
		addMember(l,"uiFromRelationListActive",get_uiFromRelationListActive,set_uiFromRelationListActive,false);
		addMember(l,"herodata",get_herodata,set_herodata,false);
		addMember(l,"equip",get_equip,set_equip,false);
		addMember(l,"equipOrange",get_equipOrange,set_equipOrange,false);
		addMember(l,"originBuffConfig",get_originBuffConfig,set_originBuffConfig,false);
		addMember(l,"activeLevel",get_activeLevel,set_activeLevel,false);
		addMember(l,"needClose",get_needClose,set_needClose,false);
		// Passing MFUIFormBase as the base type lets Lua reach members registered for that type
		// through HeroSoulAcquire objects.
		createTypeMetatable(l,constructor, typeof(HeroSoulAcquire),typeof(MFUIFormBase));
	}
}
