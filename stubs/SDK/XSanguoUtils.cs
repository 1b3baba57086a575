// Stand-in for the platform side's utility class com.lormevel.xsanguo.XSanguoUtils that ClipboardHelper calls through
// AndroidJavaClass: the device's clipboard (GetSystemKeyboard reads it, copyToClipBoard sets it), kept for the
// program's run.
namespace com.lormevel.xsanguo
{
    public class XSanguoUtils
    {
        static string clipboard = string.Empty;

        public static string GetSystemKeyboard()
        {
            return clipboard;
        }

        public static void copyToClipBoard(string text)
        {
            clipboard = text ?? string.Empty;
        }
    }
}
