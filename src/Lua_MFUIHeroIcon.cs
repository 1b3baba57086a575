/*
 * Exposes MFUIHeroIcon to Lua scripts through SLua, where every static method is a Lua C function
 * working on the Lua stack. Each callback reads its receiver and arguments off the stack, calls
 * the matching C# member and pushes any result back. reg must run for a Lua state before scripts
 * can use the type: it fills the "MFUIHeroIcon" type table with these callbacks, then builds the
 * metatable that links the constructor and MFUIClickableQualityBox as the base type. Each callback
 * returns how many values it pushed, and turns any C# exception into a Lua error carrying the
 * exception text.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Holds only static callbacks and no state of its own, so each call works solely on the object and
/// values passed in from Lua.
/// </summary>
public class Lua_MFUIHeroIcon : LuaObject {
	/// <summary>
	/// The MonoPInvokeCallback attribute marks the method as a native Lua callback, which
	/// ahead-of-time compiled Mono builds need in order to hand a static method to native code as a
	/// function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// When Lua calls the type table, index 1 holds that table, so argc counts it plus the
			// constructor arguments; calling it with one HeroData gives argc 2.
			int argc = LuaDLL.lua_gettop(l);
			// matchType with no type list succeeds only when nothing follows index 1, so this
			// branch takes the bare call and builds the parameterless instance.
			if(matchType(l,argc,2)){
				MFUIHeroIcon o;
				o=new MFUIHeroIcon();
				pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(HeroData))){
				HeroData a1;
				checkType(l,2,out a1);
				MFUIHeroIcon o;
				o=new MFUIHeroIcon(a1);
				pushValue(l,o);
				return 1;
			}
			// Reached for any argument shape neither branch accepts, for example two arguments, or
			// a number where HeroData is expected.
			LuaDLL.luaL_error(l,"New object failed.");
			return 0;
		}
		catch(Exception e) {
			// ToString includes the exception type and stack trace, so the Lua error message
			// carries the full C# failure; the return 0 only satisfies the int signature.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetHeadQualityImg(IntPtr l) {
		try {
			// checkSelf reads index 1, the object the method was called on with colon syntax,
			// which is why real arguments start at index 2.
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			int a1;
			// The three integers are read from indices 2, 3 and 4 and passed in that order; a
			// value that fails to convert lands in the catch before SetHeadQualityImg runs.
			checkType(l,2,out a1);
			int a2;
			checkType(l,3,out a2);
			int a3;
			checkType(l,4,out a3);
			self.SetHeadQualityImg(a1,a2,a3);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetHeadFrame(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			string a1;
			checkType(l,2,out a1);
			self.SetHeadFrame(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetInactive(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			self.SetInactive(a1);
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
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			float a1;
			// The two floats come from indices 2 and 3; SetBossIconSize, SetBossIconPosition and
			// SetOffset below read their pairs the same way.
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
	static public int SetBossIconSize(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetBossIconSize(a1,a2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetBossIconPosition(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			float a1;
			checkType(l,2,out a1);
			float a2;
			checkType(l,3,out a2);
			self.SetBossIconPosition(a1,a2);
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
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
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
	static public int Clone(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			// Exactly one value, whatever Clone returns, is pushed, so the count returned is 1.
			var ret=self.Clone();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mImagePlus(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			// Pushes the UEImageBox held in the field so Lua can call members on it directly.
			pushValue(l,self.mImagePlus);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mImagePlus(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			CommonUI.Editor.UI.UEImageBox v;
			checkType(l,2,out v);
			// Because mImagePlus is registered with a setter too, a script can replace the image
			// box reference, not only read it.
			self.mImagePlus=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NumText(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.NumText=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_StarNum(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.StarNum=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_StarOffsetY(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.StarOffsetY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_StarOffsetX(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.StarOffsetX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsShowBossIcon(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsShowBossIcon=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Quality(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			com.GardeVan.Protocol.QualityColor v;
			// checkEnum is used here instead of checkType because the target is the QualityColor
			// enum.
			checkEnum(l,2,out v);
			self.Quality=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_QualityInt(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// QualityInt takes a plain integer from index 2, alongside the enum-typed Quality
			// setter above.
			self.QualityInt=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroImageName(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.HeroImageName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HeroConfig(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			// HeroConfig is one of the few members here with a getter, so scripts can read it back
			// as well as assign it.
			pushValue(l,self.HeroConfig);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HeroConfig(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			HeroConfig v;
			checkType(l,2,out v);
			self.HeroConfig=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsRecommended(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.IsRecommended=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Hero(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			pushValue(l,self.Hero);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Hero(IntPtr l) {
		try {
			MFUIHeroIcon self=(MFUIHeroIcon)checkSelf(l);
			// In this wrapper Hero is typed HeroData, while the icon wrappers that follow bind
			// Hero as HeroConfig, so scripts must pass the type each class expects.
			HeroData v;
			checkType(l,2,out v);
			self.Hero=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers all callbacks for this type into the given Lua state; it has to run before scripts
	/// construct or use MFUIHeroIcon.
	/// </summary>
	static public void reg(IntPtr l) {
		// Must come first: it opens the type table that each addMember call below fills, and
		// createTypeMetatable at the end completes it.
		getTypeTable(l,"MFUIHeroIcon");
		// Methods register under their C# names, so a script calls icon:SetHeadQualityImg(a, b,
		// c).
		addMember(l,SetHeadQualityImg);
		addMember(l,SetHeadFrame);
		addMember(l,SetInactive);
		addMember(l,SetExpectedScale);
		addMember(l,SetBossIconSize);
		addMember(l,SetBossIconPosition);
		addMember(l,SetOffset);
		addMember(l,Clone);
		// The final true marks an instance member, accessed on an object rather than on the type
		// table.
		addMember(l,"mImagePlus",get_mImagePlus,set_mImagePlus,true);
		// A null getter registers the property for writing only; this binding gives Lua no way to
		// read NumText back, and the same holds for StarNum through IsRecommended except
		// HeroConfig.
		addMember(l,"NumText",null,set_NumText,true);
		addMember(l,"StarNum",null,set_StarNum,true);
		addMember(l,"StarOffsetY",null,set_StarOffsetY,true);
		addMember(l,"StarOffsetX",null,set_StarOffsetX,true);
		addMember(l,"IsShowBossIcon",null,set_IsShowBossIcon,true);
		addMember(l,"Quality",null,set_Quality,true);
		addMember(l,"QualityInt",null,set_QualityInt,true);
		addMember(l,"HeroImageName",null,set_HeroImageName,true);
		addMember(l,"HeroConfig",get_HeroConfig,set_HeroConfig,true);
		addMember(l,"IsRecommended",null,set_IsRecommended,true);
		addMember(l,"Hero",get_Hero,set_Hero,true);
		// Passing MFUIClickableQualityBox as the base type ties this metatable to the base class
		// bindings, so members bound there can also be used on an MFUIHeroIcon.
		createTypeMetatable(l,constructor, typeof(MFUIHeroIcon),typeof(MFUIClickableQualityBox));
	}
}
