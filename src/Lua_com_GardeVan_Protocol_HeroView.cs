/// <summary>
/// Makes com.GardeVan.Protocol.HeroView objects usable from Lua scripts through SLua. Each callback
/// takes the Lua state pointer l, gets the HeroView receiver from the stack, reads or writes one
/// field (or runs __read), and returns how many values it pushed: 1 for the constructor and
/// getters, 0 for __read and setters. Any exception inside a callback is caught and passed to
/// luaL_error as text. The class keeps no state; reg must run on a Lua state before scripts can use
/// the type.
/// </summary>
public class Lua_com_GardeVan_Protocol_HeroView : SLua.LuaObject {
	public Lua_com_GardeVan_Protocol_HeroView() : base() {}
	/// <summary>
	/// The attribute marks the static method as a native callback of the LuaCSFunction delegate
	/// type, which ahead-of-time compiled Mono builds need before native Lua code can call back
	/// into a static C# method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView o;
			// Only the parameterless constructor is used, so fields start as HeroView sets them
			// and are filled afterwards through the setters or __read.
			o=new com.GardeVan.Protocol.HeroView();
			pushValue(l,o);
			// Returning 1 tells Lua that one value, the object just pushed, is the result of the
			// call.
			return 1;
		}
		catch(System.Exception e) {
			// Exception.ToString includes the type, message and stack trace, so the whole text
			// becomes the Lua error message and the failure reaches the script instead of escaping
			// into native code.
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			// Nothing was pushed, so the count of results is 0.
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int __read(System.IntPtr l) {
		try {
			// The explicit cast throws InvalidCastException when the receiver is another type, and
			// the catch below turns that into a Lua error.
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			Ice.BasicStream @stream;
			// The stream is argument 2 because slot 1 holds the receiver; checkType converts the
			// Lua value into an Ice.BasicStream.
			checkType(l,2,out @stream);
			// Whatever HeroView.__read does to self happens on the object itself; the callback
			// pushes nothing back.
			self.__read(@stream);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_id(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// pushValue's overload is chosen at compile time from the field's C# type, so the Lua
			// type each getter yields follows the declared type of its field.
			pushValue(l,self.id);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_id(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// No check is made on the value here; whatever checkType produced from slot 2 is
			// stored.
			self.id=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_templateId(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.templateId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_templateId(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			// templateId is read into an int, the same width used for compositeCombat,
			// qualityLevel, qColor, exp, levelupExp and awakenStar.
			checkType(l,2,out v);
			self.templateId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_name(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.name);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_name(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.name=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_compositeCombat(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.compositeCombat);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_compositeCombat(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			// The Lua number in slot 2 is converted to int by checkType before assignment.
			checkType(l,2,out v);
			self.compositeCombat=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_level(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.level);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_level(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// The value goes through a System.Int16 local, so it holds -32768 to 32767 at this
			// point, narrower than the int setters and wider than the Byte ones.
			System.Int16 v;
			checkType(l,2,out v);
			self.level=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_star(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.star);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_star(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// star passes through a System.Byte local, so it holds 0 to 255 here.
			System.Byte v;
			checkType(l,2,out v);
			self.star=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_qualityLevel(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.qualityLevel);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_qualityLevel(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// qualityLevel and qColor are both read as int, so the two can be given any values
			// independently of each other.
			self.qualityLevel=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_qColor(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.qColor);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_qColor(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.qColor=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_breakLevel(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.breakLevel);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_breakLevel(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// breakLevel uses the same System.Byte local as star, 0 to 255.
			System.Byte v;
			checkType(l,2,out v);
			self.breakLevel=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_exp(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.exp);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_exp(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// exp and levelupExp are separate int fields; these callbacks keep no relation between
			// them, and each setter stores its value unchecked.
			self.exp=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_levelupExp(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.levelupExp);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_levelupExp(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.levelupExp=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_hpGrow(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.hpGrow);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_hpGrow(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// The value passes through a float local, so a Lua number such as 0.1 is kept only to
			// single precision once stored.
			float v;
			checkType(l,2,out v);
			self.hpGrow=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_powerGrow(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.powerGrow);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_powerGrow(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// powerGrow follows hpGrow: float local, stored without checks.
			self.powerGrow=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_intelGrow(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.intelGrow);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_intelGrow(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			float v;
			checkType(l,2,out v);
			// intelGrow follows the same float path as hpGrow and powerGrow.
			self.intelGrow=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_qualityAddPercents(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.qualityAddPercents);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_qualityAddPercents(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// qualityAddPercents is read as a System.Byte, like star and breakLevel.
			System.Byte v;
			checkType(l,2,out v);
			self.qualityAddPercents=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_properties(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// The whole GrowableProperty array is pushed as one Lua result.
			pushValue(l,self.properties);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_properties(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.GrowableProperty[] v;
			// checkType builds a GrowableProperty array from slot 2, and the assignment replaces
			// the field's whole array; this callback cannot set a single element.
			checkType(l,2,out v);
			self.properties=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_equips(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// Pushes the equips string array as one result.
			pushValue(l,self.equips);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_equips(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			string[] v;
			// equips takes a string array from slot 2 and replaces the stored array as a whole.
			checkType(l,2,out v);
			self.equips=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_levelupRelations(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// levelupRelations, activeRelations and skills all hold IntIntPair arrays, so each
			// getter pushes the same kind of value.
			pushValue(l,self.levelupRelations);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_levelupRelations(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.IntIntPair[] v;
			// Replaces the whole levelupRelations array with the IntIntPair array built from slot
			// 2.
			checkType(l,2,out v);
			self.levelupRelations=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_activeRelations(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.activeRelations);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_activeRelations(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.IntIntPair[] v;
			// activeRelations is set the same way as levelupRelations: the whole IntIntPair array
			// is replaced in one assignment.
			checkType(l,2,out v);
			self.activeRelations=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_attendants(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// Pushes the AttendantView array as one result.
			pushValue(l,self.attendants);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_attendants(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.AttendantView[] v;
			// The attendants field is replaced by the AttendantView array checkType builds from
			// slot 2.
			checkType(l,2,out v);
			self.attendants=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_state(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			// state is an enum; it is cast to int and pushed with pushEnum, so Lua receives its
			// numeric value rather than an object.
			pushEnum(l,(int)self.state);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_state(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.HeroState v;
			// checkEnum turns the value in slot 2 back into a HeroState, so state stays numeric on
			// the Lua side in both directions.
			checkEnum(l,2,out v);
			self.state=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_skills(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.skills);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_skills(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			com.GardeVan.Protocol.IntIntPair[] v;
			// skills takes an IntIntPair array, the same type as the two relation fields.
			checkType(l,2,out v);
			self.skills=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isTreasure(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.isTreasure);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isTreasure(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			System.Boolean v;
			// isTreasure is read as System.Boolean from slot 2.
			checkType(l,2,out v);
			self.isTreasure=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_awakenState(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.awakenState);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_awakenState(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			System.Byte v;
			// awakenState goes through a System.Byte local (0 to 255), while awakenStar below uses
			// an int, so the two awaken fields do not share a range.
			checkType(l,2,out v);
			self.awakenState=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_awakenStar(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			pushValue(l,self.awakenStar);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_awakenStar(System.IntPtr l) {
		try {
			com.GardeVan.Protocol.HeroView self=(com.GardeVan.Protocol.HeroView)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// awakenStar is stored as an int taken from slot 2.
			self.awakenStar=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registers the type on a Lua state; it pushes nothing for scripts and must run before any
	/// script constructs or indexes a HeroView.
	/// </summary>
	static public void reg(System.IntPtr l) {
		// Opens the table for this type under its full name; the addMember calls below fill that
		// table, so all of them have to stay between this call and createTypeMetatable.
		getTypeTable(l,"com.GardeVan.Protocol.HeroView");
		// __read is added by delegate alone, while each field below passes its Lua name as a
		// string next to its getter and setter.
		addMember(l,__read);
		// The name string is the key scripts use to reach the field, so changing it changes the
		// Lua-side name even though the C# field stays the same; every pair passes true as its
		// last argument.
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"templateId",get_templateId,set_templateId,true);
		addMember(l,"name",get_name,set_name,true);
		addMember(l,"compositeCombat",get_compositeCombat,set_compositeCombat,true);
		addMember(l,"level",get_level,set_level,true);
		addMember(l,"star",get_star,set_star,true);
		addMember(l,"qualityLevel",get_qualityLevel,set_qualityLevel,true);
		addMember(l,"qColor",get_qColor,set_qColor,true);
		addMember(l,"breakLevel",get_breakLevel,set_breakLevel,true);
		addMember(l,"exp",get_exp,set_exp,true);
		addMember(l,"levelupExp",get_levelupExp,set_levelupExp,true);
		addMember(l,"hpGrow",get_hpGrow,set_hpGrow,true);
		addMember(l,"powerGrow",get_powerGrow,set_powerGrow,true);
		addMember(l,"intelGrow",get_intelGrow,set_intelGrow,true);
		addMember(l,"qualityAddPercents",get_qualityAddPercents,set_qualityAddPercents,true);
		addMember(l,"properties",get_properties,set_properties,true);
		addMember(l,"equips",get_equips,set_equips,true);
		addMember(l,"levelupRelations",get_levelupRelations,set_levelupRelations,true);
		addMember(l,"activeRelations",get_activeRelations,set_activeRelations,true);
		addMember(l,"attendants",get_attendants,set_attendants,true);
		// state is added like the others, but its getter and setter move the value as an enum
		// number through pushEnum and checkEnum.
		addMember(l,"state",get_state,set_state,true);
		addMember(l,"skills",get_skills,set_skills,true);
		addMember(l,"isTreasure",get_isTreasure,set_isTreasure,true);
		addMember(l,"awakenState",get_awakenState,set_awakenState,true);
		addMember(l,"awakenStar",get_awakenStar,set_awakenStar,true);
		// Ends registration: constructor becomes the function Lua calls to create objects, and
		// typeof ties the metatable to HeroView.
		createTypeMetatable(l,constructor, typeof(com.GardeVan.Protocol.HeroView));
	}
}
