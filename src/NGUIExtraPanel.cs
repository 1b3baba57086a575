/// <summary>
/// Keeps one shared instance of the SUB widget type in static fields and lets subclasses show, hide
/// and toggle it without holding their own reference. Because the fields are static on a generic
/// class, each SUB type has its own separate set. CreateSetup stores the widget name, group and
/// loading flag, and Show passes them to Util.NGUIExtraMan.showWidget, so CreateSetup (or
/// CreateShow, which calls it) must run before the first Show. Hide destroys only the cached
/// instance and clears it, so the next model Show creates a new one.
/// </summary>
public class NGUIExtraPanel<SUB> : NGUIExtraWidget
    where SUB : NGUIExtraWidget
{
    private static string _CreateName;
    private static string _CreateGroup;
    private static bool _CreateShowUILoading;
    private static SUB _CreateThis;

    protected static string _CreateGroupFW = "FunctionWidget";

    // get 'this'.
    public static SUB Get()
    {
        return _CreateThis;
    }

    // get class name.
    public static string GetClassName()
    {
        return typeof(SUB).Name;
    }

    // show 'this'.
    public static SUB Show(bool model = true, bool isUI = true)
    {
        // With model true, a live cached instance is returned as it is and no second widget is
        // created.
        if (model && _CreateThis != null)
        {
            return _CreateThis;
        }

        // Uses the name, group and loading flag stored by CreateSetup; the as cast gives null if
        // the created widget is not a SUB.
        SUB tSUB = Util.NGUIExtraMan.showWidget(_CreateName, _CreateGroup, _CreateShowUILoading, isUI) as SUB;

        if (model)
        {
            // Only model calls are cached; a non-model call returns a new widget and leaves any
            // cached instance alone, so Hide, Toggle and Get never reach it.
            _CreateThis = tSUB;
        }
        
        return tSUB;
    }

    // hide 'this'.
    public static void Hide(float delay = 0)
    {
        if (_CreateThis == null)
        {
            return;
        }

        Util.NGUIExtraMan.destroyWidget(_CreateThis, delay);
        _CreateThis = null;
    }

    // toggle 'this'.
    public static void Toggle(bool isShow)
    {
        if (_CreateThis == null)
        {
            return;
        }

        // Toggle only changes visibility and keeps the instance cached, unlike Hide.
        _CreateThis.Visible = isShow;
    }

    public static bool IsInstance
    {
        get { return _CreateThis != null; }
    }

    protected static void CreateSetup(string name, string wgroup = null, bool uiloading = false)
    {
        _CreateName = name;
        _CreateGroup = wgroup;
        _CreateShowUILoading = uiloading;
    }

    protected static SUB CreateShow(bool model, string name, bool isUI = true, string wgroup = null, bool uiloading = false, bool dontDisabled = false)
    {
        if (model && _CreateThis != null)
        {
            return _CreateThis;
        }

        // Overwrites the stored setup for this SUB type, so later plain Show calls use these
        // values too.
        NGUIExtraPanel<SUB>.CreateSetup(name, wgroup, uiloading);

        return NGUIExtraPanel<SUB>.Show(model, isUI);
    }
}
