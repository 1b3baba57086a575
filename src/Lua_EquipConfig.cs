/*
 * Lets Lua scripts create and edit EquipConfig objects through SLua. Each static method is a
 * native callback that Lua calls with a state pointer. The callback reads its inputs from that
 * state's stack, reads or writes one member of an EquipConfig, and returns how many values it left
 * on the stack. reg links the callbacks together: it opens the EquipConfig type table, binds each
 * Lua-visible name to its getter and setter, and then installs the metatable with constructor as
 * the way to make new instances. Each callback wraps its work in a try whose catch raises the
 * exception text as a Lua error.
 */
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;

/// <summary>
/// Derives from LuaObject. The helpers called here without qualification (checkSelf, checkType,
/// pushValue, pushEnum, getTypeTable, addMember, createTypeMetatable) are not defined in this
/// class, so they come from that base. The class declares no fields, so every binding works through
/// its static members.
/// </summary>
public class Lua_EquipConfig : LuaObject {
    /// <summary>
    /// No instance state exists to set up, so this constructor does nothing; Lua reaches the
    /// bindings through the static methods that reg registers.
    /// </summary>
    public Lua_EquipConfig() {
    }

    /// <summary>
    /// Backs Lua-side creation of an EquipConfig, attached through createTypeMetatable in reg. It
    /// never reads the Lua stack, so any arguments given from Lua are ignored and the parameterless
    /// EquipConfig constructor always runs. The return value of 1 tells Lua that one result, the
    /// new object, is on the stack. MonoPInvokeCallback marks the static method as a callback that
    /// native code invokes, which ahead-of-time compiled platforms need.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l) {
        try {
            EquipConfig o;
            o=new EquipConfig();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            // Exception.ToString includes the exception type, message and stack trace, so the Lua
            // error carries all of them. The exception is turned into a Lua error here instead of
            // leaving this native callback unhandled.
            LuaDLL.luaL_error(l, e.ToString());
        }
        // Zero tells Lua that no results were pushed. The success path has already returned 1
        // inside the try before reaching this point.
        return 0;
    }

    /// <summary>
    /// Read accessor. checkSelf yields the object the property is read on, and the explicit cast
    /// throws if that object is not an EquipConfig; the throw lands in the catch and becomes a Lua
    /// error. On success the EquipType string is pushed as the single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EquipType(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.EquipType);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Write accessor. The new value sits in stack slot 2, and checkType converts it to a String
    /// before the assignment. The return of 0 means an assignment gives Lua no results. Every
    /// setter below follows this shape; only the target type passed to checkType changes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_EquipType(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.EquipType=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    /// <summary>
    /// qualityColor has no Lua write path, because reg passes null as its setter. The enum is cast
    /// to int before pushEnum, so Lua sees the enum's underlying number and not its member name; a
    /// member whose underlying value is 3 arrives in Lua as 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_qualityColor(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushEnum(l,(int)self.qualityColor);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }

    /// <summary>
    /// EquipID is an Int32, while ID further down is a String. A Lua script that reads both gets a
    /// number from one and text from the other.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EquipID(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.EquipID);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Any exception thrown while converting slot 2 to Int32, or while assigning it, goes to the
    /// catch and is re-raised as a Lua error. No partial result is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_EquipID(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.EquipID=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_ID(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.ID);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Pattern shared by each String setter in this class: checkType reads slot 2 as a String, and
    /// the result is stored straight on the object. This method applies no length or content check
    /// of its own.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_ID(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.ID=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_SetID(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.SetID);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// SetID is an Int32 bound on its own. This binding assigns only SetID and does not touch
    /// EquipID or ID.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_SetID(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.SetID=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Name(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Name);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Like the other String setters, Name receives whatever checkType produced from slot 2. The
    /// value is not checked against any other member.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Name(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.Name=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// qColor is a String member with its own getter and setter. It is separate from the read-only
    /// qualityColor enum and from the Int32 qColorId, and none of these bindings keeps the three in
    /// step.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_qColor(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.qColor);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_qColor(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.qColor=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_qColorId(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.qColorId);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Writing qColorId from Lua assigns only this integer. This binding does not update qColor or
    /// qualityColor.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_qColorId(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.qColorId=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_lv(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.lv);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// lv is an Int32. A Lua number with a fraction, such as 2.5, goes to checkType for the Int32
    /// conversion, and that helper decides how it is narrowed; this method does no rounding.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_lv(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.lv=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_pieceCount(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.pieceCount);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// pieceCount is an Int32 setter of the same shape as lv. The String member pieceCtNo is bound
    /// separately and is not changed here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_pieceCount(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.pieceCount=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// isGroup is an Int32, not a Boolean, so Lua receives a number. In Lua, 0 counts as true in a
    /// condition, so a script must compare the value, for example isGroup == 1, rather than test it
    /// bare.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isGroup(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.isGroup);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Converts slot 2 through the Int32 path of checkType. The IsGot setter, by contrast, reads a
    /// Boolean, so the two members expect different Lua value types.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isGroup(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.isGroup=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Price(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Price);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Price and RMB are separate Int32 members, each with its own accessor pair. Setting one
    /// leaves the other as it was.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Price(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.Price=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_RMB(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.RMB);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_RMB(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.RMB=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// MainProp1, MainProp2, SecProp1 and SecProp2 are String members, and Value1, Value2,
    /// SecValue1 and SecValue2 are Int32 members. Each is bound on its own, so writing MainProp1
    /// changes neither Value1 nor any other member.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_MainProp1(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.MainProp1);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_MainProp1(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.MainProp1=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Value1(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Value1);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Same Int32 setter shape as the other numeric members: slot 2 is converted, the value is
    /// assigned, and zero results are returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Value1(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.Value1=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_MainProp2(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.MainProp2);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_MainProp2(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.MainProp2=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Value2(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Value2);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Value2(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.Value2=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_SecProp1(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.SecProp1);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// SecProp1 setter. A String from slot 2 is assigned as is, independently of SecValue1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_SecProp1(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.SecProp1=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_SecValue1(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.SecValue1);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_SecValue1(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.SecValue1=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_SecProp2(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.SecProp2);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_SecProp2(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.SecProp2=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_SecValue2(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.SecValue2);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// SecValue2 uses the Int32 conversion path. The String member SecProp2 stays untouched.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_SecValue2(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.SecValue2=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// The Growup members are Single. pushValue hands the float to Lua, where numbers are doubles,
    /// so a stored 1.1f reads back as about 1.10000002384 and not exactly 1.1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup10(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup10);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// The Lua number in slot 2 is narrowed to Single, which keeps roughly seven significant
    /// digits. Writing 0.1 stores the nearest float, and reading it back through get_Growup10
    /// yields about 0.100000001490116, so Lua code that compares for exact equality after a round
    /// trip can fail.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup10(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup10=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup11(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup11);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Same Single narrowing as Growup10. Values past the float range or precision are reduced by
    /// the conversion in checkType.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup11(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup11=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup12(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup12);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup12(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup12=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup13(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup13);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup13(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup13=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup14(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup14);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup14(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup14=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup15(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup15);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup15(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup15=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// The Growup bindings cover 10 through 15 and 20 through 25. reg registers no names for 16
    /// through 19, so Lua finds no accessors for those from this class.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup20(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup20);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup20(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup20=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup21(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup21);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup21(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup21=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup22(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup22);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup22(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup22=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup23(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup23);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup23(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup23=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup24(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup24);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup24(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup24=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Growup25(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Growup25);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Last Growup setter. Each Growup setter from 10 to 25 reads slot 2 as a Single, so the same
    /// precision loss applies to all of them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Growup25(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.Growup25=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Desc(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Desc);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Desc is stored as given by checkType from slot 2. No trimming or length limit is applied in
    /// this binding.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Desc(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.Desc=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Icon(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Icon);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Icon setter. It stores only the String and performs no lookup or loading of anything the
    /// String might name.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Icon(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.Icon=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Produce(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Produce);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Produce(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.Produce=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// pieceCtNo is a String, unlike the Int32 pieceCount, so Lua gets text here and not a number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_pieceCtNo(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.pieceCtNo);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Stores text. A number written from Lua goes through the String path of checkType, not the
    /// Int32 path that pieceCount uses.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_pieceCtNo(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.pieceCtNo=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// IsGot is the only Boolean member bound here, so Lua receives true or false from this getter
    /// rather than a number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsGot(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.IsGot);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Reads slot 2 with the Boolean overload of checkType. How a non-boolean Lua value such as a
    /// number is handled depends on that helper.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_IsGot(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.IsGot=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Unlike IsGot, IsAuction is an Int32, so Lua receives a number. A value of 0 is still truthy
    /// in a Lua condition.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsAuction(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.IsAuction);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Takes an Int32 from slot 2. Passing true or false from Lua goes through the Int32
    /// conversion, not the Boolean one.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_IsAuction(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.IsAuction=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// isOpen is an Int32 with the same Lua truthiness concern as isGroup and IsAuction: test it by
    /// comparison, not by bare condition.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isOpen(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.isOpen);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isOpen(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.isOpen=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_ReqExdItem(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.ReqExdItem);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// ReqExdItem is converted to Int32, like EquipID and SetID, and assigned without any range
    /// check in this binding.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_ReqExdItem(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.ReqExdItem=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Item1 and Item2 are String members, each with its own accessor pair. No binding here reads
    /// or writes both at once.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Item1(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Item1);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Item1(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.Item1=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_Item2(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            pushValue(l,self.Item2);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_Item2(IntPtr l) {
        try {
            EquipConfig self=(EquipConfig)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.Item2=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
        }
        return 0;
    }
    /// <summary>
    /// Must run against a Lua state before scripts there use EquipConfig. getTypeTable opens the
    /// type table, the addMember calls fill it, and createTypeMetatable completes it, so every
    /// addMember call has to sit between those two. The first string in each call is the name Lua
    /// code uses, and it is matched to its accessors by hand; a misspelled name or a swapped
    /// accessor compiles without complaint and changes what scripts see.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l,"EquipConfig");
        addMember(l,"EquipType",get_EquipType,set_EquipType,true);
        // The null setter leaves qualityColor readable from Lua but gives it no binding for
        // assignment.
        addMember(l,"qualityColor",get_qualityColor,null,true);
        addMember(l,"EquipID",get_EquipID,set_EquipID,true);
        addMember(l,"ID",get_ID,set_ID,true);
        addMember(l,"SetID",get_SetID,set_SetID,true);
        addMember(l,"Name",get_Name,set_Name,true);
        addMember(l,"qColor",get_qColor,set_qColor,true);
        addMember(l,"qColorId",get_qColorId,set_qColorId,true);
        addMember(l,"lv",get_lv,set_lv,true);
        addMember(l,"pieceCount",get_pieceCount,set_pieceCount,true);
        addMember(l,"isGroup",get_isGroup,set_isGroup,true);
        addMember(l,"Price",get_Price,set_Price,true);
        addMember(l,"RMB",get_RMB,set_RMB,true);
        addMember(l,"MainProp1",get_MainProp1,set_MainProp1,true);
        addMember(l,"Value1",get_Value1,set_Value1,true);
        addMember(l,"MainProp2",get_MainProp2,set_MainProp2,true);
        addMember(l,"Value2",get_Value2,set_Value2,true);
        addMember(l,"SecProp1",get_SecProp1,set_SecProp1,true);
        addMember(l,"SecValue1",get_SecValue1,set_SecValue1,true);
        addMember(l,"SecProp2",get_SecProp2,set_SecProp2,true);
        addMember(l,"SecValue2",get_SecValue2,set_SecValue2,true);
        // Growup registrations jump from 15 to 20; the names registered here are the only Growup
        // names Lua can reach through this class.
        addMember(l,"Growup10",get_Growup10,set_Growup10,true);
        addMember(l,"Growup11",get_Growup11,set_Growup11,true);
        addMember(l,"Growup12",get_Growup12,set_Growup12,true);
        addMember(l,"Growup13",get_Growup13,set_Growup13,true);
        addMember(l,"Growup14",get_Growup14,set_Growup14,true);
        addMember(l,"Growup15",get_Growup15,set_Growup15,true);
        addMember(l,"Growup20",get_Growup20,set_Growup20,true);
        addMember(l,"Growup21",get_Growup21,set_Growup21,true);
        addMember(l,"Growup22",get_Growup22,set_Growup22,true);
        addMember(l,"Growup23",get_Growup23,set_Growup23,true);
        addMember(l,"Growup24",get_Growup24,set_Growup24,true);
        addMember(l,"Growup25",get_Growup25,set_Growup25,true);
        addMember(l,"Desc",get_Desc,set_Desc,true);
        addMember(l,"Icon",get_Icon,set_Icon,true);
        addMember(l,"Produce",get_Produce,set_Produce,true);
        addMember(l,"pieceCtNo",get_pieceCtNo,set_pieceCtNo,true);
        // IsGot is bound with its Boolean accessors, while the neighboring IsAuction and isOpen
        // use Int32 ones.
        addMember(l,"IsGot",get_IsGot,set_IsGot,true);
        addMember(l,"IsAuction",get_IsAuction,set_IsAuction,true);
        addMember(l,"isOpen",get_isOpen,set_isOpen,true);
        addMember(l,"ReqExdItem",get_ReqExdItem,set_ReqExdItem,true);
        addMember(l,"Item1",get_Item1,set_Item1,true);
        addMember(l,"Item2",get_Item2,set_Item2,true);
        // Comes after every addMember so that the members are already in the table when it is
        // finished. It attaches constructor as Lua's way to create an EquipConfig and ties the
        // table to typeof(EquipConfig).
        createTypeMetatable(l,constructor, typeof(EquipConfig));
    }
}
