using SLua;
using UnityEngine;

/// <summary>
/// Receives the voice-chat plug-in's answers (messages sent to the scene object "VoiceCallBack"):
/// a recording was uploaded, a played message ended, or a tip to show. The chat scripts set
/// showTip and stopPlay; C# sets voicePlayComplete to restore the music after playback.
/// </summary>
public class VoiceCallBack : MonoBehaviour
{
    public delegate void VoicePlayComplete();

    private static VoiceCallBack instance;

    public LuaFunction showTip;
    public LuaFunction stopPlay;
    public VoicePlayComplete voicePlayComplete;

    public static VoiceCallBack GetInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject("VoiceCallBack");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<VoiceCallBack>();
        }
        return instance;
    }

    /// <summary>
    /// A recording was uploaded; info names it for the chat message. Handed to the scripts' global
    /// OnVoiceUploadSuc.
    /// </summary>
    public void OnVoiceUploadSuc(string info)
    {
        LuaFunction handler = XSanguoLuaEngine.Lua == null ? null : XSanguoLuaEngine.Lua.getFunction("OnVoiceUploadSuc");
        if (handler != null)
            handler.call(info);
    }

    public void OnVoicePlayComplete(string file)
    {
        if (voicePlayComplete != null)
            voicePlayComplete();
        if (stopPlay != null)
            stopPlay.call(file);
    }

    public void OnVoiceTips(string tip)
    {
        if (showTip != null)
            showTip.call(tip);
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }
}
