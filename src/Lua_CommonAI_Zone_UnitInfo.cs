/// <summary>
/// Makes CommonAI.Zone.UnitInfo objects usable from Lua through SLua. Each static callback gets the
/// Lua state pointer and reads the target instance from stack slot 1 with checkSelf, plus any
/// argument from slot 2. It then calls into UnitInfo, pushes any result and returns how many values
/// it left for the script. Nothing here is reachable until reg runs against a Lua state: it opens
/// the type table named after the class, attaches the four methods and each property accessor pair,
/// then calls createTypeMetatable, which also binds constructor. Every callback wraps its work in
/// the same try/catch, so a failed cast, a bad argument or an exception from UnitInfo itself
/// reaches the script as a Lua error.
/// </summary>
public class Lua_CommonAI_Zone_UnitInfo : SLua.LuaObject {
	/// <summary>
	/// Holds no state: every callback below is static and none uses an instance of this binding
	/// class.
	/// </summary>
	public Lua_CommonAI_Zone_UnitInfo() {
	}
	/// <summary>
	/// Lets Lua create a UnitInfo. It builds one with the parameterless constructor and never reads
	/// any value the script passed, so arguments such as `UnitInfo(5)` have no effect on the new
	/// object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo o;
			o = new CommonAI.Zone.UnitInfo();
			// The new object becomes the only value pushed, which is why the count returned next
			// is 1.
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// luaL_error gets e.ToString(), so the Lua message carries the exception type, message
			// and managed stack trace, not just the message. The return 0 after it only gives this
			// int-returning method a value on this path.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Calls UnitInfo.GetID on the instance in slot 1 and returns its Int32 as one value. For
	/// example, `local id = info:GetID()` arrives with info at slot 1 and leaves exactly one number
	/// for the script.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetID(System.IntPtr l) {
		try {
			// The explicit cast throws if slot 1 holds an object of another type, and the catch
			// below turns that into a Lua error before GetID is reached.
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 ret=self.GetID();
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Hands the IOutputStream found in slot 2 to UnitInfo.WriteExternal for the instance in slot
	/// 1. Nothing is pushed, so the script keeps using its own stream reference to get at whatever
	/// was written.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int WriteExternal(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonLang.IO.IOutputStream a1;
			// The generic checkType requires an object usable as IOutputStream at slot 2. A
			// missing or mismatched argument fails here, before WriteExternal is called.
			SLua.LuaObject.checkType<CommonLang.IO.IOutputStream>(l,2,out a1);
			self.WriteExternal(a1);
			// Zero results: the call matters only for its effect on the stream and the instance.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Counterpart of WriteExternal. It passes the IInputStream from slot 2 to
	/// UnitInfo.ReadExternal on the existing instance; no new object is created and no value goes
	/// back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ReadExternal(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonLang.IO.IInputStream a1;
			SLua.LuaObject.checkType<CommonLang.IO.IInputStream>(l,2,out a1);
			// If ReadExternal throws part way, the catch below reports it. This binding does not
			// undo whatever that method had already changed on self.
			self.ReadExternal(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Looks up a LaunchSkill by the Int32 at slot 2 through UnitInfo.GetSkillByID and pushes
	/// whatever comes back as the single result. For example, `info:GetSkillByID(1001)` has info at
	/// slot 1 and 1001 at slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int GetSkillByID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// A slot-2 value that cannot be read as Int32 fails the call here, before the lookup
			// on UnitInfo runs.
			SLua.LuaObject.checkType(l,2,out a1);
			CommonAI.Zone.LaunchSkill ret=self.GetSkillByID(a1);
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads the UType enum for Lua. Only the int cast reaches pushEnum, so the value crosses as
	/// its underlying integer and not as a named member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_UType(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			// The cast to int is what pushEnum takes; the enum type itself is not passed along.
			SLua.LuaObject.pushEnum(l,(int)self.UType);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Setter for UType. Like every setter in this class it expects the instance at slot 1 and the
	/// new value at slot 2, and returns 0 because a Lua assignment takes no values back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_UType(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.UnitInfo.UnitType v;
			// checkEnum converts slot 2 into UnitInfo.UnitType. This is the enum-aware path,
			// unlike the plain int that get_UType pushes.
			SLua.LuaObject.checkEnum<CommonAI.Zone.UnitInfo.UnitType>(l,2,out v);
			self.UType=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Exposes the ID member directly, while GetID above goes through a method. The two accessors
	/// are separate, so changing how one works on UnitInfo does not change the other.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes the Int32 from slot 2 into ID; `info.ID = 7` arrives here with info at slot 1 and 7
	/// at slot 2. This binding does not compare the value against any other unit, so duplicates are
	/// not caught here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.ID=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter half of the Name string pair. It pushes the current Name as it stands.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Name(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Name);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Accepts whatever checkType can read as System.String from slot 2 and stores it as-is, with
	/// no trimming, length check or validation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Name(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.Name=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Boolean pair for IsElite. The getter pushes a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsElite(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsElite);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads slot 2 through the Boolean form of checkType and stores the result directly on the
	/// instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsElite(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsElite=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// String getter for FileName. It only returns the stored text and does no file access.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_FileName(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.FileName);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores the new FileName text only; nothing here opens, loads or checks a file by that name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_FileName(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.FileName=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// First of five LaunchEffect accessor pairs (spawn, dead, removed, crush, damage) that follow
	/// one pattern. The getter pushes the effect object; the setter requires a LaunchEffect at slot
	/// 2 through the generic checkType.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SpawnEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.SpawnEffect);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Replaces SpawnEffect with the LaunchEffect at slot 2 in one assignment instead of editing
	/// fields of the current effect, so a script wanting a small change must build or fetch a full
	/// effect first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SpawnEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchEffect v;
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchEffect>(l,2,out v);
			self.SpawnEffect=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for DeadEffect, pushed as a LaunchEffect object like the other effect members.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_DeadEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DeadEffect);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A slot-2 value that is not a LaunchEffect makes checkType throw, and DeadEffect keeps its
	/// previous value because the assignment never runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_DeadEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchEffect v;
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchEffect>(l,2,out v);
			self.DeadEffect=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for RemovedEffect, one of the five LaunchEffect-typed members.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_RemovedEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.RemovedEffect);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Assigns RemovedEffect from slot 2; its type check is the same as for the other effect
	/// setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_RemovedEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchEffect v;
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchEffect>(l,2,out v);
			self.RemovedEffect=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for CrushEffect; the object goes to Lua unchanged through pushValue.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CrushEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.CrushEffect);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sets CrushEffect only after checkType&lt;LaunchEffect&gt; succeeds at slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_CrushEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchEffect v;
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchEffect>(l,2,out v);
			self.CrushEffect=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for DamageEffect, the last of the LaunchEffect pairs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_DamageEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DamageEffect);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes DamageEffect from slot 2. It is typed LaunchEffect, unlike DeadLaunchSpell further
	/// down, which takes a LaunchSpell.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_DamageEffect(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchEffect v;
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchEffect>(l,2,out v);
			self.DamageEffect=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// First of the System.Single members. The others are BodyHeight, BodySize, BodyHitSize, the
	/// three GuardRange values, MoveSpeedSEC and the two LaunchSpell sizes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_BodyScale(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.BodyScale);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A Lua number is narrowed to a 32-bit float on the way in. For example, 0.1 is stored as the
	/// nearest float, about 0.100000001, so reading it back may not equal the number the script
	/// wrote.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_BodyScale(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.BodyScale=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Float getter for BodyHeight; it pushes the stored Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_BodyHeight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.BodyHeight);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores BodyHeight as a Single. No range is enforced here, so zero or negative numbers pass
	/// straight through.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_BodyHeight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.BodyHeight=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Float getter for BodySize.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_BodySize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.BodySize);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes BodySize on its own; nothing here ties it to BodyScale or BodyHitSize.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_BodySize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.BodySize=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Float getter for BodyHitSize.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_BodyHitSize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.BodyHitSize);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sets BodyHitSize from slot 2 without comparing it with BodySize.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_BodyHitSize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.BodyHitSize=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Float getter for GuardRange.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_GuardRange(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.GuardRange);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes GuardRange on its own. No order between GuardRange and GuardRangeLimit is enforced,
	/// so a script can set a range larger than the limit through this binding.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_GuardRange(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.GuardRange=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Float getter for GuardRangeLimit.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_GuardRangeLimit(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.GuardRangeLimit);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores GuardRangeLimit as given; the relation to GuardRange is left to code elsewhere.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_GuardRangeLimit(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.GuardRangeLimit=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Float getter for GuardRangeGroup.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_GuardRangeGroup(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.GuardRangeGroup);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sets GuardRangeGroup from slot 2, read as a Single like the other guard values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_GuardRangeGroup(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.GuardRangeGroup=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Weight is an Int32, unlike the float size members around it, so its getter pushes an
	/// integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Weight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Weight);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// A slot-2 value must pass the Int32 form of checkType, so a script should supply a whole
	/// number for Weight.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Weight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.Weight=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Boolean getter for IsMoveable.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsMoveable(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsMoveable);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores IsMoveable. Changing this flag here does not touch MoveSpeedSEC or any other member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsMoveable(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsMoveable=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Boolean getter for IsTurnable.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsTurnable(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsTurnable);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sets IsTurnable from slot 2, independent of IsMoveable.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsTurnable(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsTurnable=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Float getter for MoveSpeedSEC.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MoveSpeedSEC(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.MoveSpeedSEC);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes MoveSpeedSEC as a Single with the same float narrowing as the body sizes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_MoveSpeedSEC(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.MoveSpeedSEC=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for DamageTimeMS.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_DamageTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DamageTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores DamageTimeMS as an Int32 from slot 2 without any bounds check in this binding.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_DamageTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.DamageTimeMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// BaseSkillID is typed LaunchSkill, not a number. The getter pushes that object, so scripts
	/// get a LaunchSkill back rather than an integer key.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_BaseSkillID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.BaseSkillID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkType&lt;LaunchSkill&gt; requires a LaunchSkill object at slot 2. Passing a plain number
	/// from Lua fails here and raises a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_BaseSkillID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchSkill v;
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchSkill>(l,2,out v);
			self.BaseSkillID=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Hands the whole List&lt;LaunchSkill&gt; to Lua as one object. GetSkillByID above is the
	/// keyed lookup, while this exposes the full collection.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Skills(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Skills);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Replaces the whole Skills list with the List&lt;LaunchSkill&gt; found at slot 2, which must
	/// be readable as that exact generic type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Skills(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<CommonAI.Zone.LaunchSkill> v;
			SLua.LuaObject.checkType<System.Collections.Generic.List<CommonAI.Zone.LaunchSkill>>(l,2,out v);
			self.Skills=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the List&lt;LaunchTrigger&gt; held in Triggers as a single object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Triggers(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Triggers);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Assigns Triggers from slot 2; the value must be a List&lt;LaunchTrigger&gt;, and the old
	/// list is replaced rather than appended to.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Triggers(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<CommonAI.Zone.LaunchTrigger> v;
			SLua.LuaObject.checkType<System.Collections.Generic.List<CommonAI.Zone.LaunchTrigger>>(l,2,out v);
			self.Triggers=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Float getter for LaunchSpellHeight.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LaunchSpellHeight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LaunchSpellHeight);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes LaunchSpellHeight as a Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LaunchSpellHeight(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.LaunchSpellHeight=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Float getter for LaunchSpellRadius.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LaunchSpellRadius(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LaunchSpellRadius);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sets LaunchSpellRadius from slot 2 with no range check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LaunchSpellRadius(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.LaunchSpellRadius=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes DeadLaunchSpell, typed LaunchSpell, a different type from the LaunchEffect members
	/// above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_DeadLaunchSpell(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DeadLaunchSpell);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Requires a LaunchSpell at slot 2; a LaunchEffect or LaunchSkill there fails the checkType
	/// call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_DeadLaunchSpell(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.LaunchSpell v;
			SLua.LuaObject.checkType<CommonAI.Zone.LaunchSpell>(l,2,out v);
			self.DeadLaunchSpell=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for HealthPoint; it opens a run of integer stat members that continues through
	/// GenExp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_HealthPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.HealthPoint);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores HealthPoint without bounds: any value that converts to Int32, including 0 or a
	/// negative one, is written as given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_HealthPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.HealthPoint=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for HealthRecoveryPoint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_HealthRecoveryPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.HealthRecoveryPoint);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sets HealthRecoveryPoint from slot 2, separately from HealthPoint and RecoveryIntervalMS.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_HealthRecoveryPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.HealthRecoveryPoint=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for ManaPoint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ManaPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ManaPoint);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes ManaPoint as an Int32 read from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ManaPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.ManaPoint=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for ManaRecoveryPoint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ManaRecoveryPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ManaRecoveryPoint);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores ManaRecoveryPoint as given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ManaRecoveryPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.ManaRecoveryPoint=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for RecoveryIntervalMS.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_RecoveryIntervalMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.RecoveryIntervalMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sets RecoveryIntervalMS. A value of 0 is accepted here just like any other Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_RecoveryIntervalMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.RecoveryIntervalMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for StaminaPoint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_StaminaPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.StaminaPoint);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores StaminaPoint from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_StaminaPoint(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.StaminaPoint=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for GenExp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_GenExp(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.GenExp);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes GenExp as an Int32 read from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_GenExp(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.GenExp=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes DropItemsSet, a List&lt;DropItemList&gt;, as one object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_DropItemsSet(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DropItemsSet);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Replaces the whole DropItemsSet list with the List&lt;DropItemList&gt; at slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_DropItemsSet(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<CommonAI.Zone.DropItemList> v;
			SLua.LuaObject.checkType<System.Collections.Generic.List<CommonAI.Zone.DropItemList>>(l,2,out v);
			self.DropItemsSet=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for DropMoney.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_DropMoney(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DropMoney);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores DropMoney on its own, with no link to DropItemsSet.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_DropMoney(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.DropMoney=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for InventorySize.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_InventorySize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.InventorySize);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sets InventorySize only. Nothing here trims or checks InventoryList against the new size.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_InventorySize(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.InventorySize=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes InventoryList, a List&lt;InventoryItem&gt;, as a single object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_InventoryList(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.InventoryList);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Replaces InventoryList with the List&lt;InventoryItem&gt; from slot 2. Its count is not
	/// compared with InventorySize, so the two can disagree after a script assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_InventoryList(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Collections.Generic.List<CommonAI.Zone.InventoryItem> v;
			SLua.LuaObject.checkType<System.Collections.Generic.List<CommonAI.Zone.InventoryItem>>(l,2,out v);
			self.InventoryList=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for LifeTimeMS; it starts the four time members that end with RebirthTimeMS.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LifeTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.LifeTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes LifeTimeMS as an Int32 from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LifeTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.LifeTimeMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for SpawnTimeMS.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SpawnTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.SpawnTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores SpawnTimeMS without checking it against LifeTimeMS or DeadTimeMS.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SpawnTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.SpawnTimeMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for DeadTimeMS.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_DeadTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.DeadTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sets DeadTimeMS from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_DeadTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.DeadTimeMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 getter for RebirthTimeMS.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_RebirthTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.RebirthTimeMS);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes RebirthTimeMS; like the other time members it takes any value that converts to Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_RebirthTimeMS(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.RebirthTimeMS=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// String getter for UserTag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_UserTag(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.UserTag);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores the UserTag text as given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_UserTag(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.UserTag=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Boolean getter for IsDynamic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsDynamic(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsDynamic);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Sets IsDynamic from a Lua boolean at slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsDynamic(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.IsDynamic=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes Properties, typed as the IUnitProperties interface, so scripts receive whatever
	/// implementation the instance currently holds.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Properties(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Properties);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Because the declared type is an interface, checkType&lt;IUnitProperties&gt; accepts any
	/// object at slot 2 that implements it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Properties(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			CommonAI.Zone.IUnitProperties v;
			SLua.LuaObject.checkType<CommonAI.Zone.IUnitProperties>(l,2,out v);
			self.Properties=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the Attributes string array as a single value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_Attributes(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.Attributes);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Replaces the whole Attributes array with the System.String[] read from slot 2 instead of
	/// changing single entries.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_Attributes(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			System.String[] v;
			SLua.LuaObject.checkType(l,2,out v);
			self.Attributes=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter only: reg passes null as TemplateID's setter, so this binding gives scripts no way to
	/// assign it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_TemplateID(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.TemplateID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only integer form of the unit type; reg also registers it with a null setter. UType
	/// above is the member that can be written.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_UTypeAsInt(System.IntPtr l) {
		try {
			CommonAI.Zone.UnitInfo self=(CommonAI.Zone.UnitInfo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.UTypeAsInt);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must be run on a Lua state before scripts there can create or use UnitInfo. The order inside
	/// matters: open the type table, add members, then finish the metatable.
	/// </summary>
	static public void reg(System.IntPtr l) {
		// Opens the type table under the full name CommonAI.Zone.UnitInfo; every addMember call
		// below fills this table, so they have to follow it.
		SLua.LuaObject.getTypeTable(l,"CommonAI.Zone.UnitInfo");
		// The four methods are registered by delegate alone, without a name string, unlike the
		// property entries below.
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetID));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(WriteExternal));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(ReadExternal));
		SLua.LuaObject.addMember(l,new LuaInterface.LuaCSFunction(GetSkillByID));
		// Each property entry gives the Lua-visible key, its getter, its setter and true; every
		// entry here passes true, in line with getters that all read the instance through
		// checkSelf. Renaming a key string changes the name scripts must use, whatever the C#
		// property is called.
		SLua.LuaObject.addMember(l,"UType",new LuaInterface.LuaCSFunction(get_UType),new LuaInterface.LuaCSFunction(set_UType),true);
		SLua.LuaObject.addMember(l,"ID",new LuaInterface.LuaCSFunction(get_ID),new LuaInterface.LuaCSFunction(set_ID),true);
		SLua.LuaObject.addMember(l,"Name",new LuaInterface.LuaCSFunction(get_Name),new LuaInterface.LuaCSFunction(set_Name),true);
		SLua.LuaObject.addMember(l,"IsElite",new LuaInterface.LuaCSFunction(get_IsElite),new LuaInterface.LuaCSFunction(set_IsElite),true);
		SLua.LuaObject.addMember(l,"FileName",new LuaInterface.LuaCSFunction(get_FileName),new LuaInterface.LuaCSFunction(set_FileName),true);
		SLua.LuaObject.addMember(l,"SpawnEffect",new LuaInterface.LuaCSFunction(get_SpawnEffect),new LuaInterface.LuaCSFunction(set_SpawnEffect),true);
		SLua.LuaObject.addMember(l,"DeadEffect",new LuaInterface.LuaCSFunction(get_DeadEffect),new LuaInterface.LuaCSFunction(set_DeadEffect),true);
		SLua.LuaObject.addMember(l,"RemovedEffect",new LuaInterface.LuaCSFunction(get_RemovedEffect),new LuaInterface.LuaCSFunction(set_RemovedEffect),true);
		SLua.LuaObject.addMember(l,"CrushEffect",new LuaInterface.LuaCSFunction(get_CrushEffect),new LuaInterface.LuaCSFunction(set_CrushEffect),true);
		SLua.LuaObject.addMember(l,"DamageEffect",new LuaInterface.LuaCSFunction(get_DamageEffect),new LuaInterface.LuaCSFunction(set_DamageEffect),true);
		// BodyScale begins the float members; their accessors narrow Lua numbers to Single on
		// write.
		SLua.LuaObject.addMember(l,"BodyScale",new LuaInterface.LuaCSFunction(get_BodyScale),new LuaInterface.LuaCSFunction(set_BodyScale),true);
		SLua.LuaObject.addMember(l,"BodyHeight",new LuaInterface.LuaCSFunction(get_BodyHeight),new LuaInterface.LuaCSFunction(set_BodyHeight),true);
		SLua.LuaObject.addMember(l,"BodySize",new LuaInterface.LuaCSFunction(get_BodySize),new LuaInterface.LuaCSFunction(set_BodySize),true);
		SLua.LuaObject.addMember(l,"BodyHitSize",new LuaInterface.LuaCSFunction(get_BodyHitSize),new LuaInterface.LuaCSFunction(set_BodyHitSize),true);
		SLua.LuaObject.addMember(l,"GuardRange",new LuaInterface.LuaCSFunction(get_GuardRange),new LuaInterface.LuaCSFunction(set_GuardRange),true);
		SLua.LuaObject.addMember(l,"GuardRangeLimit",new LuaInterface.LuaCSFunction(get_GuardRangeLimit),new LuaInterface.LuaCSFunction(set_GuardRangeLimit),true);
		SLua.LuaObject.addMember(l,"GuardRangeGroup",new LuaInterface.LuaCSFunction(get_GuardRangeGroup),new LuaInterface.LuaCSFunction(set_GuardRangeGroup),true);
		SLua.LuaObject.addMember(l,"Weight",new LuaInterface.LuaCSFunction(get_Weight),new LuaInterface.LuaCSFunction(set_Weight),true);
		SLua.LuaObject.addMember(l,"IsMoveable",new LuaInterface.LuaCSFunction(get_IsMoveable),new LuaInterface.LuaCSFunction(set_IsMoveable),true);
		SLua.LuaObject.addMember(l,"IsTurnable",new LuaInterface.LuaCSFunction(get_IsTurnable),new LuaInterface.LuaCSFunction(set_IsTurnable),true);
		SLua.LuaObject.addMember(l,"MoveSpeedSEC",new LuaInterface.LuaCSFunction(get_MoveSpeedSEC),new LuaInterface.LuaCSFunction(set_MoveSpeedSEC),true);
		SLua.LuaObject.addMember(l,"DamageTimeMS",new LuaInterface.LuaCSFunction(get_DamageTimeMS),new LuaInterface.LuaCSFunction(set_DamageTimeMS),true);
		// BaseSkillID is registered like the numeric members, but both of its accessors carry
		// LaunchSkill objects.
		SLua.LuaObject.addMember(l,"BaseSkillID",new LuaInterface.LuaCSFunction(get_BaseSkillID),new LuaInterface.LuaCSFunction(set_BaseSkillID),true);
		SLua.LuaObject.addMember(l,"Skills",new LuaInterface.LuaCSFunction(get_Skills),new LuaInterface.LuaCSFunction(set_Skills),true);
		SLua.LuaObject.addMember(l,"Triggers",new LuaInterface.LuaCSFunction(get_Triggers),new LuaInterface.LuaCSFunction(set_Triggers),true);
		SLua.LuaObject.addMember(l,"LaunchSpellHeight",new LuaInterface.LuaCSFunction(get_LaunchSpellHeight),new LuaInterface.LuaCSFunction(set_LaunchSpellHeight),true);
		SLua.LuaObject.addMember(l,"LaunchSpellRadius",new LuaInterface.LuaCSFunction(get_LaunchSpellRadius),new LuaInterface.LuaCSFunction(set_LaunchSpellRadius),true);
		SLua.LuaObject.addMember(l,"DeadLaunchSpell",new LuaInterface.LuaCSFunction(get_DeadLaunchSpell),new LuaInterface.LuaCSFunction(set_DeadLaunchSpell),true);
		// The Int32 stat members begin here and run through GenExp.
		SLua.LuaObject.addMember(l,"HealthPoint",new LuaInterface.LuaCSFunction(get_HealthPoint),new LuaInterface.LuaCSFunction(set_HealthPoint),true);
		SLua.LuaObject.addMember(l,"HealthRecoveryPoint",new LuaInterface.LuaCSFunction(get_HealthRecoveryPoint),new LuaInterface.LuaCSFunction(set_HealthRecoveryPoint),true);
		SLua.LuaObject.addMember(l,"ManaPoint",new LuaInterface.LuaCSFunction(get_ManaPoint),new LuaInterface.LuaCSFunction(set_ManaPoint),true);
		SLua.LuaObject.addMember(l,"ManaRecoveryPoint",new LuaInterface.LuaCSFunction(get_ManaRecoveryPoint),new LuaInterface.LuaCSFunction(set_ManaRecoveryPoint),true);
		SLua.LuaObject.addMember(l,"RecoveryIntervalMS",new LuaInterface.LuaCSFunction(get_RecoveryIntervalMS),new LuaInterface.LuaCSFunction(set_RecoveryIntervalMS),true);
		SLua.LuaObject.addMember(l,"StaminaPoint",new LuaInterface.LuaCSFunction(get_StaminaPoint),new LuaInterface.LuaCSFunction(set_StaminaPoint),true);
		SLua.LuaObject.addMember(l,"GenExp",new LuaInterface.LuaCSFunction(get_GenExp),new LuaInterface.LuaCSFunction(set_GenExp),true);
		SLua.LuaObject.addMember(l,"DropItemsSet",new LuaInterface.LuaCSFunction(get_DropItemsSet),new LuaInterface.LuaCSFunction(set_DropItemsSet),true);
		SLua.LuaObject.addMember(l,"DropMoney",new LuaInterface.LuaCSFunction(get_DropMoney),new LuaInterface.LuaCSFunction(set_DropMoney),true);
		SLua.LuaObject.addMember(l,"InventorySize",new LuaInterface.LuaCSFunction(get_InventorySize),new LuaInterface.LuaCSFunction(set_InventorySize),true);
		// InventoryList is registered next to InventorySize, but the two are still set
		// independently.
		SLua.LuaObject.addMember(l,"InventoryList",new LuaInterface.LuaCSFunction(get_InventoryList),new LuaInterface.LuaCSFunction(set_InventoryList),true);
		SLua.LuaObject.addMember(l,"LifeTimeMS",new LuaInterface.LuaCSFunction(get_LifeTimeMS),new LuaInterface.LuaCSFunction(set_LifeTimeMS),true);
		SLua.LuaObject.addMember(l,"SpawnTimeMS",new LuaInterface.LuaCSFunction(get_SpawnTimeMS),new LuaInterface.LuaCSFunction(set_SpawnTimeMS),true);
		SLua.LuaObject.addMember(l,"DeadTimeMS",new LuaInterface.LuaCSFunction(get_DeadTimeMS),new LuaInterface.LuaCSFunction(set_DeadTimeMS),true);
		SLua.LuaObject.addMember(l,"RebirthTimeMS",new LuaInterface.LuaCSFunction(get_RebirthTimeMS),new LuaInterface.LuaCSFunction(set_RebirthTimeMS),true);
		SLua.LuaObject.addMember(l,"UserTag",new LuaInterface.LuaCSFunction(get_UserTag),new LuaInterface.LuaCSFunction(set_UserTag),true);
		SLua.LuaObject.addMember(l,"IsDynamic",new LuaInterface.LuaCSFunction(get_IsDynamic),new LuaInterface.LuaCSFunction(set_IsDynamic),true);
		SLua.LuaObject.addMember(l,"Properties",new LuaInterface.LuaCSFunction(get_Properties),new LuaInterface.LuaCSFunction(set_Properties),true);
		SLua.LuaObject.addMember(l,"Attributes",new LuaInterface.LuaCSFunction(get_Attributes),new LuaInterface.LuaCSFunction(set_Attributes),true);
		// The null setter makes TemplateID read-only from Lua.
		SLua.LuaObject.addMember(l,"TemplateID",new LuaInterface.LuaCSFunction(get_TemplateID),null,true);
		// UTypeAsInt also gets no setter; writes to the unit type go through the UType entry
		// registered above.
		SLua.LuaObject.addMember(l,"UTypeAsInt",new LuaInterface.LuaCSFunction(get_UTypeAsInt),null,true);
		// Finishes the type by binding constructor as the creation callback for typeof(UnitInfo).
		// It must stay last, so each member added after getTypeTable is already in the table when
		// the type is completed.
		SLua.LuaObject.createTypeMetatable(l,new LuaInterface.LuaCSFunction(constructor), typeof(CommonAI.Zone.UnitInfo));
	}
}
