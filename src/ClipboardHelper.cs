/*
 * Reads and writes the system clipboard by calling static methods on an Android Java helper class
 * through Unity's AndroidJavaClass. Copying happens only when running on Android and does nothing
 * on any other platform.
 */
using UnityEngine;


public class ClipboardHelper
{
    public ClipboardHelper()
    {
    }

    public static string getClipBoard()
    {
        using (AndroidJavaClass clazz = new AndroidJavaClass("com.lormevel.xsanguo.XSanguoUtils"))
        {
            return clazz.CallStatic<string>("GetSystemKeyboard");
        }
    }

    public static void copyToClipBoard(string text)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass clazz = new AndroidJavaClass("com.lormevel.xsanguo.XSanguoUtils"))
            {
                clazz.CallStatic("copyToClipBoard", text);
            }
        }
    }

}
