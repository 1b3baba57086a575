using System.IO;
using UnityEngine;

/// <summary>
/// The app's settings (login and update addresses, log switch, splash ...), read once from the XML
/// settings file Application.streamingAssetsPath + "/AppConfig.xml": each element under the root
/// is a key, its text the value. A missing file leaves every key at its caller's default.
/// </summary>
public class AppConfig : DictParam
{
    public const string FILE_NAME = "AppConfig.xml";

    private static AppConfig instance;

    public static AppConfig Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AppConfig();
                string path = Path.Combine(Application.streamingAssetsPath, FILE_NAME);
                if (File.Exists(path))
                    instance.ParseXml(File.ReadAllText(path));
                else
                    Debug.LogWarning("AppConfig: no settings file " + path);
            }
            return instance;
        }
    }
}
