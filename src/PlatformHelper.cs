/*
 * Answers the APK signature MD5 query with a fixed string that marks the query as unsupported.
 */
using UnityEngine;

/// <summary>
/// 三方平台工具类
/// </summary>
public class PlatformHelper
{
    public PlatformHelper()
    {
    }

    public static string GetApkSignMD5()
    {
        return "xsanguo_not_supported";
    }
}
