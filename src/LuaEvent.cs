using SLua;

/// <summary>
/// An event C# raises and Lua listens to: Add wraps a Lua function as a callback (and hands it back
/// for Remove), Invoke calls every callback with the given values.
/// </summary>
public class LuaEvent
{
    public delegate void DelegateCallback(params object[] args);

    private event DelegateCallback callbacks;

    public void Invoke(params object[] args)
    {
        DelegateCallback cb = callbacks;
        if (cb != null)
            cb(args);
    }

    public DelegateCallback Add(LuaFunction function)
    {
        DelegateCallback cb = delegate(object[] args)
        {
            function.call(args);
        };
        callbacks += cb;
        return cb;
    }

    public void Remove(DelegateCallback cb)
    {
        callbacks -= cb;
    }

    public static LuaEvent operator +(LuaEvent e, DelegateCallback cb)
    {
        e.callbacks += cb;
        return e;
    }

    public static LuaEvent operator -(LuaEvent e, DelegateCallback cb)
    {
        e.callbacks -= cb;
        return e;
    }
}
