/// <summary>
/// Exposes XSanguoUnitDimic to Lua scripts through SLua, and keeps no state of its own: every value
/// read or written lives on the wrapped object. reg runs once per Lua state. It opens a type table
/// named "XSanguoUnitDimic" and attaches two instance methods and 37 property entries, of which 31
/// can be read and written and 6 only read. It then seals the table with createTypeMetatable,
/// binding constructor as the Lua-side factory. Each callback below keeps the same Lua C-function
/// contract. The target object sits at stack slot 1 and any argument at slot 2. The int returned is
/// how many values were pushed back. Any CLR exception is turned into a Lua error instead of
/// escaping into native code.
/// </summary>
public class Lua_XSanguoUnitDimic : SLua.LuaObject {
	public Lua_XSanguoUnitDimic() {}
	/// <summary>
	/// Runs when a script constructs XSanguoUnitDimic, because reg passes it to
	/// createTypeMetatable. Any Lua arguments are ignored, and the object is always built with the
	/// parameterless constructor. The MonoPInvokeCallback attribute names the LuaCSFunction
	/// delegate type, so native Lua code can invoke this static method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			XSanguoUnitDimic o;
			o=new XSanguoUnitDimic();
			// The wrapped object is left on the Lua stack, and returning 1 tells the runtime to
			// hand exactly that one value back to the script.
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// The message is e.ToString(), so the script sees the exception type, message and
			// stack trace, not just the message text.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			// In the Lua C API luaL_error raises the error and does not come back, so this return
			// is only there because C# requires every path to yield an int.
			return 0;
		}
	}
	/// <summary>
	/// Reached from Lua as a method call on an instance, obj:RemainMP(), so the instance occupies
	/// slot 1; the colon form matters because a dot call leaves slot 1 without the instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int RemainMP(System.IntPtr l) {
		try {
			// If slot 1 holds anything but an XSanguoUnitDimic, the failure lands in the catch
			// below and surfaces as a Lua error. That failure can come from checkSelf, from this
			// cast, or from a null self on the next line.
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 ret=self.RemainMP();
			// The Int32 computed by the wrapped object becomes the single Lua return value.
			SLua.LuaObject.pushValue(l,ret);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Forwards to the wrapped Reset and returns 0 because nothing is pushed, so the Lua call
	/// yields no values; all effects stay inside the object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int Reset(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			self.Reset();
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read half of the IsAwaken entry in reg: evaluating obj.IsAwaken in Lua runs this and pushes
	/// the Boolean as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsAwaken(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsAwaken);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Write half of IsAwaken: the Lua assignment obj.IsAwaken = v calls this with the instance at
	/// slot 1 and the assigned value at slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IsAwaken(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			// Slot 2, not slot 1, carries the new value; checkType converts it to the Boolean the
			// property takes before the assignment runs.
			SLua.LuaObject.checkType(l,2,out v);
			self.IsAwaken=v;
			// Setters push nothing and return 0, because an assignment in Lua produces no value.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes AwakenTemID as a Lua number; its setter below takes an Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_AwakenTemID(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.AwakenTemID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Same slot-2 pattern as the other setters, reading the value as Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_AwakenTemID(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.AwakenTemID=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Lowercase templateID is a separate read-write member from the read-only TemplateID further
	/// down, since Lua member names are case-sensitive; reg registers both names.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_templateID(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.templateID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Assigning obj.templateID lands here; it does not change what get_TemplateID reports unless
	/// the wrapped type links the two.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_templateID(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.templateID=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for level, pushed as a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_level(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.level);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads slot 2 as Int32 before storing it into level.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_level(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.level=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// force is pushed from a Byte member, so Lua receives an ordinary number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_force(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.force);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Unlike the Int32 setters, the value at slot 2 is read as System.Byte here, matching the
	/// member's type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_force(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Byte v;
			SLua.LuaObject.checkType(l,2,out v);
			self.force=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_index(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.index);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Stores the Int32 at slot 2 into index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_index(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.index=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// prop is pushed as an object of XSangoCommon.Plugin.XSangoUnitProperties rather than a
	/// primitive, so Lua receives whatever representation SLua uses for that type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_prop(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.prop);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The generic checkType&lt;T&gt; overload is used for non-primitive types such as
	/// XSangoUnitProperties; the converted value at slot 2 replaces prop wholesale.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_prop(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			XSangoCommon.Plugin.XSangoUnitProperties v;
			// The type argument fixes what slot 2 must convert to before prop is touched.
			SLua.LuaObject.checkType<XSangoCommon.Plugin.XSangoUnitProperties>(l,2,out v);
			self.prop=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the XSangoCommon.Zone.XSangoUnit held in XUnit.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_XUnit(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.XUnit);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Replaces XUnit with the XSangoUnit read from slot 2 through the generic checkType overload.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_XUnit(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			XSangoCommon.Zone.XSangoUnit v;
			SLua.LuaObject.checkType<XSangoCommon.Zone.XSangoUnit>(l,2,out v);
			self.XUnit=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the U3DZoneUnit held in the lowercase unit member, which is distinct from XUnit.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_unit(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.unit);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads a U3DZoneUnit from slot 2 into unit.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_unit(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			U3DZoneUnit v;
			SLua.LuaObject.checkType<U3DZoneUnit>(l,2,out v);
			self.unit=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for the isEnableFeature Boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isEnableFeature(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.isEnableFeature);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Writes the Boolean at slot 2 into isEnableFeature.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isEnableFeature(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.isEnableFeature=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for monsterID.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_monsterID(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.monsterID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 setter for monsterID.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_monsterID(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.monsterID=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for rescueIndex; IsScudRescue near the end is a separate read-only entry with no
	/// setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_rescueIndex(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.rescueIndex);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 setter for rescueIndex.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_rescueIndex(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.rescueIndex=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for isSolo.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isSolo(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.isSolo);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Boolean setter for isSolo.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isSolo(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.isSolo=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// qualityColor, qualityPlus and qualityBreakLevel are three separate members with their own
	/// accessors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_qualityColor(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.qualityColor);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads qualityColor as Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_qualityColor(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.qualityColor=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for qualityPlus.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_qualityPlus(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.qualityPlus);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads qualityPlus as Int32.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_qualityPlus(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.qualityPlus=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the Byte member qualityBreakLevel.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_qualityBreakLevel(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.qualityBreakLevel);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads slot 2 as System.Byte, like force and starCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_qualityBreakLevel(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Byte v;
			SLua.LuaObject.checkType(l,2,out v);
			self.qualityBreakLevel=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the iconName string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_iconName(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.iconName);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// checkType reads slot 2 as System.String for iconName.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_iconName(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.iconName=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the Byte member starCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_starCount(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.starCount);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads slot 2 as System.Byte for starCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_starCount(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Byte v;
			SLua.LuaObject.checkType(l,2,out v);
			self.starCount=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for exp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_exp(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.exp);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 setter for exp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_exp(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.exp=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes the name string; it is a member of the wrapped type, separate from the Lua type name
	/// "XSanguoUnitDimic" given in reg.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_name(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.name);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads slot 2 as System.String into name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_name(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.name=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// InitHP and MaxHP are writable from Lua, while RemainHP below is registered without a setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_InitHP(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.InitHP);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 setter for InitHP.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_InitHP(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.InitHP=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for MaxHP.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_MaxHP(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.MaxHP);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 setter for MaxHP.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_MaxHP(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.MaxHP=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for isBoss.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isBoss(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.isBoss);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Boolean setter for isBoss.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isBoss(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.isBoss=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// selfDamage, enemyDamage, generateHealing and receiveHealing are the only members read as
	/// System.Int64.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_selfDamage(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.selfDamage);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads slot 2 as System.Int64 for selfDamage.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_selfDamage(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int64 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.selfDamage=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for enemyDamage.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_enemyDamage(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.enemyDamage);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int64 setter for enemyDamage.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_enemyDamage(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int64 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.enemyDamage=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for generateHealing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_generateHealing(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.generateHealing);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int64 setter for generateHealing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_generateHealing(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int64 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.generateHealing=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for receiveHealing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_receiveHealing(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.receiveHealing);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int64 setter for receiveHealing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_receiveHealing(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int64 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.receiveHealing=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// killUnitCount is an Int32, unlike the Int64 damage and healing members above it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_killUnitCount(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.killUnitCount);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Int32 setter for killUnitCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_killUnitCount(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.killUnitCount=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes remainPercent, a System.Single.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_remainPercent(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.remainPercent);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Slot 2 is read as System.Single, the same way as the ModelScale setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_remainPercent(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.remainPercent=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Getter for isEnterAddBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isEnterAddBuff(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.isEnterAddBuff);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Boolean setter for isEnterAddBuff.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isEnterAddBuff(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.isEnterAddBuff=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ID has only this getter; reg passes null as its setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ID(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only accessor for the capitalised TemplateID, distinct from the writable templateID
	/// above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_TemplateID(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.TemplateID);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// ModelScale is the only member after isEnterAddBuff that has both a getter and a setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_ModelScale(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.ModelScale);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Reads slot 2 as System.Single into ModelScale.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_ModelScale(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			System.Single v;
			SLua.LuaObject.checkType(l,2,out v);
			self.ModelScale=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only: reg registers IsFormate with a null setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsFormate(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsFormate);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only RemainHP; there is no setter, so Lua cannot write it directly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_RemainHP(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.RemainHP);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for SkillInterval.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SkillInterval(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.SkillInterval);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Read-only getter for IsScudRescue, the last accessor before reg.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IsScudRescue(System.IntPtr l) {
		try {
			XSanguoUnitDimic self=(XSanguoUnitDimic)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.IsScudRescue);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must run against a Lua state before any script touches XSanguoUnitDimic, since none of the
	/// callbacks above are reachable from Lua until this links them to names.
	/// </summary>
	static public void reg(System.IntPtr l) {
		// Opens the table that every following addMember call fills; the string given here is the
		// name scripts use for the type.
		SLua.LuaObject.getTypeTable(l,"XSanguoUnitDimic");
		// Methods are added by delegate alone, so the Lua name comes from the C# method name:
		// RemainMP and Reset.
		SLua.LuaObject.addMember(l, RemainMP);
		SLua.LuaObject.addMember(l, Reset);
		// Each entry pairs a Lua member name with its getter and setter, and the final true is
		// passed for every one; 31 entries carry both halves.
		SLua.LuaObject.addMember(l,"IsAwaken", get_IsAwaken, set_IsAwaken, true);
		SLua.LuaObject.addMember(l,"AwakenTemID", get_AwakenTemID, set_AwakenTemID, true);
		SLua.LuaObject.addMember(l,"templateID", get_templateID, set_templateID, true);
		SLua.LuaObject.addMember(l,"level", get_level, set_level, true);
		SLua.LuaObject.addMember(l,"force", get_force, set_force, true);
		SLua.LuaObject.addMember(l,"index", get_index, set_index, true);
		SLua.LuaObject.addMember(l,"prop", get_prop, set_prop, true);
		SLua.LuaObject.addMember(l,"XUnit", get_XUnit, set_XUnit, true);
		SLua.LuaObject.addMember(l,"unit", get_unit, set_unit, true);
		SLua.LuaObject.addMember(l,"isEnableFeature", get_isEnableFeature, set_isEnableFeature, true);
		SLua.LuaObject.addMember(l,"monsterID", get_monsterID, set_monsterID, true);
		SLua.LuaObject.addMember(l,"rescueIndex", get_rescueIndex, set_rescueIndex, true);
		SLua.LuaObject.addMember(l,"isSolo", get_isSolo, set_isSolo, true);
		SLua.LuaObject.addMember(l,"qualityColor", get_qualityColor, set_qualityColor, true);
		SLua.LuaObject.addMember(l,"qualityPlus", get_qualityPlus, set_qualityPlus, true);
		SLua.LuaObject.addMember(l,"qualityBreakLevel", get_qualityBreakLevel, set_qualityBreakLevel, true);
		SLua.LuaObject.addMember(l,"iconName", get_iconName, set_iconName, true);
		SLua.LuaObject.addMember(l,"starCount", get_starCount, set_starCount, true);
		SLua.LuaObject.addMember(l,"exp", get_exp, set_exp, true);
		SLua.LuaObject.addMember(l,"name", get_name, set_name, true);
		SLua.LuaObject.addMember(l,"InitHP", get_InitHP, set_InitHP, true);
		SLua.LuaObject.addMember(l,"MaxHP", get_MaxHP, set_MaxHP, true);
		SLua.LuaObject.addMember(l,"isBoss", get_isBoss, set_isBoss, true);
		SLua.LuaObject.addMember(l,"selfDamage", get_selfDamage, set_selfDamage, true);
		SLua.LuaObject.addMember(l,"enemyDamage", get_enemyDamage, set_enemyDamage, true);
		SLua.LuaObject.addMember(l,"generateHealing", get_generateHealing, set_generateHealing, true);
		SLua.LuaObject.addMember(l,"receiveHealing", get_receiveHealing, set_receiveHealing, true);
		SLua.LuaObject.addMember(l,"killUnitCount", get_killUnitCount, set_killUnitCount, true);
		SLua.LuaObject.addMember(l,"remainPercent", get_remainPercent, set_remainPercent, true);
		SLua.LuaObject.addMember(l,"isEnterAddBuff", get_isEnterAddBuff, set_isEnterAddBuff, true);
		// A null setter makes the entry read-only from Lua; this applies to ID, TemplateID,
		// IsFormate, RemainHP, SkillInterval and IsScudRescue.
		SLua.LuaObject.addMember(l,"ID", get_ID, null, true);
		SLua.LuaObject.addMember(l,"TemplateID", get_TemplateID, null, true);
		SLua.LuaObject.addMember(l,"ModelScale", get_ModelScale, set_ModelScale, true);
		SLua.LuaObject.addMember(l,"IsFormate", get_IsFormate, null, true);
		SLua.LuaObject.addMember(l,"RemainHP", get_RemainHP, null, true);
		SLua.LuaObject.addMember(l,"SkillInterval", get_SkillInterval, null, true);
		SLua.LuaObject.addMember(l,"IsScudRescue", get_IsScudRescue, null, true);
		// Must come last, after every member has been added: it closes the table opened by
		// getTypeTable and binds the constructor and the CLR type to it.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(XSanguoUnitDimic));
	}
}
