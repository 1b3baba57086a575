/*
 * Shows log output as a scrolling list of clickable rows and runs typed Lua text. On enable it
 * hooks OnHandleLog into BuglyAgent's log callback when BuglyAgent is initialized, or into Unity's
 * otherwise, and unhooks on disable. Each message becomes a copy of the template, stacked downward
 * by row height, and the content height grows to match. Clicking a row fills the detail panel.
 * AutoClear runs before every new row.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Text;
using CommonLang;


public class DebugConsole : MonoBehaviour
{
    /// <summary>
    /// Immutable pair of a message text and its log type.
    /// </summary>
    internal struct ConsoleMessage
    {
        public readonly string message;
        public readonly LogType type;

        public ConsoleMessage(string message, LogType type)
        {
            this.message = message;
            this.type = type;
        }
    }

    public InputField input;
    public ScrollRect scrollRect;
    public UnityEngine.Object template;
    /// <summary>
    /// Overwritten on every logged message, with width from the content rect and height from the
    /// new row, so rows are spaced by the latest row's height.
    /// </summary>
    public Vector2 templateSize;

    public RectTransform panelDetail;
    public Text textDetail;

    private UnityEngine.Object mLockSign = new UnityEngine.Object();

    /// <summary>
    /// Rows in display order, oldest first; a row's index times the row height gives its vertical
    /// offset.
    /// </summary>
    private List<LogCell> mMessageList = new List<LogCell>();

    void OnEnable()
    {
        // Creates a content object when none is assigned, so rows have a parent to attach to and
        // be sized against.
        if (scrollRect.content == null)
        {
            GameObject go = new GameObject("Content");
            scrollRect.content = go.AddComponent<RectTransform>();
            scrollRect.content.SetParent(scrollRect.transform);
        }
        // OnDisable checks the same flag to decide where to unregister.
        if (BuglyAgent.IsInitialized)
        {
            BuglyAgent.RegisterLogCallback(OnHandleLog);
        }
        else
        {
            Application.RegisterLogCallback(OnHandleLog);
        }
    }

    void OnDisable()
    {
        if (BuglyAgent.IsInitialized)
        {
            BuglyAgent.UnregisterLogCallback(OnHandleLog);
        }
        else
        {
            Application.RegisterLogCallback(null);
        }
    }

    void Start()
    {
    }

    void Update()
    {

    }

    /// <summary>
    /// Destroys every row and collapses the content height to zero, leaving the scroll view empty.
    /// </summary>
    public void Clear()
    {
        foreach (LogCell log in mMessageList)
        {
            Destroy(log.gameObject);
        }
        scrollRect.content.sizeDelta = new Vector2(0, 0);
        mMessageList.Clear();
    }

    public void ExecLua()
    {
        string str = input.text.Trim();
        // A leading '=' wraps the text as an expression: '=1+2' runs 'local __ret=1+2;return
        // __ret', and the result is logged, which itself adds a console row.
        if (str.StartsWith("="))
        {
            object ret = XSanguoLuaEngine.Lua.doString("local __ret" + input.text + ";return __ret");
            Debug.Log(ret);
        }
        else
        {
            XSanguoLuaEngine.Lua.doString(str);
        }
    }

    private void OnHandleLog(string message, string stackTrace, LogType type)
    {
        // Trimming first means the count used to place the new row already reflects any removal.
        AutoClear();

        GameObject LogCell = Instantiate(template) as GameObject;
        LogCell log = LogCell.GetComponent<LogCell>();
        log.SetLog(message, stackTrace, type);

        RectTransform recttransform = log.GetComponent<RectTransform>();
        recttransform.SetParent(scrollRect.content.transform);

        // The lambda captures this message, stack trace and type, so each row opens its own
        // details: the message, a divider line and the trace, coloured like the row.
        LogCell.GetComponent<Button>().onClick.AddListener(()=>
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(message);
            sb.AppendLine("------------------------");
            sb.Append(stackTrace);
            textDetail.text = sb.ToString();
            textDetail.color = getLogColor(type);

            panelDetail.gameObject.SetActive(true);
        });

        templateSize.x = scrollRect.content.rect.width;
        templateSize.y = recttransform.rect.height;
        // Row n sits n row-heights below the top: with 30-high rows, the fourth row (Count 3) goes
        // to y = -90.
        recttransform.anchoredPosition = new Vector2(0, -mMessageList.Count * templateSize.y);
        recttransform.sizeDelta = templateSize;
        mMessageList.Add(log);

        // Content height covers every stacked row, so the scroll range reaches the newest one.
        scrollRect.content.sizeDelta = new Vector2(0, mMessageList.Count * templateSize.y);
    }


    /// <summary>
    /// Red for Error, Exception and Assert, yellow for Warning, white for all other types. LogCell
    /// also uses it for row text.
    /// </summary>
    static public Color getLogColor(LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception || type == LogType.Assert)
            return Color.red;
        else if (type == LogType.Warning)
            return Color.yellow;
        return Color.white;
    }

    // 防止数量过多时内存飙升
    private void AutoClear()
    {
        // Once more than 200 rows are held (at 201), the oldest 100 are destroyed and dropped, and
        // the rest are moved back up by index. The add that follows resets the content height.
        lock (mLockSign)
        {
            if (mMessageList.Count > 200)
            {
                for (int i = 0; i < 100; i++)
                {
                    Destroy(mMessageList[i].gameObject);
                }
                mMessageList.RemoveRange(0, 100);
                for (int i = 0; i < mMessageList.Count; i++)
                {
                    mMessageList[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -i * templateSize.y);
                }
            }
        }
    }

}
