/// <summary>
/// Exposes XSangoSkillProperties to Lua through SLua. reg opens the type's table and attaches the
/// two stream methods. It then adds a getter and setter pair for each of fourteen properties, and
/// builds the metatable with constructor as the factory. Every callback follows one pattern: take
/// the instance from stack slot 1 with checkSelf, read any argument from slot 2, call or assign on
/// the C# object, then return how many values it pushed. Enum-typed properties travel as plain
/// integers, pushed with pushEnum and read back with checkEnum. An exception in any callback
/// becomes a Lua error carrying the exception text.
/// </summary>
public class Lua_XSangoCommon_Plugin_XSangoSkillProperties : SLua.LuaObject
{
    /// <summary>
    /// The parameterless constructor does nothing; every callback below is static, so an instance
    /// of this binding class holds no state.
    /// </summary>
    public Lua_XSangoCommon_Plugin_XSangoSkillProperties() { }

/// <summary>
/// MonoPInvokeCallback marks the static method as a callback that native Lua code can call, which
/// ahead-of-time compiled targets require. constructor reads no Lua arguments, so any values passed
/// to it are ignored.
/// </summary>
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(System.IntPtr l)
    {
        try
        {
        // A default instance is built and pushed to Lua; returning 1 tells Lua that one result is
        // on the stack.
        XSangoCommon.Plugin.XSangoSkillProperties o = new XSangoCommon.Plugin.XSangoSkillProperties();
        SLua.LuaObject.pushValue(l, o);
        return 1;
        }
        catch (System.Exception e)
        {
        // luaL_error raises a Lua error with the full exception text, so a C# failure surfaces in
        // the calling script. The return below gives this path the int that the delegate signature
        // demands.
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    /// <summary>
    /// Called from Lua as obj:WriteExternal(stream), so slot 1 holds the instance and slot 2 the
    /// output stream. Nothing is pushed back, hence the 0.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int WriteExternal(System.IntPtr l)
    {
        try
        {
		{
			// checkSelf fetches the C# object behind the Lua value in slot 1 and casts it to the
			// property type; the cast fails for any other object.
			XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
			CommonLang.IO.IOutputStream a1;
			// Slot 2 is converted to the stream interface the C# method expects; what gets written
			// is decided by the object's own WriteExternal.
			SLua.LuaObject.checkType<CommonLang.IO.IOutputStream>(l,2, out a1);
			self.WriteExternal(a1);
			return 0;
		}
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    /// <summary>
    /// Mirror of WriteExternal: the input stream in slot 2 is handed to the object's ReadExternal,
    /// which acts on this instance. Lua gets no return value and reads any effect through the
    /// property getters.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int ReadExternal(System.IntPtr l)
    {
        try
        {
		{
			XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
			CommonLang.IO.IInputStream a1;
			SLua.LuaObject.checkType<CommonLang.IO.IInputStream>(l,2, out a1);
			self.ReadExternal(a1);
			return 0;
		}
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    /// <summary>
    /// Getter form shared by every property below: fetch the instance, push exactly one value,
    /// return 1. An enum is cast to int before pushEnum, so Lua sees a number. For example, a
    /// SkillType whose underlying value is 2 reads as 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_SkillType(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        SLua.LuaObject.pushEnum(l, (int)self.SkillType);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    /// <summary>
    /// Setter form shared by every property below: a Lua assignment obj.SkillType = value arrives
    /// with the instance in slot 1 and the new value in slot 2. The setter pushes nothing and
    /// returns 0.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_SkillType(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		// checkEnum turns the Lua number back into XSangoSkillType, so scripts can assign the
		// integers that the XSangoSkillType enum binding publishes by name.
		XSangoCommon.Plugin.XSangoSkillType v;SLua.LuaObject.checkEnum<XSangoCommon.Plugin.XSangoSkillType>(l,2, out v);
		self.SkillType=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_SkillAbility(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        // SkillAbility, like SkillType, is handed to Lua as its integer value rather than as a
        // name.
        SLua.LuaObject.pushEnum(l, (int)self.SkillAbility);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_SkillAbility(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		XSangoCommon.Plugin.XSangoSkillAbility v;SLua.LuaObject.checkEnum<XSangoCommon.Plugin.XSangoSkillAbility>(l,2, out v);
		self.SkillAbility=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_SkillEffectValue1(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        // SkillEffectValue1 is an Int32 and reaches Lua as an ordinary number.
        SLua.LuaObject.pushValue(l, self.SkillEffectValue1);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_SkillEffectValue1(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		// The Lua argument is read as Int32. Seven setters here use this same form:
		// SkillEffectValue1, BuilletTime, the three timing fields, BearControlSkillID and
		// awakeReplaceSkillID.
		System.Int32 v;SLua.LuaObject.checkType(l,2, out v);
		self.SkillEffectValue1=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_SkillProp(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        // SkillProp's type is an enum nested inside XSangoAttackProperties, but on the Lua side it
        // is still just an integer.
        SLua.LuaObject.pushEnum(l, (int)self.SkillProp);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_SkillProp(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		// checkEnum targets the nested XSangoAttackPropType, so the number Lua assigns is read as
		// a value of that enum rather than a skill enum.
		XSangoCommon.Plugin.XSangoAttackProperties.XSangoAttackPropType v;SLua.LuaObject.checkEnum<XSangoCommon.Plugin.XSangoAttackProperties.XSangoAttackPropType>(l,2, out v);
		self.SkillProp=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_BuilletTime(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        SLua.LuaObject.pushValue(l, self.BuilletTime);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_BuilletTime(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		System.Int32 v;SLua.LuaObject.checkType(l,2, out v);
		self.BuilletTime=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_magnifyTimeMS(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        SLua.LuaObject.pushValue(l, self.magnifyTimeMS);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_magnifyTimeMS(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		System.Int32 v;SLua.LuaObject.checkType(l,2, out v);
		self.magnifyTimeMS=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_delayActionTimeMS(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        SLua.LuaObject.pushValue(l, self.delayActionTimeMS);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_delayActionTimeMS(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		System.Int32 v;SLua.LuaObject.checkType(l,2, out v);
		self.delayActionTimeMS=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_totalTimeMS(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        SLua.LuaObject.pushValue(l, self.totalTimeMS);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_totalTimeMS(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		System.Int32 v;SLua.LuaObject.checkType(l,2, out v);
		self.totalTimeMS=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_IsCancelSelf(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        // Boolean properties are pushed as Lua booleans, not as 0 or 1.
        SLua.LuaObject.pushValue(l, self.IsCancelSelf);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_IsCancelSelf(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		// Slot 2 is read as a Boolean. IsConsumeMP and IsAlwaysActive use the same form.
		System.Boolean v;SLua.LuaObject.checkType(l,2, out v);
		self.IsCancelSelf=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_IsConsumeMP(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        SLua.LuaObject.pushValue(l, self.IsConsumeMP);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_IsConsumeMP(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		System.Boolean v;SLua.LuaObject.checkType(l,2, out v);
		self.IsConsumeMP=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_BearControlSkillID(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        SLua.LuaObject.pushValue(l, self.BearControlSkillID);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_BearControlSkillID(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		System.Int32 v;SLua.LuaObject.checkType(l,2, out v);
		self.BearControlSkillID=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_IsAlwaysActive(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        SLua.LuaObject.pushValue(l, self.IsAlwaysActive);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_IsAlwaysActive(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		System.Boolean v;SLua.LuaObject.checkType(l,2, out v);
		self.IsAlwaysActive=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_elementJoinType(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        // elementJoinType is the last enum-typed property; like the others, it is pushed as an
        // int.
        SLua.LuaObject.pushEnum(l, (int)self.elementJoinType);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_elementJoinType(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		// As with the other enum setters, checkEnum converts the Lua number into ElementJoinType
		// before it is assigned.
		XSangoCommon.Plugin.ElementJoinType v;SLua.LuaObject.checkEnum<XSangoCommon.Plugin.ElementJoinType>(l,2, out v);
		self.elementJoinType=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_awakeReplaceSkillID(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
        SLua.LuaObject.pushValue(l, self.awakeReplaceSkillID);
		return 1;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_awakeReplaceSkillID(System.IntPtr l)
    {
        try
        {
		XSangoCommon.Plugin.XSangoSkillProperties self=(XSangoCommon.Plugin.XSangoSkillProperties)SLua.LuaObject.checkSelf(l);
		System.Int32 v;SLua.LuaObject.checkType(l,2, out v);
		self.awakeReplaceSkillID=v;
		return 0;
        }
        catch (System.Exception e)
        {
        LuaInterface.LuaDLL.luaL_error(l, e.ToString());
        return 0;
        }
    }
    /// <summary>
    /// reg fills the binding for the given Lua state. The order matters: getTypeTable leaves the
    /// type table on the stack, each addMember writes into it, and createTypeMetatable finishes the
    /// type last.
    /// </summary>
    static public void reg(System.IntPtr l)
    {
		SLua.LuaObject.getTypeTable(l,"XSangoCommon.Plugin.XSangoSkillProperties");
		// This addMember overload takes the Lua name from the delegate's method name, so renaming
		// WriteExternal or ReadExternal in C# renames them for scripts too.
		SLua.LuaObject.addMember(l,WriteExternal);
		SLua.LuaObject.addMember(l,ReadExternal);
		// Properties are registered under explicit strings, so the Lua-visible name comes from
		// this text and not from the getter or setter names.
		SLua.LuaObject.addMember(l,"SkillType",get_SkillType,set_SkillType,true);
		SLua.LuaObject.addMember(l,"SkillAbility",get_SkillAbility,set_SkillAbility,true);
		SLua.LuaObject.addMember(l,"SkillEffectValue1",get_SkillEffectValue1,set_SkillEffectValue1,true);
		SLua.LuaObject.addMember(l,"SkillProp",get_SkillProp,set_SkillProp,true);
		SLua.LuaObject.addMember(l,"BuilletTime",get_BuilletTime,set_BuilletTime,true);
		SLua.LuaObject.addMember(l,"magnifyTimeMS",get_magnifyTimeMS,set_magnifyTimeMS,true);
		SLua.LuaObject.addMember(l,"delayActionTimeMS",get_delayActionTimeMS,set_delayActionTimeMS,true);
		SLua.LuaObject.addMember(l,"totalTimeMS",get_totalTimeMS,set_totalTimeMS,true);
		SLua.LuaObject.addMember(l,"IsCancelSelf",get_IsCancelSelf,set_IsCancelSelf,true);
		SLua.LuaObject.addMember(l,"IsConsumeMP",get_IsConsumeMP,set_IsConsumeMP,true);
		SLua.LuaObject.addMember(l,"BearControlSkillID",get_BearControlSkillID,set_BearControlSkillID,true);
		SLua.LuaObject.addMember(l,"IsAlwaysActive",get_IsAlwaysActive,set_IsAlwaysActive,true);
		SLua.LuaObject.addMember(l,"elementJoinType",get_elementJoinType,set_elementJoinType,true);
		SLua.LuaObject.addMember(l,"awakeReplaceSkillID",get_awakeReplaceSkillID,set_awakeReplaceSkillID,true);
		// Completes the type: constructor becomes the Lua-side factory, and the typeof argument
		// ties the table to XSangoSkillProperties so pushed instances resolve these members.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(XSangoCommon.Plugin.XSangoSkillProperties));
    }
}
