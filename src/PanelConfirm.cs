using UnityEngine;

/// <summary>
/// NGUI yes/no prompt of the loading screen (the CommonUI prompt ComfirmPop needs the UI layouts,
/// which are not mounted yet there). setup fills the title and message; a tap on btnOk or
/// btnCancel closes it and calls ConfirmAction with the answer. Its widgets are the children named
/// after its fields; a child the prefab lacks is made here.
/// </summary>
public class PanelConfirm : NGUIExtraPanel<PanelConfirm>
{
    public delegate void DelegateConfirm(bool ok);

    public UILabel labTitle;
    public UILabel labMessage;
    public NGUIExtraButton btnOk;
    public NGUIExtraButton btnCancel;

    public DelegateConfirm ConfirmAction;

    public static PanelConfirm Show()
    {
        return CreateShow(true, GetClassName(), true, null, false);
    }

    public void setup(string title, string message)
    {
        labTitle.text = title;
        labMessage.text = message;
    }

    protected override void initialize()
    {
        base.initialize();
        if (labTitle == null) labTitle = Child<UILabel>("labTitle");
        if (labMessage == null) labMessage = Child<UILabel>("labMessage");
        if (btnOk == null) btnOk = Child<NGUIExtraButton>("btnOk");
        if (btnCancel == null) btnCancel = Child<NGUIExtraButton>("btnCancel");
        btnOk.clickCallbacks.Add(delegate(NGUIExtraControl sender) { Answer(true); });
        btnCancel.clickCallbacks.Add(delegate(NGUIExtraControl sender) { Answer(false); });
    }

    T Child<T>(string childName) where T : Component
    {
        Transform child = transform.Find(childName);
        if (child == null)
        {
            child = new GameObject(childName).transform;
            child.parent = transform;
        }
        T widget = child.GetComponent<T>();
        return widget != null ? widget : child.gameObject.AddComponent<T>();
    }

    /// <summary>
    /// The panel is closed before the answer is handled, so that the handler may open a new one.
    /// </summary>
    void Answer(bool ok)
    {
        DelegateConfirm action = ConfirmAction;
        ConfirmAction = null;
        Hide();
        if (action != null)
            action(ok);
    }
}
