using UnityEngine;

/// <summary>
/// Opens and closes the NGUI panels (NGUIExtraPanel): a panel is the prefab of its name under
/// Resources, put under the "UI Root" (isUI) or at the scene's top, in a child named after its
/// group when it has one. isEnable switches every NGUIExtra control's events off and on (battle
/// pauses).
/// </summary>
public class NGUIExtraMan
{
    public bool isEnable = true;

    public UICamera UICamera
    {
        get { return Util.UICamera; }
    }

    /// <summary>
    /// Half the width of what the UI camera shows, in its world units.
    /// </summary>
    public float UISceneWidth
    {
        get
        {
            Camera cam = UICamera.GetComponent<Camera>();
            return cam.orthographicSize * Screen.width / Screen.height;
        }
    }

    /// <summary>
    /// Loads are synchronous, so there is nothing to show while loading (uiloading).
    /// </summary>
    public NGUIExtraWidget showWidget(string name, string group, bool uiloading, bool isUI)
    {
        GameObject prefab = Resources.Load(name) as GameObject;
        if (prefab == null)
        {
            Debuger.LogError("NGUIExtraMan: no prefab " + name);
            return null;
        }
        Transform parent = null;
        if (isUI && Util.NGUIRoot != null)
            parent = Util.NGUIRoot.transform;
        if (!string.IsNullOrEmpty(group))
        {
            Transform groupTr = parent != null ? parent.Find(group) : null;
            if (groupTr == null)
            {
                GameObject groupGo = new GameObject(group);
                groupTr = groupGo.transform;
                if (parent != null)
                    groupTr.parent = parent;
            }
            parent = groupTr;
        }
        GameObject go = (GameObject)Object.Instantiate(prefab);
        go.name = name;
        if (parent != null)
            go.transform.parent = parent;
        NGUIExtraWidget widget = go.GetComponent<NGUIExtraWidget>();
        if (widget == null)
            Debuger.LogError("NGUIExtraMan: prefab " + name + " has no NGUIExtraWidget");
        return widget;
    }

    public void destroyWidget(NGUIExtraWidget widget, float delay)
    {
        if (widget != null)
            Object.Destroy(widget.gameObject, delay);
    }

    /// <summary>
    /// Told of every NGUIExtra control event before its handler runs, with the handler's attribute
    /// (null when it has none); handlers that carry one are traced in the log.
    /// </summary>
    public void onCallbackWithAttribute(NGUIExtraControl control, string evt, NGUIExtraCallbackAttribute attr)
    {
        if (attr != null)
            Debuger.Log("NGUIExtra " + evt + " on " + control.name + ": " + attr.UserData);
    }
}
