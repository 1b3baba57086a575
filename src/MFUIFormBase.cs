/*
 * Base class for screen forms whose content comes from a UI editor file or XML, and which are
 * registered on stage through MFUIFormManager. Each lifecycle step is forwarded to an optional Lua
 * table. SetLuaListener caches the table's lifecycle functions, and the protected On* methods call
 * them with the table as their argument. LoadFromFile or LoadFromXml assigns root and runs OnInit.
 * Show attaches root or its centering anchor and calls ShowInternal, which registers the form,
 * runs OnShow and marks it running. Hide, Close and Dispose compare the ordered State values to
 * decide which of OnPause, OnClose and OnDispose still need to run.
 */
using System.Xml;
using CommonUI.Node;
using CommonUI.Action;
using CommonUI.Editor.UI;
using SLua;

public class MFUIFormBase : CommonUI.UI.UICompment {

    #region Delegate

    public delegate void DelegateClose(MFUIFormBase s);

    #endregion

    #region Enums

    /// <summary>
    /// The numeric order is relied on: "&gt; FORM_STATE_PAUSED" matches only RUNNING, and "&gt;
    /// FORM_STATE_STOPED" matches PAUSED or RUNNING.
    /// </summary>
    public enum State {
        FORM_STATE_START = 0,
        FORM_STATE_STOPED = 1,
        FORM_STATE_PAUSED = 2,
        FORM_STATE_RUNNING = 3,
    }

    #endregion

    #region Public Events

    /// <summary>
    /// Raised by OnClose, and by Hide when the form is already stopped or never started.
    /// </summary>
    public DelegateClose eventClose;

    /// <summary>
    /// Invoked only when the FadeIn scale animation finishes.
    /// </summary>
    public LuaEvent ShowCompleteEvents = new LuaEvent();

    #endregion

    #region Public Fields

    public CommonUI.UI.UICompment root;

    /// <summary>
    /// Created at most once by AddOpacity; later calls leave it unchanged.
    /// </summary>
    public CommonUI.Editor.UI.UECanvas maskLayer;

    #endregion

    #region Protected Fields

    /// <summary>
    /// Set only when content is centered: a pivot at screen center that holds root.
    /// </summary>
    protected CommonUI.UI.UICompment anchorNode;

    #endregion

    #region Constructors

    /// <summary>
    /// Defaults are HUD layer, pooled release, touch stopping, and close-on-click off; the click
    /// handler closes only if IsClickClose is turned on later.
    /// </summary>
    public MFUIFormBase() : base(null) {

        this.formState = State.FORM_STATE_START;
        this.IsDynamic = true;
        this.IsFullScreen = true;
        this.TouchStopHere = true;
        this.IsClickClose = false;
        this.OnTouchClick += delegate (CommonUI.Node.DisplayNode sender) {
            if (this.IsClickClose) {
                this.Close();
            }
        };
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Decides which manager list and stage layer the form goes to; IsFullScreen reads and writes
    /// it.
    /// </summary>
    public FormLayer layer;

    State _formState;

    public State formState {
        get {
            return _formState;
        }
        private set {
            SetState(value);
        }
    }

    public bool IsFullScreen {
        get {
            return layer == FormLayer.FORM_LAYER_HUD;
        }
        // Clearing the flag only moves a HUD form to the UI layer; any other layer, such as an
        // alert layer, is kept.
        set {
            if (value)
                layer = FormLayer.FORM_LAYER_HUD;
            else if (layer == FormLayer.FORM_LAYER_HUD)
                layer = FormLayer.FORM_LAYER_UI;
        }

    }

    /// <summary>
    /// Defaults to 0, so OnShow updates the red-dot state unless this is set negative.
    /// </summary>
    public int RedDotMenu { get; set; }

    public bool IsClickClose { get; set; }

    /// <summary>
    /// 动态释放（默认清空到对象池）
    /// </summary>
    /// <value><c>true</c> if is dynamic; otherwise, <c>false</c>.</value>
    public bool IsDynamic { get; set; }

    #endregion

    #region Private Fields


    LuaTable luaListener;

    LuaFunction luaInit;
    LuaFunction luaOnInit;
    LuaFunction luaOnShow;
    LuaFunction luaOnResume;
    LuaFunction luaOnPause;
    LuaFunction luaOnClose;
    LuaFunction luaOnDispose;

    #endregion

    #region Public Methods

    public void SetLuaListener(LuaTable listener) {
        this.luaListener = listener;

        // The "as" casts leave a hook null when the table lacks that key or holds a non-function,
        // and each null hook is simply skipped.
        this.luaInit = listener["Init"] as LuaFunction;
        this.luaOnInit = listener["OnInit"] as LuaFunction;
        this.luaOnShow = listener["OnShow"] as LuaFunction;
        this.luaOnResume = listener["OnResume"] as LuaFunction;
        this.luaOnPause = listener["OnPause"] as LuaFunction;
        this.luaOnClose = listener["OnClose"] as LuaFunction;
        this.luaOnDispose = listener["OnDispose"] as LuaFunction;
    }



    #endregion

    #region Private Methods

    void SetState(State state) {
        this._formState = state;
    }

    #endregion
    #region lifecycles

    protected virtual void OnInit() {
        if (luaOnInit != null) {
            luaOnInit.vcall(new object[] { luaListener });
        }

    }

    /// <summary>
    /// The red-dot update runs after the Lua OnShow hook.
    /// </summary>
    protected virtual void OnShow() {
        if (luaOnShow != null) {
            luaOnShow.vcall(new object[] { luaListener });
        }
        if (RedDotMenu >= 0)
            RedDotManager.Instance.UpdateStateWhenUIOpen(RedDotMenu);
    }

    protected virtual void OnDispose() {
        if (luaOnDispose != null) {
            luaOnDispose.vcall(new object[] { luaListener });
        }
    }

    protected virtual void OnResume() {
        if (luaOnResume != null) {
            luaOnResume.vcall(new object[] { luaListener });
        }
    }

    protected virtual void OnPause() {
        if (luaOnPause != null) {
            luaOnPause.vcall(new object[] { luaListener });
        }
    }

    /// <summary>
    /// The C# close event runs before the Lua OnClose hook.
    /// </summary>
    protected virtual void OnClose() {
        if (eventClose != null)
            eventClose(this);

        if (luaOnClose != null) {
            luaOnClose.vcall(new object[] { luaListener });
        }

    }

    /// <summary>
    /// Show calls this when root is still null, so an override or the Lua Init must assign root, or
    /// an error is logged.
    /// </summary>
    public virtual void Init() {
        if (luaInit != null) {
            luaInit.vcall(new object[] { luaListener });
        }
    }

    #endregion

    #region method for manual using

    /// <summary>
    /// Order matters: root must exist before OnInit and before the help button is looked up in it.
    /// </summary>
    public void LoadFromFile(string res, bool center = false) {
        AssignRoot(XSanguoUIEditor.Instance.CreateFromFile(res), center);
        OnInit();

        ShowHeopInfoUI(res);
    }

    void ShowHeopInfoUI(string res) {
        //  这里判断是有Btn_bangzhu
        UETextButton btn = this.root.GetUI("btn_bangzhu") as UETextButton;
        // If root has no "btn_bangzhu" UETextButton, no help handler is attached.
        if (null != btn) {
            // Clicking turns off Formation3DManager clicks and opens the Lua HelpInfoUI with this
            // form's resource path.
            btn.OnTouchClick = (node) => {
                Formation3DManager.Instance.Clickable = false;
                LuaSupport.CallLuaClassMethod("script.common.HelpInfoUI", "Show", res);
            };
        }
    }

    public void LoadFromXml(XmlNode xml, bool center = false) {
        AssignRoot(XSanguoUIEditor.Instance.CreateFromXml(xml), center);
        OnInit();
    }
    /// <summary>
    /// 背景透明处理
    /// </summary>
    public void AddOpacity() {
        this.AddOpacity(200);
    }

    /// <summary>
    /// 背景透明处理
    /// </summary>
    public void AddOpacity(uint colorRGBA) {
        // Only one mask per form: later calls return here even with a different color.
        if (maskLayer != null) {
            return;
        }
        maskLayer = new UECanvas();
        maskLayer.Enable = false;
        // The mask extends past the stage by the stage offsets on each side: with offset X of 40
        // it starts at -40 and is 80 wider than the screen. Vertically it gains one extra unit on
        // each edge.
        maskLayer.X = -MFUI.UIStage.Instance.StageOffsetX;
        maskLayer.Y = -MFUI.UIStage.Instance.StageOffsetY - 1;
        maskLayer.setSize(MFUI.UIStage.SCREEN_WIDTH + MFUI.UIStage.Instance.StageOffsetX * 2
            , MFUI.UIStage.SCREEN_HEIGHT + MFUI.UIStage.Instance.StageOffsetY * 2 + 2);

        maskLayer.Layout.Style = CommonUI.Layout.UILayoutStyle.Style.COLOR;
        maskLayer.Layout.Color = colorRGBA;

        this.AddChild(maskLayer);

    }

    /// <summary>
    /// Same full-stage color canvas as AddOpacity, but without the extra vertical unit and not
    /// attached; the caller adds it.
    /// </summary>
    public static UECanvas AddOpacityCanvas() {
        UECanvas rt = new UECanvas();
        rt.Enable = false;
        rt.X = -MFUI.UIStage.Instance.StageOffsetX;
        rt.Y = -MFUI.UIStage.Instance.StageOffsetY ;
        rt.setSize(MFUI.UIStage.SCREEN_WIDTH + MFUI.UIStage.Instance.StageOffsetX * 2
            , MFUI.UIStage.SCREEN_HEIGHT + MFUI.UIStage.Instance.StageOffsetY * 2 );

        rt.Layout.Style = CommonUI.Layout.UILayoutStyle.Style.COLOR;
        rt.Layout.Color = 200;
        return rt;
    }

    /// <summary>
    /// Centered content is offset by half its size inside an anchor at screen center: a 400x300
    /// root sits at (-200,-150). The anchor itself is attached later by Show.
    /// </summary>
    protected void AssignRoot(CommonUI.UI.UICompment value, bool center = false) {
        root = value;
        if (center) {
            anchorNode = new CommonUI.UI.UICompment(null);
            this.anchorNode.X = MFUI.UIStage.SCREEN_WIDTH / 2;
            this.anchorNode.Y = MFUI.UIStage.SCREEN_HEIGHT / 2;

            root.X = -root.Width / 2;
            root.Y = -root.Height / 2;
            anchorNode.AddChild(value);
        } else {
            root.X = 0;
            root.Y = 0;
        }
    }

    /// <summary>
    /// Full-screen forms show without animation; others animate only if they were loaded centered.
    /// </summary>
    public virtual void Show() {
        Show(!IsFullScreen);
    }

    public virtual void Show(bool smooth) {
        if (root == null) {
            Init();

            if (root == null)
                Debuger.LogError("not initialized");
        }

        // The anchor takes priority because root is already its child; each node is added only
        // when not yet attached.
        if (anchorNode != null && anchorNode.Parent == null) {
            this.AddChild(anchorNode);
        } else if (root != null && root.Parent == null) {
            this.AddChild(root);
        }

        ShowInternal(smooth);
    }

    /// <summary>
    /// Also called by MFUIFormManager to reshow the HUD form that becomes top of the stack.
    /// </summary>
    internal void ShowInternal(bool smooth = false) {
        if (this.Parent == null) {
            MFUIFormManager.Instance.AddUIToStage(this);
        }
        this.Visible = true;

        OnShow();
        formState = State.FORM_STATE_RUNNING;


        // The pop-in runs only for centered content.
        if (anchorNode != null && smooth) {
            FadeIn();
        }
    }

    /// <summary>
    /// Hooks follow the state: RUNNING runs OnPause, OnClose and OnDispose; PAUSED runs OnClose and
    /// OnDispose; STOPED runs only OnDispose; START runs none. The Lua references are dropped
    /// afterwards.
    /// </summary>
    public override void Dispose() {
        base.Dispose();
        if (formState > State.FORM_STATE_PAUSED)
            OnPause();
        if (formState > State.FORM_STATE_STOPED)
            OnClose();
        if (formState > State.FORM_STATE_START)
            OnDispose();
        formState = State.FORM_STATE_START;

        this.luaListener = null;

        this.luaInit = null;
        this.luaOnInit = null;
        this.luaOnShow = null;
        this.luaOnResume = null;
        this.luaOnPause = null;
        this.luaOnClose = null;
        this.luaOnDispose = null;
    }

    public virtual void Hide() {
        // A running form raises eventClose through OnClose instead, so the event fires once in
        // either case. Hide leaves the form attached and registered.
        if (eventClose != null && formState <= State.FORM_STATE_STOPED)
            eventClose(this);
        if (formState > State.FORM_STATE_PAUSED)
            OnPause();
        if (formState > State.FORM_STATE_STOPED)
            OnClose();
        formState = State.FORM_STATE_STOPED;
        this.Visible = false;
    }

    public virtual void Close() {
        Close(!IsFullScreen);
    }

    /// <summary>
    /// An unattached form is only disposed. Otherwise it is unregistered, paused and closed, and
    /// then detached, with IsDynamic passed as the dispose flag.
    /// </summary>
    public virtual void Close(bool smooth) {
        if (this.Parent == null) {
            Dispose();
            return;
        }
        MFUIFormManager.Instance.RemoveUIFromStage(this);

        if (formState > State.FORM_STATE_PAUSED)
            OnPause();

        if (formState > State.FORM_STATE_STOPED)
            OnClose();

        formState = State.FORM_STATE_STOPED;


        if (anchorNode != null && smooth) {
            Fadeout(IsDynamic);
        } else {
            this.RemoveFromParent(IsDynamic);
        }
    }

    /// <summary>
    /// Grows from 0.1 to full size over 0.4 s and fires ShowCompleteEvents when done.
    /// </summary>
    public virtual void FadeIn() {
        var node = anchorNode != null ? anchorNode : root;
        node.ScaleX = node.ScaleY = 0.1f;

        ScaleAction scale = new ScaleAction();
        scale.ScaleX = 1;
        scale.ScaleY = 1;
        scale.Duration = 0.4f;
        scale.TransitionsType = Transitions.EASE_IN_BACK;
        scale.ActionFinishCallBack = (c) => {
            ShowCompleteEvents.Invoke();
        };
        node.AddAction(scale);

    }
    /// <summary>
    /// Input is disabled during the 0.3 s shrink, re-enabled at its end, and then the form is
    /// detached and OnFadeoutEnd is called.
    /// </summary>
    public virtual void Fadeout(bool dispose = false) {
        this.Enable = false;
        var node = anchorNode != null ? anchorNode : root;
        node.ScaleX = node.ScaleY = 1;

        ScaleAction scale = new ScaleAction();
        scale.ScaleX = 0.1f;
        scale.ScaleY = 0.1f;
        scale.Duration = 0.3f;
        scale.TransitionsType = Transitions.EASE_OUT_BACK;
        scale.ActionFinishCallBack = delegate (IActionCompment sender) {
            this.Enable = true;
            base.RemoveFromParent(dispose);
            OnFadeoutEnd();
        };
        node.AddAction(scale);
    }

    public virtual void OnFadeoutEnd() {

    }

    #endregion

    #region Private Methods

    void DoGC() {
        System.GC.Collect();
    }

    #endregion
}
