/*
 * Routes the base logger's printed text to Unity's Debug.Log and forwards warnings and errors to
 * Debuger.
 */
using CommonLang;
using CommonLang.Log;


/// <summary>
/// 三国战场Log系统
/// </summary>
public class XSGBattleLogger : CommonLang.Log.Logger
{
    protected override void Print(string text)
    {
        UnityEngine.Debug.Log(text);
    }

    public void OnLogWarning(string content)
    {
         Debuger.LogWarning(content);
    }

    public void OnLogError(string content)
    {
         Debuger.LogError(content);
    }
}
