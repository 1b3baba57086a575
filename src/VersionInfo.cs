using System;
using UnityEngine;

/// <summary>
/// The app's own version (not the assets' version.json): the installed build's version.
/// </summary>
public class VersionInfo
{
    public static string version
    {
        get { return Application.version; }
    }

    public static Version AppVersion()
    {
        return new Version(version);
    }
}
