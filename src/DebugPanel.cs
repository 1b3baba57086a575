/*
 * An in-game log console built on an NGUI panel. When isShowDebug is set, initialize hooks Unity's
 * log callback so that log, warning, error, assert and exception messages are colour-tagged and
 * added to txtLog, and it wires up the send and page buttons. Update slides the panel in and out
 * on a three-finger tap or the back-quote key. While the command input is selected, the arrow keys
 * walk the command history, and the log scrolls while a page button is held. A submitted command
 * is only stored in the history and echoed to the log.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class DebugPanel : NGUIExtraPanel<DebugPanel>
{

    public bool isShowDebug = false;
    private StreamWriter _sw;
    public NGUIExtraButton btnPre;
    public NGUIExtraButton btnNext;
    public UIInput inputCmd;
    public UITextList txtLog;
    public TweenPosition tweenPosPanel;
    public NGUIExtraButton btnSend;
    /// <summary>
    /// Submitted commands, oldest first, capped at 50; curHistoryIndex indexes into it and equals
    /// Count right after a submit.
    /// </summary>
    private readonly List<string> cmdHistory = new List<string>();
    private int curHistoryIndex = 0;
    public static DebugPanel Show()
    {
        return CreateShow(true, "panel_debug", true, null, false, false);
    }
    private int _logIndex = 0;
    /// <summary>
    /// Each read bumps the counter, so every added line gets the next number; the third line starts
    /// with a green "3 - ".
    /// </summary>
    private string LogIndex
    {
        get
        {
            _logIndex++;
            return "[00ff00]" + _logIndex + " - [-]";
        }
    }

    /// <summary>
    /// Set and cleared by the page buttons' press callbacks; PageScrollUpdate scrolls by 0.1 every
    /// frame while one is held, and up wins if both are held.
    /// </summary>
    private bool UpPressing = false;
    private bool DnPressing = false;
    private void onBtnPreClicked(NGUIExtraControl sender, bool isDown)
    {
        UpPressing = isDown;
    }

    private void onBtnNextClicked(NGUIExtraControl sender, bool isDown)
    {
        DnPressing = isDown;
    }

    private void PageScrollUpdate()
    {
        if (UpPressing)
        {
            txtLog.OnScroll(0.1f);
        }
        else if (DnPressing)
        {
            txtLog.OnScroll(-0.1f);
        }
    }

    void Start()
    {

    }

    protected override void initialize()
    {
        base.initialize();
        // When the console is off, the object is deactivated and no callbacks are registered, so
        // nothing reaches txtLog.
        if (isShowDebug)
        {
            Application.RegisterLogCallback(logCB);
            btnSend.clickCallbacks.Add(onCmdSubmit);
            btnPre.pressCallbacks.Add(this.onBtnPreClicked);
            btnNext.pressCallbacks.Add(this.onBtnNextClicked);
        }
        else
        {
            gameObject.SetActive(false);
            return;
        }
    }

    protected override void terminate()
    {
        if(_sw!=null)
            _sw.Close();
        base.terminate();
    }

    /// <summary>
    /// Lets a three-finger tap toggle only once; it is reset whenever the touch count is anything
    /// other than three.
    /// </summary>
    bool firstTouch = true;

    public void ToggleConsole()
    {
        tweenPosPanel.Toggle();
    }

    void Update()
    {
        if (Input.touchCount == 3)
        {
            Touch touch1 = Input.touches[0];
            Touch touch2 = Input.touches[1];
            Touch touch3 = Input.touches[2];

            if (firstTouch && touch1.phase == TouchPhase.Began && touch2.phase == TouchPhase.Began && touch3.phase == TouchPhase.Began)
            {
                firstTouch = false;
                ToggleConsole();
            }
        }
        else
        {
            firstTouch = true;
        }
        
        // The back-quote toggle is skipped while a text input has focus, and the early return also
        // skips scrolling for that frame.
        if (Input.GetKeyUp(KeyCode.BackQuote))
        {
            if (!Util.isInputGUI())
                ToggleConsole();
            return;
        }
        else if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            // History is browsed only while the focused object is the command input; Up right
            // after a submit shows the newest entry, and later presses stop at index 0.
            if (UICamera.selectedObject != null && inputCmd.Equals(UICamera.selectedObject.GetComponent<NGUIExtraInput>()))
            {
                if (cmdHistory.Count > 0)
                {
                    if (this.curHistoryIndex > 0)
                        this.curHistoryIndex--;
                    inputCmd.value = this.cmdHistory[curHistoryIndex];
                }
            }
        }
        else if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            if (UICamera.selectedObject != null && inputCmd.Equals(UICamera.selectedObject.GetComponent<NGUIExtraInput>()))
            {

                if (cmdHistory.Count > 0)
                {
                    // Down stops at the newest entry rather than clearing the field.
                    if (this.curHistoryIndex < cmdHistory.Count - 1)
                        this.curHistoryIndex++;
                    if (this.curHistoryIndex < cmdHistory.Count)
                        inputCmd.value = this.cmdHistory[curHistoryIndex];
                }
            }
        }
        PageScrollUpdate();
    }

    private void onCmdSubmit(NGUIExtraControl sender)
    {
        string cmd = inputCmd.value;
        // A command equal to the previous one is not stored again, but the index still resets to
        // Count so the next Up shows the newest entry.
        if (cmdHistory.Count == 0 || !cmd.Equals(cmdHistory[cmdHistory.Count - 1]))
        {
            cmdHistory.Add(cmd);
            // Oldest entries are dropped first once there are more than 50.
            while (cmdHistory.Count > 50)
            {
                cmdHistory.RemoveAt(0);
            }
        }
        curHistoryIndex = cmdHistory.Count;
        Log(cmd);
        inputCmd.value = string.Empty;
        inputCmd.isSelected = false;
    }
    /// <summary>
    /// Public entry point for a submit event; sender is passed as null.
    /// </summary>
    public void OnSubmit()
    {
        onCmdSubmit(null);
    }

    private void onBtnOpenDungeonClicked(NGUIExtraControl sender)
    {
        ToggleConsole();
    }
    private void onBtnReturn2CityClick(NGUIExtraControl sender)
    {
        ToggleConsole();
    }
    private void On_TEST_FUNC(NGUIExtraControl sender)
    {
    }

    private void logCB(string msg, string stackTrace, LogType type)
    {
        switch (type)
        {
            // Errors, asserts and exceptions get the message plus a condensed stack; warnings add
            // the stack in grey.
            case LogType.Error:
            case LogType.Assert:
            case LogType.Exception:
                LogError(msg + "\n => " + logCB_GetPretty(stackTrace));
                break;
            case LogType.Warning:
                LogWarning(msg + "\n[666666] => " + logCB_GetPretty(stackTrace) + "[-]");
                break;
            case LogType.Log:
                Log(msg);
                break;
        }
    }

    /// <summary>
    /// Keeps at most three stack lines that contain a slash, taking the text after the last slash
    /// without its final character and joining the pieces with " &lt;- ". A line ending in "(at
    /// Assets/Game/Foo.cs:12)" gives "Foo.cs:12 &lt;- ". Empty lines and lines without a slash are
    /// skipped.
    /// </summary>
    private string logCB_GetPretty(string stack)
    {
        StringReader sr = new StringReader(stack);
        int count = 0;
        string cur = string.Empty;

        while (true)
        {
            string line = sr.ReadLine();
            if (line == null)
                break;
            if (line == string.Empty)
                continue;
            int lastSlash = line.LastIndexOf("/");
            if (lastSlash == -1)
                continue;
            string path = line.Substring(lastSlash + 1);
            path = path.Substring(0, path.Length - 1);
            cur += path + " <- ";
            if (++count >= 3)
                break;
        }
        return cur;
    }

    public void Log(string message)
    {
        // Nothing is written, to file or screen, while txtLog is unset; the writer is flushed
        // after each line so the file stays current.
        if (txtLog == null)
            return;
        if (_sw != null)
        {
            _sw.WriteLine(message);
            _sw.Flush();
        }
        txtLog.Add(LogIndex + "[ffffff]" + message + "[-]");
    }

    /// <summary>
    /// Same as Log, but the text is tagged yellow.
    /// </summary>
    public void LogWarning(string message)
    {
        if (txtLog == null)
            return;
        if (_sw != null)
        {
            _sw.WriteLine(message);
            _sw.Flush();
        }
        txtLog.Add(LogIndex + "[ffff00]" + message + "[-]");
    }

    /// <summary>
    /// Same as Log, but the text is tagged red.
    /// </summary>
    public void LogError(string message)
    {
        if (txtLog == null)
            return;
        if (_sw != null)
        {
            _sw.WriteLine( message );
            _sw.Flush();
        }
        txtLog.Add(LogIndex + "[ff0000]" + message + "[-]");
    }
}
