// Stand-in for the platform SDK wrapper (MFSDKWrapper: sign-in, pay, share). There is no platform:
// the stand-in reads its settings from the game's settings file (Application.streamingAssetsPath +
// "/AppConfig.xml", keys SDKAccount, SDKChannel, SDKChannelName) when load() runs. Sign-in succeeds
// with SDKAccount (and fails when none is set); Pay always answers unpaid unless a test has called
// AnswerPaidForTest(true); sharing is not supported; Exit ends the program; Reboot ends it with
// RebootRequested set, and the host (the start program) starts it over.
// The player's own actions on the platform's screens (UserLogout, UserSwitchAccount, called by the host)
// reach the game as the platform's messages do: Unity messages OnUserLogout / OnUserSwitchAccountSuc to
// the screens under "ScreenViewMgr". A switch carries no sign-in: the game asks SwitchAccount for it.
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class MFSDKWrapper
{
    public delegate void DelegateLoginSuccess(string username, string sign, string time);
    public delegate void DelegateFail(string msg);
    public delegate void DelegateInitSuccess();
    public delegate void DelegateLogoutSuccess();
    /// <summary>Answer of Pay: the order and whether it was paid.</summary>
    public delegate void DelegatePayResult(PayParams order, bool paid);

    public const string SETTINGS_FILE = "AppConfig.xml";

    private static MFSDKWrapper instance;
    private static bool answerPaid;

    /// <summary>Set by Reboot: the host is to start the program over.</summary>
    public static bool RebootRequested { get; set; }

    public DelegateLoginSuccess onLoginSuccess;
    public DelegateFail onLoginFailed;
    public DelegateLogoutSuccess onLogoutSuccess;
    public DelegateInitSuccess onInitSuccess;
    public DelegateFail onInitFailed;
    public DelegatePayResult onPayResult;

    public SDKInterface sdkInterface;
    /// <summary>Null until init() has asked the platform for an app update; "" means none.</summary>
    public string checkAppUpdateResult;
    public string channelUsername;
    public string sdkChannelId;

    private DictParam settings = new DictParam();
    private string account;
    private int channel;
    private string channelName = string.Empty;

    public static MFSDKWrapper Instance
    {
        get
        {
            if (instance == null)
                CreateInstance();
            return instance;
        }
    }

    public static void CreateInstance()
    {
        if (instance == null)
            instance = new MFSDKWrapper();
    }

    /// <summary>
    /// For tests only: makes Pay answer paid (true) or unpaid (false, the default).
    /// </summary>
    public static void AnswerPaidForTest(bool paid)
    {
        answerPaid = paid;
    }

    public int Channel
    {
        get { return channel; }
    }

    public string MacAddr
    {
        get
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] mac = ni.GetPhysicalAddress().GetAddressBytes();
                if (mac.Length == 6 && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    return BitConverter.ToString(mac).Replace('-', ':');
            }
            return string.Empty;
        }
    }

    public string AppId
    {
        get { return settings.GetString("SDKAppId", string.Empty); }
    }

    public string SDKUserID { get; set; }

    public int LoginType { get; set; }

    /// <summary>
    /// Reads the SDK's settings.
    /// </summary>
    public void load()
    {
        settings = new DictParam();
        string path = Path.Combine(Application.streamingAssetsPath, SETTINGS_FILE);
        if (File.Exists(path))
            settings.ParseXml(File.ReadAllText(path));
        account = settings.GetString("SDKAccount", string.Empty);
        channel = settings.GetInt("SDKChannel", 0);
        channelName = settings.GetString("SDKChannelName", string.Empty);
        sdkChannelId = channel.ToString();
    }

    /// <summary>
    /// Initialises the platform; there is no app update to offer.
    /// </summary>
    public void init()
    {
        checkAppUpdateResult = string.Empty;
        if (onInitSuccess != null)
            onInitSuccess();
    }

    public int getChannel()
    {
        return channel;
    }

    public string getChannelName()
    {
        return channelName;
    }

    public bool IsAppstore()
    {
        return channelName.Contains("appstore");
    }

    public void Login()
    {
        if (string.IsNullOrEmpty(account))
        {
            if (onLoginFailed != null)
                onLoginFailed("no SDKAccount in " + SETTINGS_FILE);
            return;
        }
        SDKUserID = account;
        channelUsername = account;
        string time = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
        if (onLoginSuccess != null)
            onLoginSuccess(account, Sign(account + time), time);
    }

    /// <summary>
    /// The platform's switch-account dialog: the one configured account signs in again.
    /// </summary>
    public void SwitchAccount()
    {
        Login();
    }

    public void Logout()
    {
        SDKUserID = null;
        channelUsername = null;
        if (onLogoutSuccess != null)
            onLogoutSuccess();
    }

    public void Exit()
    {
        Application.Quit();
    }

    /// <summary>The program ends, and its host starts it over.</summary>
    public void Reboot()
    {
        RebootRequested = true;
        Application.Quit();
    }

    /// <summary>The player logs out on the platform's screen; false when nobody is signed in.</summary>
    public bool UserLogout()
    {
        if (SDKUserID == null)
            return false;
        SDKUserID = null;
        channelUsername = null;
        SendToScreens("OnUserLogout");
        return true;
    }

    /// <summary>The player signs in with another account on the platform's screen; later sign-ins use it.</summary>
    public bool UserSwitchAccount(string newAccount)
    {
        account = newAccount;
        SDKUserID = null;
        SendToScreens("OnUserSwitchAccountSuc");
        return true;
    }

    static void SendToScreens(string message)
    {
        GameObject screens = GameObject.Find("ScreenViewMgr");
        if (screens != null)
            screens.BroadcastMessage(message, null, SendMessageOptions.DontRequireReceiver);
    }

    public void SubmitExtraData(UserExtraData data)
    {
        if (data != null)
            Debug.Log("MFSDKWrapper.SubmitExtraData: " + data.dataType + " " + data.roleID + " " + data.roleName);
    }

    public void Pay(PayParams order)
    {
        if (order == null)
            return;
        bool paid = answerPaid;
        Debug.Log("MFSDKWrapper.Pay: " + order.productId + " x" + order.buyNum + (paid ? " paid" : " not paid"));
        if (onPayResult != null)
            onPayResult(order, paid);
    }

    public bool IsNeedOrderID()
    {
        return false;
    }

    public void CompleteTransaction(string orderId)
    {
        Debug.Log("MFSDKWrapper.CompleteTransaction: " + orderId);
    }

    public bool supportShare(string platform)
    {
        return false;
    }

    public void shareTo(string platform, DictParam param)
    {
        Debug.Log("MFSDKWrapper.shareTo: sharing is not supported (" + platform + ")");
    }

    public void share(DictParam param)
    {
        Debug.Log("MFSDKWrapper.share: sharing is not supported");
    }

    public void OpenURL(string url)
    {
        Application.OpenURL(url);
    }

    public void NativeLog(string msg)
    {
        Debug.Log(msg);
    }

    static string Sign(string text)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
            return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
        }
    }
}
