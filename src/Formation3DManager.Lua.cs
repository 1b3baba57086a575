/// <summary>
/// Exposes a Formation3DManager component to Lua scripts through SLua, with one static wrapper per
/// method, property and delegate field. Each wrapper takes the raw Lua state pointer: it reads the
/// receiver from stack slot 1 and any argument from slot 2, calls the matching member, pushes at
/// most one result, and returns how many values it pushed. Every wrapper catches managed exceptions
/// and raises them as Lua errors instead. `reg` runs once per Lua state: it opens the type table,
/// adds every wrapper, and seals the table with a metatable whose base type is MonoBehaviour.
/// </summary>
public class Lua_Formation3DManager : SLua.LuaObject {
	public Lua_Formation3DManager() {}
	/// <summary>
	/// Marks the static method as a native callback for the Lua runtime; ahead-of-time compiled
	/// platforms need this on any static method handed over as a LuaCSFunction pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ShowFormation(System.IntPtr l) {
		try {
			// `checkSelf` reads the receiver from slot 1, so Lua must call this with colon syntax.
			// A missing or wrongly typed receiver throws, and the catch below turns that into a
			// Lua error.
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			self.ShowFormation();
			// Zero tells Lua that nothing was pushed, so the Lua caller gets no return values.
			return 0;
		}
		catch(System.Exception e) {
			// Turns any managed exception into a Lua error carrying the full exception text, stack
			// trace included. This stops a .NET exception from unwinding through the native Lua
			// frames. The same pattern closes every wrapper in this class.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int DisposeFormation(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			// Only relays the call; anything `DisposeFormation` releases belongs to the component
			// itself.
			self.DisposeFormation();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int RefreshFormation(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Boolean o;
			// The boolean result is pushed as a Lua boolean, and the return value of 1 tells Lua
			// that one value is on the stack.
			o=self.RefreshFormation();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HideFormation(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			// Like ShowFormation, this takes no arguments, so any extra Lua arguments past the
			// receiver are ignored.
			self.HideFormation();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ArrageHero(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			HeroData a1;
			// Reads the HeroData argument from slot 2. If the value there cannot convert to
			// HeroData, `checkType` throws and the call ends in a Lua error.
			SLua.LuaObject.checkType<HeroData>(l,2,out a1);
			System.Boolean o;
			o=self.ArrageHero(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int UpdateCurrCoverPos(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			// This wrapper reads no arguments and pushes nothing, so Lua gets only the side
			// effects of the call.
			self.UpdateCurrCoverPos();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetHeroMFUIPos(System.IntPtr l) {
		try {
			// `argc` counts every value on the stack, the receiver included, so a call such as
			// `m:GetHeroMFUIPos(3)` gives an argc of 2.
			int argc = LuaInterface.LuaDLL.lua_gettop(l);
			// Picks between the two C# overloads by the Lua type in slot 2. The Int32 overload is
			// tried first, so a number always takes this branch and never reaches the HeroData
			// check.
			if(matchType(l,argc,2,typeof(System.Int32))){
				Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
				System.Int32 a1;
				SLua.LuaObject.checkType(l,2,out a1);
				CommonUI.Gemo.Point2D o;
				// The Point2D result is pushed through SLua's generic value push, which gives Lua
				// the same object type for both overloads.
				o=self.GetHeroMFUIPos(a1);
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			else if(matchType(l,argc,2,typeof(HeroData))){
				Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
				HeroData a1;
				SLua.LuaObject.checkType<HeroData>(l,2,out a1);
				CommonUI.Gemo.Point2D o;
				o=self.GetHeroMFUIPos(a1);
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			// Neither overload matched, for example with a string, nil or no argument in slot 2.
			// The call then fails with a fixed message and does not guess an overload.
			LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetOneHeroInTeam(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			CommonUI.Gemo.Point2D o;
			// Takes no argument and always pushes one Point2D, whatever the component returns.
			o=self.GetOneHeroInTeam();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetHeroUnityScreenPos(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			HeroData a1;
			// Same slot-2 HeroData read as the HeroData branch of GetHeroMFUIPos, but there is
			// only one overload, so no type dispatch is needed.
			SLua.LuaObject.checkType<HeroData>(l,2,out a1);
			CommonUI.Gemo.Point2D o;
			o=self.GetHeroUnityScreenPos(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetValidMFUIPos(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			Constants.HeroPositionType a1;
			// `checkEnum` turns the Lua value in slot 2 into a HeroPositionType; Lua passes the
			// enum's numeric value.
			SLua.LuaObject.checkEnum<Constants.HeroPositionType>(l,2,out a1);
			CommonUI.Gemo.Point2D o;
			o=self.GetValidMFUIPos(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetMFUIPos(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			Constants.HeroPositionType a1;
			SLua.LuaObject.checkEnum<Constants.HeroPositionType>(l,2,out a1);
			CommonUI.Gemo.Point2D o;
			// Same argument handling as GetValidMFUIPos; the wrapper adds no checks of its own, so
			// the two differ only in the component method they call.
			o=self.GetMFUIPos(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetValidPos(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Boolean a1;
			// The boolean flag in slot 2 is the only input. The enum result goes back to Lua
			// through pushEnum below.
			SLua.LuaObject.checkType(l,2,out a1);
			Constants.HeroPositionType o;
			o=self.GetValidPos(a1);
			// `pushEnum` pushes the enum as its integer value, so Lua sees a plain number and not
			// a named constant.
			SLua.LuaObject.pushEnum(l,(int)o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int IsHeroExists(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// The hero is named by an integer in slot 2. The boolean answer goes back as a Lua
			// boolean.
			SLua.LuaObject.checkType(l,2,out a1);
			System.Boolean o;
			o=self.IsHeroExists(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int DisposeUnusedHeros(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			// Takes no arguments and returns none to Lua; whatever it removes is up to the
			// component.
			self.DisposeUnusedHeros();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int Mouse2FormationPos(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 o;
			// Reads nothing from Lua and pushes the Int32 result as a Lua number.
			o=self.Mouse2FormationPos();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnFormationPosMouseDown(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Pointer-down handler. The integer in slot 2 is handed through unchanged, and nothing
			// is returned to Lua.
			self.OnFormationPosMouseDown(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnFormationPosMouseDrag(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Drag handler with the same single integer argument as the down and up handlers; the
			// wrapper checks no call order among the three.
			self.OnFormationPosMouseDrag(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int OnFormationPosMouseUp(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// Pointer-up handler. It takes the same integer form as the down and drag handlers,
			// with no return value.
			self.OnFormationPosMouseUp(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ScenePos2HeroPos(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			SLua.LuaObject.checkType(l,2,out a1);
			Constants.HeroPositionType o;
			// Converts an integer scene position to a HeroPositionType; HeroPos2ScenePos below
			// goes the other way, taking an enum and pushing an Int32.
			o=self.ScenePos2HeroPos(a1);
			SLua.LuaObject.pushEnum(l,(int)o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int HeroPos2ScenePos(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			Constants.HeroPositionType a1;
			SLua.LuaObject.checkEnum<Constants.HeroPositionType>(l,2,out a1);
			System.Int32 o;
			// The Int32 result goes through pushValue, not pushEnum, because here the enum is the
			// input and the integer is the output.
			o=self.HeroPos2ScenePos(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int IsPosOpened(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			Constants.HeroPositionType a1;
			SLua.LuaObject.checkEnum<Constants.HeroPositionType>(l,2,out a1);
			System.Boolean o;
			// Takes a HeroPositionType in slot 2, like HeroPos2ScenePos, and answers with a
			// boolean.
			o=self.IsPosOpened(a1);
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsNeedDispose(System.IntPtr l) {
		try {
			// Reads a static member, so no receiver is fetched. Lua reads it from the type table,
			// not from an instance.
			SLua.LuaObject.pushValue(l,Formation3DManager.IsNeedDispose);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsNeedDispose(System.IntPtr l) {
		try {
			System.Boolean v;
			// The new value is read from slot 2 here too, for the static setter as for instance
			// setters, because the SLua property accessor puts its own value in slot 1.
			SLua.LuaObject.checkType(l,2,out v);
			Formation3DManager.IsNeedDispose=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnFormationArraged(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			Formation3DManager.FormationArragedHandler v;
			// `checkDelegate` turns the Lua function in slot 2 into a delegate and returns an
			// opcode: 0 replaces every existing handler, 1 adds this one and 2 removes it. Any
			// other opcode leaves the field unchanged.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationArraged=v;
			else if(op==1) self.OnFormationArraged+=v;
			else if(op==2) self.OnFormationArraged-=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnFormationClicked(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			Formation3DManager.FormationClickHandler v;
			// Same opcode handling as OnFormationArraged, applied to the click handler field.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationClicked=v;
			else if(op==1) self.OnFormationClicked+=v;
			else if(op==2) self.OnFormationClicked-=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnFormationRemoved(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			Formation3DManager.FormationRemovedHandler v;
			// Same opcode handling for the removal handler. With op 0 and a nil function, any
			// handlers already attached are dropped.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationRemoved=v;
			else if(op==1) self.OnFormationRemoved+=v;
			else if(op==2) self.OnFormationRemoved-=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnFormationChanged(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			Formation3DManager.FormationChangeHandler v;
			// Same three-way opcode handling for the change handler field.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnFormationChanged=v;
			else if(op==1) self.OnFormationChanged+=v;
			else if(op==2) self.OnFormationChanged-=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Instance(System.IntPtr l) {
		try {
			// Casting to UnityEngine.Object picks the pushValue overload for Unity objects. The
			// plain object overload is not used here.
			SLua.LuaObject.pushValue(l,(UnityEngine.Object)Formation3DManager.Instance);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_NeedRefresh(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			// The flag is pushed as a Lua boolean. The matching setter below writes it back from
			// slot 2.
			SLua.LuaObject.pushValue(l,self.NeedRefresh);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_NeedRefresh(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.NeedRefresh=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsInited(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			// Read-only from Lua: `reg` registers no setter for IsInited.
			SLua.LuaObject.pushValue(l,self.IsInited);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsChangge(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			// The member name is used exactly as it appears on the component, so Lua must spell it
			// the same way.
			SLua.LuaObject.pushValue(l,self.IsChangge);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsChangge(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsChangge=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_FormationHeroCount(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			// Read-only count; no setter is registered for it.
			SLua.LuaObject.pushValue(l,self.FormationHeroCount);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Heros(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			// Casting to object routes the collection through SLua's generic push, so Lua gets
			// whatever wrapper SLua makes for that runtime type.
			SLua.LuaObject.pushValue(l,(object)self.Heros);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Clickable(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			// Paired with set_Clickable below; both read or write the instance flag directly.
			SLua.LuaObject.pushValue(l,self.Clickable);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Clickable(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.Clickable=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MFMoving(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.MFMoving);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_MFMoving(System.IntPtr l) {
		try {
			Formation3DManager self=(Formation3DManager)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			// Writes the flag straight to the component, with no check beyond the boolean
			// conversion in `checkType`.
			self.MFMoving=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must run before Lua code uses Formation3DManager in this state. The three steps must stay in
	/// order: open the type table, add the members, then create the metatable.
	/// </summary>
	static public void reg(System.IntPtr l) {
		// Opens the type table under the name Lua code uses for this type, and the addMember calls
		// after it fill that table.
		SLua.LuaObject.getTypeTable(l,"Formation3DManager");
		// Function members are registered as plain methods. The GetHeroMFUIPos entry covers both
		// C# overloads through its own type dispatch.
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(ShowFormation));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(DisposeFormation));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(RefreshFormation));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(HideFormation));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(ArrageHero));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(UpdateCurrCoverPos));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetHeroMFUIPos));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetOneHeroInTeam));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetHeroUnityScreenPos));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetValidMFUIPos));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetMFUIPos));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetValidPos));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(IsHeroExists));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(DisposeUnusedHeros));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(Mouse2FormationPos));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(OnFormationPosMouseDown));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(OnFormationPosMouseDrag));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(OnFormationPosMouseUp));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(ScenePos2HeroPos));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(HeroPos2ScenePos));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(IsPosOpened));
		// The final flag says whether the member is per instance: false here makes IsNeedDispose a
		// static member, matching its static access in the wrappers.
		SLua.LuaObject.addMember(l,"IsNeedDispose",get_IsNeedDispose,set_IsNeedDispose,false);
		// The getter is null, so the four handler members can be assigned, added to or removed
		// from in Lua, but not read.
		SLua.LuaObject.addMember(l,"OnFormationArraged",null,set_OnFormationArraged,true);
		SLua.LuaObject.addMember(l,"OnFormationClicked",null,set_OnFormationClicked,true);
		SLua.LuaObject.addMember(l,"OnFormationRemoved",null,set_OnFormationRemoved,true);
		SLua.LuaObject.addMember(l,"OnFormationChanged",null,set_OnFormationChanged,true);
		// Static and read-only: Lua can fetch the shared instance but cannot replace it.
		SLua.LuaObject.addMember(l,"Instance",get_Instance,null,false);
		SLua.LuaObject.addMember(l,"NeedRefresh",get_NeedRefresh,set_NeedRefresh,true);
		// IsInited, FormationHeroCount and Heros have null setters, so Lua can only read them.
		SLua.LuaObject.addMember(l,"IsInited",get_IsInited,null,true);
		SLua.LuaObject.addMember(l,"IsChangge",get_IsChangge,set_IsChangge,true);
		SLua.LuaObject.addMember(l,"FormationHeroCount",get_FormationHeroCount,null,true);
		SLua.LuaObject.addMember(l,"Heros",get_Heros,null,true);
		SLua.LuaObject.addMember(l,"Clickable",get_Clickable,set_Clickable,true);
		SLua.LuaObject.addMember(l,"MFMoving",get_MFMoving,set_MFMoving,true);
		// Finishes the table with MonoBehaviour as the base type, so Lua also reaches members
		// registered for MonoBehaviour through this type.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(Formation3DManager),typeof(UnityEngine.MonoBehaviour));
	}
}
