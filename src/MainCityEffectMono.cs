/*
 * A looping effect that initializes itself in Start, resumes whenever it is re-enabled, and can be
 * paused from outside.
 */
using UnityEngine;

public class MainCityEffectMono : BaseEffectMono
{
    #region 初始化
    private void Start()
    {
        isAlwaysActive = false;
        mIsLoop = true;
        Init();
    }

    private void OnEnable()
    {
        Resume();
    }

    #endregion

    #region 生命周期函数

    public void PauseAniEffect()
    {
        Pause();
    }
    #endregion
}
