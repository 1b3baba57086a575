using UnityEngine;

using System;
using SLua;

/// <summary>
/// 音乐管理器
/// </summary>
public class MusicMgr
{
    #region 字段

    /// <summary>
    /// 单例实例
    /// </summary>
    private static MusicMgr _instance;

    /// <summary>
    /// 文件夹路径配置，例如{"Resource/Sound/background/", "Resource/Sound/effect/"}
    /// </summary>
    public string[] FolderPaths { private get; set; }

    #endregion

    #region 属性

    /// <summary>
    /// 获取MusicMgr的单例实例
    /// </summary>
    public static MusicMgr Instance
    {
        // Lazily creates the shared instance and runs both volume updates once, on first access
        // only.
        get
        {
            if (_instance == null)
            {
                _instance = new MusicMgr();
                UpdateBgMusicVolumn();
                UpdateEffectMusicVolumn();
            }

            return _instance;
        }
    }



    /// <summary>
    /// These flags have private setters and nothing shown assigns them, so they keep their default
    /// of false.
    /// </summary>
    public bool IsPlayBg { get; private set; }

    public bool IsPlayEffect { get; private set; }

    #endregion

    #region 方法
    /// <summary>
    /// 获取MusicMgr的单例实例
    /// </summary>
    public static MusicMgr GetInstance()
    {
        return Instance;
    }

    /// <summary>
    /// The setters and players below forward to MusicBridge and keep no state here.
    /// </summary>
    public void SetBgMusicOnOff(bool pIsPlay)
    {
        MusicBridge.SetBgMusicOnOff(pIsPlay);
    }

    public void SetEffectMusicOnOff(bool pIsPlay)
    {
        MusicBridge.SetEffectMusicOnOff(pIsPlay);
    }

    public void PauseBg(bool pIsPause)
    {
        MusicBridge.PauseBg(pIsPause);
    }

    public void SetBgMusicVolumn(float pVolumn)
    {
        MusicBridge.SetBgMusicVolumn(pVolumn);
    }
    
    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="pFileName">m_FileName.</param>
    public void PlayBackgroundMusic(string pFileName)
    {

        MusicBridge.PlayBackgroundMusic(pFileName);
    }

    public void PlayEffectMusic(string pFileName, ObjectPoolType p_PoolType)
    {
        MusicBridge.PlayEffectMusic(pFileName, p_PoolType);
    }

    public void PauseMusic(AudioSource p_AudioSource)
    {
        // Pausing is keyed by the AudioSource's name, so a null source throws before anything is
        // paused.
        CommonMusicMgr.PauseMusic(p_AudioSource.name);
    }

    /// <summary>
    /// 播放立即消失的音乐
    /// </summary>
    /// <param name="p_FileName"></param>
    /// <param name="p_FolderPathKey"></param>
    /// <param name="p_AnimationCallback"></param>
    /// <param name="p_EndedCallBack"></param>
    public bool PlayMusicLua(String p_FileName, String p_FolderPathKey, LuaFunction p_AnimationCallback = null,
        LuaFunction p_EndedCallBack = null)
    {
        // Always returns true whatever the player does, so the result carries no success
        // information.
        LoadSongNew.Instance.PlayBGMLua(p_FileName, p_FolderPathKey, p_AnimationCallback, p_EndedCallBack);
        return true;
    }


    public bool PlayMusic(String p_FileName, String p_FolderPathKey, Action<float, AudioSource> p_AnimationCallback,
        Action p_EndedCallBack = null)
    {
        LoadSongNew.Instance.PlayBGM(p_FileName, p_FolderPathKey, p_AnimationCallback, p_EndedCallBack);
        return true;
    }

    #region 音效

    /// <summary>
    /// 播放UI音效
    /// </summary>
    /// <param name="p_MusicName"></param>
    /// <param name="p_DestroyType">如果为null则随UI prefab销毁</param>
    public void PlayUIEffectMusic(string p_MusicName, ObjectPoolType? p_DestroyType = null)
    {
        // A null destroy type picks the overload that ties the sound's lifetime to the UI prefab.
        if (p_DestroyType == null) MusicBridge.PlayUIEffectMusic(p_MusicName);
        else MusicBridge.PlayUIEffectMusic(p_MusicName, p_DestroyType);
    }

    public void PlayFightEffectMusic(string p_MusicName)
    {
        MusicBridge.PlayFightEffectMusic(p_MusicName);
    }

    public void PlayHeroVoiceMusic(string p_MusicName)
    {
        MusicBridge.PlayHeroVoiceMusic(p_MusicName);
    }

    #endregion

    /// <summary>
    /// 更新背景音乐音量
    /// </summary>
    public static void UpdateBgMusicVolumn()
    {
    }

    /// <summary>
    /// 更新音效音量
    /// </summary>
    public static void UpdateEffectMusicVolumn()
    {
    }

    #endregion
}
