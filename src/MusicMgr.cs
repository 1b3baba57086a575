/*
 * Keeps a lazily created singleton that owns one persistent GameObject. That object holds a
 * looping AudioSource for background music and gets a short-lived AudioSource for each sound
 * effect, destroyed after the clip's length. Background and effect playback are gated by isPlayBg,
 * first read from SettingData, and isPlayEffect. Clips load asynchronously through ObjectPoolMgr
 * and play in its callback. PlayMusic lowers background volume to 0.3 while a battle sound plays,
 * and a coroutine restores it to 1 before calling the completion callback.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class MusicMgr
{

    /// <summary>
    /// Created in InitInstance and kept across scene loads; every effect AudioSource is added to
    /// it.
    /// </summary>
    private GameObject gameObject;
    /// <summary>
    /// The single looping source for background music; effect sounds never use it.
    /// </summary>
    private AudioSource bgLoopSource;

    /// <summary>
    /// Overwritten from SettingData.Instance.BackgroundSound in InitInstance.
    /// </summary>
    private bool isPlayBg = true;
    private bool isPlayEffect = true;

    public MusicMgr() { }

    static MusicMgr instance = null;

    void InitInstance()
    {
        gameObject = new GameObject("MusicMgrInstance");
        // This reads through the static instance field, so InitInstance must run only after that
        // field is assigned, as the Instance getter does.
        bgLoopSource = instance.gameObject.AddComponent<AudioSource>();
        bgLoopSource.loop = true;
        GameObject.DontDestroyOnLoad(gameObject);
        this.isPlayBg = SettingData.Instance.BackgroundSound;
    }

    public static MusicMgr Instance
    {
        get
        {
            // Creates and initialises the manager on first access; later calls return the same
            // object.
            if (instance == null)
            {
                instance = new MusicMgr();
                instance.InitInstance();
            }
            return instance;
        }
    }

    /// <summary>
    /// 为了效率 静态方法最好取缓存
    /// </summary>
    /// <returns></returns>
    public static MusicMgr GetInstance()
    {
        return Instance;
    }

    public bool IsPlayBg { get { return isPlayBg; } }

    public bool IsPlayEffect { get { return isPlayEffect; } }

    public void SetBgMusicOnOff(bool isPlay)
    {
        this.isPlayBg = isPlay;
        // Turning music on resumes or starts the current clip; turning it off pauses it.
        PauseBg(isPlayBg);
    }

    public void SetEffectMusicOnOff(bool isPlay)
    {
        this.isPlayEffect = isPlay;
    }

    public void PauseBg(bool isPlay)
    {
        // Despite the name, true plays: it starts the source only if it is not already playing.
        // False pauses it.
        if (isPlay)
        {
            if (!bgLoopSource.isPlaying)
            {
                bgLoopSource.Play();
            }
        }
        else
        {
            bgLoopSource.Pause();
        }
    }

    public void SetBgMusicVolumn(float volumn)
    {
        // PlayMusic sets this to 0.3 and DelayCallback sets it back to 1, so a volume set here is
        // overwritten after each battle sound.
        bgLoopSource.volume = volumn;
    }

    internal void PlayBackgroundLogin()
    {
        // If the login clip is already loaded it is resumed instead of reloaded, and only when
        // background music is enabled.
        if (bgLoopSource.clip.IsNotNull() && "music_login" == bgLoopSource.clip.name)
        {
            if (isPlayBg && !bgLoopSource.isPlaying)
            {
                bgLoopSource.Play();
            }
            return;
        }

        // Loaded synchronously from Resources, unlike other background music, which goes through
        // ObjectPoolMgr.
        AudioClip clip = Resources.Load("music_login") as AudioClip;
        if (clip.IsNull())
        {
            Debuger.LogError("Resources.Load(\"music_login\") as AudioClip error");
            return;
        }

        bgLoopSource.clip = clip;
        if (isPlayBg)
        {
            bgLoopSource.Play();
        }
    }

    public void PlayBackgroundMusic(string resName)
    {
        if (string.IsNullOrEmpty(resName))
            return;

        // If the requested clip is already loaded it is resumed rather than reloaded.
        if (bgLoopSource.clip != null && resName == bgLoopSource.clip.name)
        {
            if (isPlayBg && !bgLoopSource.isPlaying)
            {
                bgLoopSource.Play();
            }
            return;
        }

        // A bare name such as "battle1" becomes "/res/xSanguo/sound/bg/battle1.assetBundles"; any
        // name containing a slash is used as given.
        if (!resName.Contains("/"))
            resName = "/res/xSanguo/sound/bg/" + resName + ".assetBundles";

        ObjectPoolMgr.Instance.Load(resName, delegate (string error, UnityEngine.Object target)
        {
            // On a load error nothing changes, and the previous clip keeps its state.
            if (error == null)
            {
                AudioClip audioClip = target as AudioClip;
                if (audioClip.IsNull())
                {
                    Debuger.LogError("load bg music error,resName=" + resName);
                }
                bgLoopSource.clip = audioClip;
                if (isPlayBg)
                {
                    bgLoopSource.Play();
                }
            }
        }, ObjectPoolType.ENEMY);
    }

    public void PlayEffectMusic(string resName, ObjectPoolType objectPoolType = ObjectPoolType.ENEMY)
    {
        if (string.IsNullOrEmpty(resName))
            return;

        // With effects disabled, nothing is loaded at all.
        if (!isPlayEffect)
        {
            return;
        }

        ObjectPoolMgr.Instance.Load(resName, delegate (string error, UnityEngine.Object target)
        {
            if (error != null)
            {
                Debuger.LogError(error);
                return;
            }
            if (gameObject == null)
            {
                Debuger.LogWarning(" MusicMgr gameObject is null !");
                return;
            }
            AudioClip audioClip = target as AudioClip;
            //每个声音播放完毕 需要销毁 请开发人员务必知道这个 player 是一个一次性的 因为 AudioSource.loop 默认是false;
            AudioSource player = gameObject.AddComponent<AudioSource>();
            player.clip = audioClip;
            player.Play();
            Debug.Log("play effect music " + audioClip.name + " time=" + audioClip.length);

            // The component is removed after the clip's length, so each effect source lives for a
            // single play.
            GameObject.Destroy(player, audioClip.length);
        }, objectPoolType);
    }

    public void PauseMusic(AudioSource audioSource)
    {
        if (audioSource == null)
            return;
        audioSource.Pause();
        // Pauses and then removes the component, which suits the one-shot sources handed to
        // startCallback.
        GameObject.Destroy(audioSource);
    }
    #region 战斗音效接口
    /// <summary>
    /// Plays the music lua.
    /// </summary>
    /// <returns><c>true</c>, if music lua was played, <c>false</c> otherwise.</returns>
    /// <param name="folder">Folder.</param>
    /// <param name="musicName">Music name.</param>
    /// <param name="startCallback">Start callback. startCallback handle two paramters, (音乐时长， AudioSource对象)</param>
    /// <param name="completeCallback">Complete callback.</param>
    public bool PlayMusicLua(string folder, string musicName, SLua.LuaFunction startCallback, SLua.LuaFunction completeCallback)
    {
        // Lua functions are wrapped as delegates; a null start or complete function is skipped.
        return PlayMusic(folder, musicName, (float len, AudioSource obj) =>
        {
            if (startCallback != null)
            {
                startCallback.vcall(len, obj);
            }
        }, () =>
        {
            if (completeCallback != null)
            {
                completeCallback.vcall();
            }
        });
    }

    /// <summary>
    /// Plays the music.
    /// </summary>
    /// <returns><c>true</c>, if music was played, <c>false</c> otherwise.</returns>
    /// <param name="folder">Folder.</param>
    /// <param name="musicName">Music name.</param>
    /// <param name="startCallback">Start callback.</param>
    /// <param name="completeCallback">Complete callback.</param>
    public bool PlayMusic(string folder, string musicName, Action<float, AudioSource> startCallback, Action completeCallback)
    {
        try
        {
            // For example, folder "fight" and name "hit" give
            // "/res/xSanguo/sound/fight/hit.assetBundles".
            var resName = "/res/xSanguo/sound/" + folder + "/" + musicName + ".assetBundles";
            if (string.IsNullOrEmpty(resName) || !isPlayEffect || resName.Contains("FrostArrowLaunch1.wav"))
            {
                return false;
            }
            // True is returned once the load is requested, before the clip is known to exist. On a
            // load error the message is only logged, and neither callback runs.
            ObjectPoolMgr.Instance.Load(resName, delegate (string error, UnityEngine.Object target)
            {
                if (error != null)
                {
                    Debuger.LogError(error);
                }
                else
                {
                    AudioClip audioClip = target as AudioClip;
                    if (audioClip.IsNull())
                    {
                        Debuger.LogError("load music error , resName=" + resName);
                        return;
                    }
                    //播放战斗音效前先将背景音乐降低，然后音效播放结束后再提高
                    SetBgMusicVolumn(0.3f);
                    AudioSource player = gameObject.AddComponent<AudioSource>();
                    player.clip = audioClip;
                    player.Play();
                    player.volume = 1f;//改为播放时再调音量，防止播放前调音量无效果
                    // The caller gets this length and the source, which is destroyed after that
                    // many seconds.
                    float len = player.clip.length;
                    if (startCallback != null)
                    {
                        startCallback(len, player);
                    }
                    GameObject.Destroy(player, len);
                    // Each sound restores full volume when it ends. For example, sounds of 2 s and
                    // 5 s started together bring volume back to 1 at 2 s.
                    UnitySingleton.Instance.StartCoroutine(DelayCallback(len, completeCallback));
                }
            }, ObjectPoolType.ENEMY);
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
            return false;
        }
        return true;
    }

    IEnumerator DelayCallback(float delay, Action callback)
    {
        yield return new WaitForSeconds(delay);
        SetBgMusicVolumn(1f);
        if (callback != null)
        {
            callback();
        }
    }
    #endregion

    #region cs调用部分lua方法
    /// <summary>
    /// 播放UI类型音效
    /// </summary>
    /// <param name="musicName"></param>
    /// <param name="objectPoolType"></param>
    public void PlayUIEffectMusic(string musicName, ObjectPoolType objectPoolType)
    {
        // Builds the same common path as the one-argument overload but lets the caller choose the
        // pool.
        var resName = "/res/xSanguo/sound/common/" + musicName + ".assetBundles";
        PlayEffectMusic(resName, objectPoolType);
    }
    /// <summary>
    /// 播放UI类型音效
    /// </summary>
    /// <param name="musicName"></param>
    public void PlayUIEffectMusic(string musicName)
    {
        // UI sounds load from the common folder into the ENEMY pool.
        var resName = "/res/xSanguo/sound/common/" + musicName + ".assetBundles";
        PlayEffectMusic(resName, ObjectPoolType.ENEMY);
    }

    /// <summary>
    /// 播放战斗中类型音效
    /// </summary>
    /// <param name="musicName"></param>
    public void PlayFightEffectMusic(string musicName)
    {
        // Fight sounds go through PlayEffectMusic, so they are skipped when effects are off and do
        // not lower the background volume.
        var resName = "/res/xSanguo/sound/fight/" + musicName + ".assetBundles";
        PlayEffectMusic(resName, ObjectPoolType.ENEMY);
    }

    /// <summary>
    /// 播放英雄语音音效
    /// </summary>
    /// <param name="musicName"></param>
    public void PlayHeroVoiceMusic(string musicName)
    {
        // Hero voices use the same one-shot effect path, loaded from the hero folder.
        var resName = "/res/xSanguo/sound/hero/" + musicName + ".assetBundles";
        PlayEffectMusic(resName, ObjectPoolType.ENEMY);
    }
    #endregion
}
