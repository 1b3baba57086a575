/// <summary>
/// Exposes FormationData to Lua scripts through SLua. Each static wrapper takes the Lua state
/// pointer, pulls the instance from stack slot 1 with checkSelf and any arguments from slot 2
/// onward, then calls the matching FormationData member and pushes its result. The wrapper's return
/// value tells Lua how many values it left on the stack. Every wrapper catches any exception and
/// turns it into a Lua error that carries the exception text. reg must run against a Lua state
/// before scripts use the type: it opens the FormationData type table, registers methods, event
/// setters and property accessors, and finishes the metatable with constructor as the Lua-side way
/// to create instances.
/// </summary>
public class Lua_FormationData : SLua.LuaObject {
	/// <summary>
	/// Holds no state; every wrapper below is static and works only through the Lua state pointer
	/// it is handed.
	/// </summary>
	public Lua_FormationData() {
	}
	/// <summary>
	/// The MonoPInvokeCallback attribute marks each wrapper as a LuaCSFunction callback that native
	/// Lua code can invoke, which ahead-of-time compiled platforms require before a static method
	/// can be passed out as a native callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			FormationData o;
			// Any extra arguments given from Lua are ignored; only the parameterless FormationData
			// constructor is reached.
			o=new FormationData();
			// Returning 1 tells Lua that one value, the new object, was left on the stack.
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// Turns the exception, with the full text from ToString including its stack trace,
			// into a Lua error so the failure surfaces in the calling script; the same pattern
			// closes every wrapper in this class.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			// The 0 only satisfies the int return type; no results are reported to Lua on this
			// path.
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetDefaultFormation(System.IntPtr l) {
		try {
			// checkSelf reads stack slot 1, the receiver of a colon call such as
			// obj:GetDefaultFormation(); if that slot holds some other object the cast throws, and
			// the catch below reports it as a Lua error.
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			Formation ret=self.GetDefaultFormation();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFormationByIndex(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// Slot 2 is the first real argument. No offset is applied here, so whatever numbering
			// GetFormationByIndex uses is exactly what the script must send: passing 1 from Lua
			// reaches it as 1, not 0.
			SLua.LuaObject.checkType(l,2,out a1);
			Formation ret=self.GetFormationByIndex(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFormationByID(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.String a1;
			// The ID arrives as a string from slot 2; lookup and any not-found result are decided
			// by GetFormationByID itself and pushed back unchanged.
			SLua.LuaObject.checkType(l,2,out a1);
			Formation ret=self.GetFormationByID(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int LoadConfig(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			self.LoadConfig();
			// Returns 0 because LoadConfig is void, so a Lua caller receives no values and must
			// read any loaded data afterwards through the lookups or getters.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveFormationPosByHero(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Unlike RemoveFormationPos, this variant takes a string key and hands back the
			// FormationPosView that RemoveFormationPosByHero returns, so Lua can inspect it.
			com.GardeVan.Protocol.FormationPosView ret=self.RemoveFormationPosByHero(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveFormationPos(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			Constants.HeroPositionType a1;
			// checkEnum reads slot 2 as a HeroPositionType, so this removal is addressed by
			// position rather than by a string key, and nothing is returned.
			SLua.LuaObject.checkEnum(l,2,out a1);
			self.RemoveFormationPos(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int UpdateHeroPos(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			Formation a1;
			// Arguments are read in slot order, Formation in 2, string in 3, HeroPositionType in
			// 4; a missing or mistyped slot makes its check throw before UpdateHeroPos runs, so a
			// partial call changes nothing.
			SLua.LuaObject.checkType(l,2,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,3,out a2);
			Constants.HeroPositionType a3;
			SLua.LuaObject.checkEnum(l,4,out a3);
			self.UpdateHeroPos(a1,a2,a3);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int RemoveFormationBuffs(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<FormationBuffItem> a1;
			// The generic checkType form is used here, so slot 2 must convert to a
			// List<FormationBuffItem>, the same type GetFormationBuffList returns.
			SLua.LuaObject.checkType<System.Collections.Generic.List<FormationBuffItem>>(l,2,out a1);
			self.RemoveFormationBuffs(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFormationPosByHero(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Lookup counterpart of RemoveFormationPosByHero: same string key in slot 2 and same
			// result type, with no removal made by this wrapper.
			com.GardeVan.Protocol.FormationPosView ret=self.GetFormationPosByHero(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFormationByBuff(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Resolves a Formation from a single string in slot 2 and pushes whatever
			// GetFormationByBuff returns.
			Formation ret=self.GetFormationByBuff(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFormationBuffList(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<System.String> a1;
			// Takes a List of strings in slot 2; the argument-free FormationBuffList property is a
			// separate member registered under its own name in reg.
			SLua.LuaObject.checkType<System.Collections.Generic.List<System.String>>(l,2,out a1);
			System.Collections.Generic.List<FormationBuffItem> ret=self.GetFormationBuffList(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFormationBuffNotUsed(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.String[] a1;
			// Here the strings come as an array from slot 2, not a List as in
			// GetFormationBuffList, so scripts must build the matching container type for each
			// call.
			SLua.LuaObject.checkType(l,2,out a1);
			System.Collections.Generic.List<FormationBuffItem> ret=self.GetFormationBuffNotUsed(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFormationBuff(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Single-item form: one string key in, one FormationBuffItem out.
			FormationBuffItem ret=self.GetFormationBuff(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFormationBuffsByTemplateID(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// One template ID string can yield several FormationBuffItem entries, returned as a
			// List.
			System.Collections.Generic.List<FormationBuffItem> ret=self.GetFormationBuffsByTemplateID(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int FormationChange(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			FormationBuffView a1;
			// Reads a FormationBuffView from slot 2 with the generic check and passes it on;
			// nothing is returned to Lua.
			SLua.LuaObject.checkType<FormationBuffView>(l,2,out a1);
			self.FormationChange(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetFormationBuffsInFragment(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			// Takes no arguments beyond self and returns FormationBuffConfig entries, a different
			// element type from the other buff lookups in this class.
			System.Collections.Generic.List<FormationBuffConfig> ret=self.GetFormationBuffsInFragment();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetMyFormationDetail(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			Formation a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Pushes the FormationDetail that GetMyFormationDetail builds for the Formation passed
			// in slot 2.
			FormationDetail ret=self.GetMyFormationDetail(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int GetMaxFormationFightValue(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			// The Int32 result is pushed as a Lua number.
			System.Int32 ret=self.GetMaxFormationFightValue();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int Dispose(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			// Dispose runs on the instance and the wrapper returns no values.
			self.Dispose();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnFormationBuffChanged(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			FormationData.FormationBuffChangeHandler v;
			// checkDelegate reads slot 2 and reports how to apply it: op 0 replaces every existing
			// handler, 1 adds this one, 2 removes it; any other op leaves the event unchanged and
			// still returns normally.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationBuffChanged=v;
			else if(op==1) self.OnFormationBuffChanged+=v;
			else if(op==2) self.OnFormationBuffChanged-=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnFormationBuffAdd(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			FormationData.FormationBuffAddHandler v;
			// Same op mapping as set_OnFormationBuffChanged, applied to the buff-add handler.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationBuffAdd=v;
			else if(op==1) self.OnFormationBuffAdd+=v;
			else if(op==2) self.OnFormationBuffAdd-=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnFormationBuffRemoved(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			FormationData.FormationBuffRemoveHandler v;
			// Same op mapping as set_OnFormationBuffChanged, applied to the buff-removed handler.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationBuffRemoved=v;
			else if(op==1) self.OnFormationBuffRemoved+=v;
			else if(op==2) self.OnFormationBuffRemoved-=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnFormationChange(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			FormationData.FormationChangeHandler v;
			// Same op mapping as set_OnFormationBuffChanged, applied to the formation-change
			// handler.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationChange=v;
			else if(op==1) self.OnFormationChange+=v;
			else if(op==2) self.OnFormationChange-=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LuaOnFormationGot(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			// Pushes the current LuaEvent reference as stored on the instance, which may be
			// whatever a script last assigned through the setter.
			SLua.LuaObject.pushValue(l,self.LuaOnFormationGot);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LuaOnFormationGot(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			LuaEvent v;
			// LuaEvent fields are replaced outright: unlike the delegate events above there is no
			// add or remove op, so assigning drops the previous LuaEvent.
			SLua.LuaObject.checkType<LuaEvent>(l,2,out v);
			self.LuaOnFormationGot=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LuaOnFormationChange(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LuaOnFormationChange);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LuaOnFormationChange(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			LuaEvent v;
			// Whole replacement, as with LuaOnFormationGot.
			SLua.LuaObject.checkType<LuaEvent>(l,2,out v);
			self.LuaOnFormationChange=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LuaOnRoleFormationChange(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LuaOnRoleFormationChange);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LuaOnRoleFormationChange(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			LuaEvent v;
			// Whole replacement, as with LuaOnFormationGot.
			SLua.LuaObject.checkType<LuaEvent>(l,2,out v);
			self.LuaOnRoleFormationChange=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LastFightUpdateTime(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LastFightUpdateTime);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LastFightUpdateTime(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// The Lua number is read as Single, so any precision beyond float is lost when a
			// script stores a time value here.
			SLua.LuaObject.checkType(l,2,out v);
			self.LastFightUpdateTime=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_FormationFight(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.FormationFight);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_FormationFight(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// Stored as Int32, the same type GetMaxFormationFightValue returns; this setter writes
			// the value directly and triggers no recalculation itself.
			SLua.LuaObject.checkType(l,2,out v);
			self.FormationFight=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_FormationList(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			// FormationList, FormationBuffList and FormationLevelableList have getters only; reg
			// passes null for their setters, so scripts cannot replace these collections through
			// this binding.
			SLua.LuaObject.pushValue(l,self.FormationList);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_FormationBuffList(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.FormationBuffList);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_FormationLevelableList(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.FormationLevelableList);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CurrFormationIndex(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.CurrFormationIndex);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_CurrFormationIndex(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			// Any Int32 is accepted; this wrapper does no range check against FormationList.
			self.CurrFormationIndex=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CurrTabIndex(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.CurrTabIndex);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_CurrTabIndex(System.IntPtr l) {
		try {
			FormationData self=(FormationData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			// Any Int32 is accepted with no range check, as with CurrFormationIndex.
			self.CurrTabIndex=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registration relies on getTypeTable opening the type table first and createTypeMetatable
	/// finishing it last, with every addMember call in between.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"FormationData");
		// Methods are added without an explicit name, so the Lua-visible name comes from the
		// wrapper delegate; each wrapper is named after the FormationData method it calls.
		SLua.LuaObject.addMember(l,GetDefaultFormation);
		SLua.LuaObject.addMember(l,GetFormationByIndex);
		SLua.LuaObject.addMember(l,GetFormationByID);
		SLua.LuaObject.addMember(l,LoadConfig);
		SLua.LuaObject.addMember(l,RemoveFormationPosByHero);
		SLua.LuaObject.addMember(l,RemoveFormationPos);
		SLua.LuaObject.addMember(l,UpdateHeroPos);
		SLua.LuaObject.addMember(l,RemoveFormationBuffs);
		SLua.LuaObject.addMember(l,GetFormationPosByHero);
		SLua.LuaObject.addMember(l,GetFormationByBuff);
		SLua.LuaObject.addMember(l,GetFormationBuffList);
		SLua.LuaObject.addMember(l,GetFormationBuffNotUsed);
		SLua.LuaObject.addMember(l,GetFormationBuff);
		SLua.LuaObject.addMember(l,GetFormationBuffsByTemplateID);
		SLua.LuaObject.addMember(l,FormationChange);
		SLua.LuaObject.addMember(l,GetFormationBuffsInFragment);
		SLua.LuaObject.addMember(l,GetMyFormationDetail);
		SLua.LuaObject.addMember(l,GetMaxFormationFightValue);
		SLua.LuaObject.addMember(l,Dispose);
		// The four C# delegate events get a null getter and only a setter, so scripts can attach
		// or detach handlers but not read the handler list; the final true marks each as an
		// instance member.
		SLua.LuaObject.addMember(l,"OnFormationBuffChanged",null,set_OnFormationBuffChanged,true);
		SLua.LuaObject.addMember(l,"OnFormationBuffAdd",null,set_OnFormationBuffAdd,true);
		SLua.LuaObject.addMember(l,"OnFormationBuffRemoved",null,set_OnFormationBuffRemoved,true);
		SLua.LuaObject.addMember(l,"OnFormationChange",null,set_OnFormationChange,true);
		// The LuaEvent fields and plain value properties from here on get both a getter and a
		// setter.
		SLua.LuaObject.addMember(l,"LuaOnFormationGot",get_LuaOnFormationGot,set_LuaOnFormationGot,true);
		SLua.LuaObject.addMember(l,"LuaOnFormationChange",get_LuaOnFormationChange,set_LuaOnFormationChange,true);
		SLua.LuaObject.addMember(l,"LuaOnRoleFormationChange",get_LuaOnRoleFormationChange,set_LuaOnRoleFormationChange,true);
		SLua.LuaObject.addMember(l,"LastFightUpdateTime",get_LastFightUpdateTime,set_LastFightUpdateTime,true);
		SLua.LuaObject.addMember(l,"FormationFight",get_FormationFight,set_FormationFight,true);
		SLua.LuaObject.addMember(l,"FormationList",get_FormationList,null,true);
		SLua.LuaObject.addMember(l,"FormationBuffList",get_FormationBuffList,null,true);
		SLua.LuaObject.addMember(l,"FormationLevelableList",get_FormationLevelableList,null,true);
		SLua.LuaObject.addMember(l,"CurrFormationIndex",get_CurrFormationIndex,set_CurrFormationIndex,true);
		SLua.LuaObject.addMember(l,"CurrTabIndex",get_CurrTabIndex,set_CurrTabIndex,true);
		// constructor becomes the Lua call that builds a new FormationData, and typeof binds the
		// finished table to that C# type.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(FormationData));
	}
}
