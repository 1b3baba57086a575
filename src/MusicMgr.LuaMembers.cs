using UnityEngine;

using System;
using SLua;

/// <summary>
/// 音乐管理器
/// </summary>
public partial class MusicMgr
{
    #region 字段

    /// <summary>
    /// 文件夹路径配置，例如{"Resource/Sound/background/", "Resource/Sound/effect/"}
    /// </summary>
    public string[] FolderPaths { private get; set; }

    #endregion

    #region 方法
    #region 音效

    /// <summary>
    /// 播放UI音效
    /// </summary>
    /// <param name="p_MusicName"></param>
    /// <param name="p_DestroyType">如果为null则随UI prefab销毁</param>
    public void PlayUIEffectMusic(string p_MusicName, ObjectPoolType? p_DestroyType = null)
    {
        // A null destroy type picks the overload that ties the sound's lifetime to the UI prefab.
        if (p_DestroyType == null) PlayUIEffectMusic(p_MusicName);
        else PlayUIEffectMusic(p_MusicName, p_DestroyType.Value);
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
