/// <summary>
/// Exposes GameDataManager to Lua through SLua: each static callback reads the target object from
/// stack slot 1 and its arguments from slot 2 onward, calls a method or reads or writes a field of
/// that object, pushes any result and returns how many values it pushed. reg builds the Lua type
/// table named GameDataManager, attaches every method and property callback defined here, and then
/// creates the metatable with constructor as the way Lua builds new instances, so reg has to run
/// before Lua code uses the type. Every callback catches C# exceptions and re-raises them as Lua
/// errors. The wrapper keeps no state of its own; all state lives in the GameDataManager passed as
/// self, or in the static Instance.
/// </summary>
public class Lua_GameDataManager : SLua.LuaObject
	{
		/// <summary>
		/// All binding work happens in the static callbacks, so this instance constructor has
		/// nothing to set up.
		/// </summary>
		public Lua_GameDataManager()
		{
		}
		/// <summary>
		/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a C
		/// function pointer on ahead-of-time compiled platforms; every callback below carries it
		/// for the same reason.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int constructor(System.IntPtr l)
		{
			// Runs when Lua calls the GameDataManager type to create an object; no Lua arguments
			// are read, so any that are passed are ignored.
			try {
				GameDataManager o = new GameDataManager();
				// The new object is pushed as the only result, which is why the callback returns
				// 1: in the Lua C API the return value is the count of values left on the stack
				// for the caller.
				SLua.LuaObject.pushValue(l,o);
				return 1;
			}
			catch(System.Exception e) {
				// luaL_error raises a Lua error whose message is the full exception text, stack
				// trace included, so a C# failure surfaces in the Lua script instead of unwinding
				// through native Lua code; the return after it exists only to satisfy the method
				// signature, because the Lua C API's luaL_error does not return normally.
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int RefreshGuildCopyInfo(System.IntPtr l)
		{
			try {
				// Slot 1 holds the object when Lua calls with colon syntax, as in
				// mgr:RefreshGuildCopyInfo(info); a wrong or missing self leads to an exception
				// that the catch below turns into a Lua error.
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				GameDataManager.GuildCopyInfos a1;
				// Slot 2 is the first real argument; it has to convert to
				// GameDataManager.GuildCopyInfos, and any exception during that conversion skips
				// the call entirely and ends in the catch.
				SLua.LuaObject.checkType<GameDataManager.GuildCopyInfos>(l,2,out a1);
				self.RefreshGuildCopyInfo(a1);
				// Returning 0 means the Lua caller receives no values back, matching the method's
				// lack of a result.
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int HasUserData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.String a1;
				// The key comes from slot 2 as a string; with mgr:HasUserData("k") the stack holds
				// mgr in slot 1 and "k" in slot 2.
				SLua.LuaObject.checkType(l,2,out a1);
				var ret=self.HasUserData(a1);
				// The answer from HasUserData is pushed as a single Lua value, so the callback
				// reports one result.
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int GetUserData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.String a1;
				// Same lookup key shape as HasUserData, read from slot 2.
				SLua.LuaObject.checkType(l,2,out a1);
				var ret=self.GetUserData(a1);
				// Whatever GetUserData returns is pushed as the one result, converted to a Lua
				// value by SLua.
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int SetUserData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.String a1;
				// The key is read first from slot 2 and the value from slot 3, so the Lua call
				// order mgr:SetUserData(key, value) matches the C# parameter order.
				SLua.LuaObject.checkType(l,2,out a1);
				System.Object a2;
				// The value is taken as System.Object, so any Lua value SLua can convert is
				// accepted and handed on without further type checks here.
				SLua.LuaObject.checkType<System.Object>(l,3,out a2);
				self.SetUserData(a1,a2);
				// SetUserData produces no result, so nothing is pushed and 0 is returned.
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int GeneratePayParams(System.IntPtr l)
		{
			try {
				// Six arguments follow self in slots 2 to 7, in the order string, string, int,
				// int, string, string; a Lua call mgr:GeneratePayParams(a, b, 3, 4, c, d) maps 3
				// to a3 and 4 to a4.
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.String a1;
				SLua.LuaObject.checkType(l,2,out a1);
				System.String a2;
				SLua.LuaObject.checkType(l,3,out a2);
				System.Int32 a3;
				// Slots 4 and 5 must convert to System.Int32; a value that fails to convert raises
				// an exception before GeneratePayParams is reached.
				SLua.LuaObject.checkType(l,4,out a3);
				System.Int32 a4;
				SLua.LuaObject.checkType(l,5,out a4);
				System.String a5;
				SLua.LuaObject.checkType(l,6,out a5);
				System.String a6;
				SLua.LuaObject.checkType(l,7,out a6);
				// All six converted values are passed in slot order; the call runs only after
				// every argument has been read, so a failure on any slot leaves the object
				// untouched.
				var ret=self.GeneratePayParams(a1,a2,a3,a4,a5,a6);
				// The single result of GeneratePayParams is pushed back, giving the Lua caller one
				// return value.
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int GenerateUserExtraData(System.IntPtr l)
		{
			try {
				// lua_gettop counts every value on the stack, self included, so it is one more
				// than the number of real arguments: mgr:GenerateUserExtraData() gives 1 and
				// mgr:GenerateUserExtraData(5) gives 2.
				int argc = LuaInterface.LuaDLL.lua_gettop(l);
				// With only self present the parameterless overload is chosen.
				if(argc==1){
					GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
					var ret=self.GenerateUserExtraData();
					SLua.LuaObject.pushValue(l,ret);
					return 1;
				}
				else if(argc==2){
					GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
					System.Int32 a1;
					SLua.LuaObject.checkType(l,2,out a1);
					var ret=self.GenerateUserExtraData(a1);
					SLua.LuaObject.pushValue(l,ret);
					return 1;
				}
				
				// Any other count, for example two arguments giving an argc of 3, matches neither
				// overload and raises this Lua error; argument types are not used to choose an
				// overload, only the count.
				LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int Dispose(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// Dispose is called on the object Lua passed as self; nothing is pushed, so Lua
				// receives no result.
				self.Dispose();
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int getHeroVoiceLinesConfig(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Int32 a1;
				// The single argument in slot 2 must convert to an Int32 before
				// getHeroVoiceLinesConfig is called.
				SLua.LuaObject.checkType(l,2,out a1);
				var ret=self.getHeroVoiceLinesConfig(a1);
				// The lookup result is pushed as one Lua value.
				SLua.LuaObject.pushValue(l,ret);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_needShowformationBuffChange(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// Each get_ callback pushes the current field value as one result, so Lua code
				// reads it as mgr.needShowformationBuffChange; the same shape repeats for every
				// property below.
				SLua.LuaObject.pushValue(l,self.needShowformationBuffChange);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_needShowformationBuffChange(System.IntPtr l)
		{
			try {
				// In a property assignment such as mgr.needShowformationBuffChange = true, slot 1
				// holds the object and slot 2 holds the new value.
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				// The new value has to convert to System.Boolean; if conversion throws, the field
				// keeps its old value.
				SLua.LuaObject.checkType(l,2,out v);
				self.needShowformationBuffChange=v;
				// Assignments return no values to Lua, so each set_ callback returns 0.
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_hasFactionApply(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// Reads the bool field as is; the binding adds no caching or default.
				SLua.LuaObject.pushValue(l,self.hasFactionApply);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_hasFactionApply(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				// Same Boolean conversion rule as the other flag setters; the value is written
				// straight to the field.
				SLua.LuaObject.checkType(l,2,out v);
				self.hasFactionApply=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_factionTip(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// The string field is pushed as it is stored.
				SLua.LuaObject.pushValue(l,self.factionTip);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_factionTip(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.String v;
				// The value in slot 2 is read as System.String and stored directly in factionTip.
				SLua.LuaObject.checkType(l,2,out v);
				self.factionTip=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoUpgradeAward(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// The canDo flags below all follow the same getter and setter pattern: push the
				// stored bool, or convert slot 2 to Boolean and store it.
				SLua.LuaObject.pushValue(l,self.canDoUpgradeAward);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoUpgradeAward(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// The flag is stored with no side effects in this binding; anything that reacts to
				// it lives in GameDataManager itself.
				self.canDoUpgradeAward=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityVIP(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityVIP);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityVIP(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityVIP=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityRecall(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityRecall);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityRecall(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityRecall=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityAdmire(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityAdmire);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityAdmire(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityAdmire=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityCharge(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityCharge);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityCharge(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityCharge=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityConsume(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityConsume);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityConsume(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityConsume=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityInvite(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityInvite);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityInvite(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityInvite=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityBigCharge(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityBigCharge);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityBigCharge(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityBigCharge=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityBigConsume(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityBigConsume);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityBigConsume(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityBigConsume=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityBigDayCharge(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityBigDayCharge);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityBigDayCharge(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityBigDayCharge=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityBigDayConsume(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityBigDayConsume);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityBigDayConsume(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityBigDayConsume=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_canDoActivityOpen(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.canDoActivityOpen);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_canDoActivityOpen(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.canDoActivityOpen=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_isFactionBattle(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.isFactionBattle);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_isFactionBattle(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.isFactionBattle=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_isFactionCopyBack(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.isFactionCopyBack);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_isFactionCopyBack(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				SLua.LuaObject.checkType(l,2,out v);
				// Replaces the stored flag with the converted Lua value.
				self.isFactionCopyBack=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_userData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// Pushes the whole dictionary object, so Lua code works on the stored instance
				// rather than on a snapshot taken by this callback.
				SLua.LuaObject.pushValue(l,self.userData);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_userData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Collections.Generic.Dictionary<System.String,System.Object> v;
				// Slot 2 must convert to Dictionary<string, object>; this callback assigns the
				// dictionary directly rather than going through SetUserData.
				SLua.LuaObject.checkType<System.Collections.Generic.Dictionary<System.String,System.Object>>(l,2,out v);
				// The field is replaced wholesale, so entries held in the previous dictionary are
				// no longer reachable through userData.
				self.userData=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_OnUserDataChanged(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				GameDataManager.UserDataChanged v;
				// checkDelegate turns the Lua value in slot 2 into a UserDataChanged delegate and
				// returns an operation code that decides how it is applied.
				int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
				// Code 0 replaces the whole invocation list with the new delegate, dropping any
				// handlers added before.
				if(op==0) {
					self.OnUserDataChanged=v;
				}
				else if(op==1) {
					self.OnUserDataChanged+=v;
				}
				else if(op==2) {
					self.OnUserDataChanged-=v;
				}
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_showRename(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// Pushes the stored bool as one result.
				SLua.LuaObject.pushValue(l,self.showRename);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_showRename(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Boolean v;
				// Slot 2 is converted to Boolean and stored in showRename.
				SLua.LuaObject.checkType(l,2,out v);
				self.showRename=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_timeDiff(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// The field is a System.Double, so it maps directly onto a Lua number.
				SLua.LuaObject.pushValue(l,self.timeDiff);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_timeDiff(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Double v;
				// The Lua number in slot 2 is read as System.Double and stored without rounding.
				SLua.LuaObject.checkType<System.Double>(l,2,out v);
				self.timeDiff=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_yuanfenScrollY(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.yuanfenScrollY);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_yuanfenScrollY(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Int32 v;
				// The value must convert to System.Int32 before it replaces yuanfenScrollY.
				SLua.LuaObject.checkType(l,2,out v);
				self.yuanfenScrollY=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_roleData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// Pushes the RoleData value currently stored in the field.
				SLua.LuaObject.pushValue(l,self.roleData);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_roleData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				RoleData v;
				// Whatever RoleData Lua supplies in slot 2 becomes the stored roleData.
				SLua.LuaObject.checkType<RoleData>(l,2,out v);
				self.roleData=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_itemData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.itemData);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_itemData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				ItemData v;
				// Whatever ItemData Lua supplies in slot 2 becomes the stored itemData.
				SLua.LuaObject.checkType<ItemData>(l,2,out v);
				self.itemData=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_equipData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.equipData);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_equipData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				EquipData v;
				// Whatever EquipData Lua supplies in slot 2 becomes the stored equipData.
				SLua.LuaObject.checkType<EquipData>(l,2,out v);
				self.equipData=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_pveData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.pveData);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_pveData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				PvEData v;
				// Whatever PvEData Lua supplies in slot 2 becomes the stored pveData.
				SLua.LuaObject.checkType<PvEData>(l,2,out v);
				self.pveData=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_formationData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.formationData);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_formationData(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				FormationData v;
				// Whatever FormationData Lua supplies in slot 2 becomes the stored formationData.
				SLua.LuaObject.checkType<FormationData>(l,2,out v);
				self.formationData=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_serverTime(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// DateTime is a value type, so the pushed value is a copy that Lua changes cannot
				// write back into the field.
				SLua.LuaObject.pushValue(l,self.serverTime);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_serverTime(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.DateTime v;
				// Slot 2 must convert to System.DateTime; since DateTime is a value type, the
				// field receives its own copy.
				SLua.LuaObject.checkType<System.DateTime>(l,2,out v);
				self.serverTime=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_serverOpenTime(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.serverOpenTime);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_serverOpenTime(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.DateTime v;
				// Same conversion as serverTime; the two fields are set independently, and nothing
				// here keeps them consistent with each other.
				SLua.LuaObject.checkType<System.DateTime>(l,2,out v);
				self.serverOpenTime=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_roleLoginedTime(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.roleLoginedTime);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_roleLoginedTime(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				System.Single v;
				SLua.LuaObject.checkType(l,2,out v);
				// The field is System.Single, so a Lua number is stored at single precision; for
				// example 16777217 cannot be held exactly in a float and becomes 16777216.
				self.roleLoginedTime=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_storyReports(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				// Pushes the stored SceneDuelView array as one Lua value.
				SLua.LuaObject.pushValue(l,self.storyReports);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_storyReports(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				com.GardeVan.Protocol.SceneDuelView[] v;
				// Slot 2 must convert to a SceneDuelView array; the field then holds that array,
				// replacing the previous one.
				SLua.LuaObject.checkType<com.GardeVan.Protocol.SceneDuelView[]>(l,2,out v);
				self.storyReports=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_storyReportsForReplay(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.storyReportsForReplay);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_storyReportsForReplay(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				com.GardeVan.Protocol.SceneDuelView[] v;
				// Stored separately from storyReports, so setting one array does not change the
				// other.
				SLua.LuaObject.checkType<com.GardeVan.Protocol.SceneDuelView[]>(l,2,out v);
				self.storyReportsForReplay=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_storySceneConfig(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				SLua.LuaObject.pushValue(l,self.storySceneConfig);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int set_storySceneConfig(System.IntPtr l)
		{
			try {
				GameDataManager self=(GameDataManager)SLua.LuaObject.checkSelf(l);
				StartSceneConfig v;
				// Slot 2 must convert to StartSceneConfig, which is what storySceneConfig holds.
				SLua.LuaObject.checkType<StartSceneConfig>(l,2,out v);
				self.storySceneConfig=v;
				return 0;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		public static int get_Instance(System.IntPtr l)
		{
			try {
				// Instance is static, so no self is read from the stack; Lua reads it as
				// GameDataManager.Instance without needing an object.
				SLua.LuaObject.pushValue(l,GameDataManager.Instance);
				return 1;
			}
			catch(System.Exception e) {
				LuaInterface.LuaDLL.luaL_error(l, e.ToString());
				return 0;
			}
		}
		public static void reg(System.IntPtr l)
		{
			// getTypeTable opens the type table named GameDataManager; the addMember calls that
			// follow fill that table, so it has to come first.
			SLua.LuaObject.getTypeTable(l,"GameDataManager");
			// Methods are registered by delegate alone, so the Lua names match the C# callback
			// names.
			SLua.LuaObject.addMember(l,RefreshGuildCopyInfo);
			SLua.LuaObject.addMember(l,HasUserData);
			SLua.LuaObject.addMember(l,GetUserData);
			SLua.LuaObject.addMember(l,SetUserData);
			SLua.LuaObject.addMember(l,GeneratePayParams);
			SLua.LuaObject.addMember(l,GenerateUserExtraData);
			SLua.LuaObject.addMember(l,Dispose);
			SLua.LuaObject.addMember(l,getHeroVoiceLinesConfig);
			// Properties pair a name with a getter and a setter; the final true marks them as
			// members of an instance, reached through an object rather than the type.
			SLua.LuaObject.addMember(l,"needShowformationBuffChange",get_needShowformationBuffChange,set_needShowformationBuffChange,true);
			SLua.LuaObject.addMember(l,"hasFactionApply",get_hasFactionApply,set_hasFactionApply,true);
			SLua.LuaObject.addMember(l,"factionTip",get_factionTip,set_factionTip,true);
			SLua.LuaObject.addMember(l,"canDoUpgradeAward",get_canDoUpgradeAward,set_canDoUpgradeAward,true);
			SLua.LuaObject.addMember(l,"canDoActivityVIP",get_canDoActivityVIP,set_canDoActivityVIP,true);
			SLua.LuaObject.addMember(l,"canDoActivityRecall",get_canDoActivityRecall,set_canDoActivityRecall,true);
			SLua.LuaObject.addMember(l,"canDoActivityAdmire",get_canDoActivityAdmire,set_canDoActivityAdmire,true);
			SLua.LuaObject.addMember(l,"canDoActivityCharge",get_canDoActivityCharge,set_canDoActivityCharge,true);
			SLua.LuaObject.addMember(l,"canDoActivityConsume",get_canDoActivityConsume,set_canDoActivityConsume,true);
			SLua.LuaObject.addMember(l,"canDoActivityInvite",get_canDoActivityInvite,set_canDoActivityInvite,true);
			SLua.LuaObject.addMember(l,"canDoActivityBigCharge",get_canDoActivityBigCharge,set_canDoActivityBigCharge,true);
			SLua.LuaObject.addMember(l,"canDoActivityBigConsume",get_canDoActivityBigConsume,set_canDoActivityBigConsume,true);
			SLua.LuaObject.addMember(l,"canDoActivityBigDayCharge",get_canDoActivityBigDayCharge,set_canDoActivityBigDayCharge,true);
			SLua.LuaObject.addMember(l,"canDoActivityBigDayConsume",get_canDoActivityBigDayConsume,set_canDoActivityBigDayConsume,true);
			SLua.LuaObject.addMember(l,"canDoActivityOpen",get_canDoActivityOpen,set_canDoActivityOpen,true);
			SLua.LuaObject.addMember(l,"isFactionBattle",get_isFactionBattle,set_isFactionBattle,true);
			SLua.LuaObject.addMember(l,"isFactionCopyBack",get_isFactionCopyBack,set_isFactionCopyBack,true);
			SLua.LuaObject.addMember(l,"userData",get_userData,set_userData,true);
			// The null getter means Lua can assign or adjust OnUserDataChanged but cannot read the
			// delegate back.
			SLua.LuaObject.addMember(l,"OnUserDataChanged",null,set_OnUserDataChanged,true);
			SLua.LuaObject.addMember(l,"showRename",get_showRename,set_showRename,true);
			SLua.LuaObject.addMember(l,"timeDiff",get_timeDiff,set_timeDiff,true);
			SLua.LuaObject.addMember(l,"yuanfenScrollY",get_yuanfenScrollY,set_yuanfenScrollY,true);
			SLua.LuaObject.addMember(l,"roleData",get_roleData,set_roleData,true);
			SLua.LuaObject.addMember(l,"itemData",get_itemData,set_itemData,true);
			SLua.LuaObject.addMember(l,"equipData",get_equipData,set_equipData,true);
			SLua.LuaObject.addMember(l,"pveData",get_pveData,set_pveData,true);
			SLua.LuaObject.addMember(l,"formationData",get_formationData,set_formationData,true);
			SLua.LuaObject.addMember(l,"serverTime",get_serverTime,set_serverTime,true);
			SLua.LuaObject.addMember(l,"serverOpenTime",get_serverOpenTime,set_serverOpenTime,true);
			SLua.LuaObject.addMember(l,"roleLoginedTime",get_roleLoginedTime,set_roleLoginedTime,true);
			SLua.LuaObject.addMember(l,"storyReports",get_storyReports,set_storyReports,true);
			SLua.LuaObject.addMember(l,"storyReportsForReplay",get_storyReportsForReplay,set_storyReportsForReplay,true);
			SLua.LuaObject.addMember(l,"storySceneConfig",get_storySceneConfig,set_storySceneConfig,true);
			// false marks Instance as a static member on the type, and the null setter leaves it
			// read-only from Lua.
			SLua.LuaObject.addMember(l,"Instance",get_Instance,null,false);
			// createTypeMetatable comes last and ties the filled table to the GameDataManager
			// type, with constructor as the function Lua calls to create objects.
			SLua.LuaObject.createTypeMetatable(l,constructor, typeof(GameDataManager));
		}
	}
