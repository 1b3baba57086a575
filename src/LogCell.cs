/*
 * Stores one console row's message, stack trace and type, and shows the message in the colour
 * DebugConsole.getLogColor picks.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogCell : MonoBehaviour
{
    public Text text;
    public Button button;
    public LogType type;
    public string stackTrace;
    public string message;

    public void SetLog(string message, string stackTrace, LogType type)
    {
        this.message = message;
        this.type = type;
        this.stackTrace = stackTrace;
        text.text = message;
        text.color = DebugConsole.getLogColor(type);
    }

    void Start()
    {

    }

    void Update()
    {
    }
}
