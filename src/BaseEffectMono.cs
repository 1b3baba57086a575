/*
 * Drives the visibility and playback of a visual effect's child renderers, particle systems and
 * legacy Animation components on a timer. Enter records the loop, delay and life settings and then
 * calls Init. Init caches the child components, inactive ones included, and either starts playback
 * at once or hides everything until the delay ends. Update forwards to OnUpdate once Init has run,
 * and OnUpdate advances the clock only while not paused. It fires OnDelayOver and OnLifeOver on
 * the frame the elapsed time first crosses the delay and the delay plus lifetime. Play, Pause,
 * Resume and Stop share the mIsPause flag with that clock, so pausing the effect also freezes its
 * timer.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Wraps one Animation and drives its default clip through the clip's AnimationState speed,
/// remembering the clip time at a pause. Every method does nothing when the animation or its clip
/// is null.
/// </summary>
public class AnimationControl
{
    public Animation animation;
    /// <summary>
    /// Clip time captured by Pause when isAlwaysActive is false. Play and Stop reset it to 0.
    /// </summary>
    public float pauseTime;

    public AnimationControl(Animation animation)
    {
        this.animation = animation;
        // With playAutomatically off, the clip does not start by itself when the object activates,
        // so it starts only through Play.
        this.animation.playAutomatically = false;
    }

    public void Play()
    {
        if (animation != null && animation.clip != null)
        {
            pauseTime = 0;
            animation[animation.clip.name].speed = 1;
            animation.Play();
        }
    }

    /// <summary>
    /// Setting speed to 0 freezes the clip in place. When isAlwaysActive is false, the current time
    /// is also saved, because Resume then calls Play and writes that time back.
    /// </summary>
    public void Pause(bool isAlwaysActive)
    {
        if (animation != null && animation.clip != null)
        {
            if (!isAlwaysActive)
            {
                pauseTime = animation[animation.clip.name].time;
            }
            animation[animation.clip.name].speed = 0;
        }
    }

    public void Resume(bool isAlwaysActive)
    {
        if (animation != null && animation.clip != null)
        {
            animation[animation.clip.name].speed = 1;
            // For an effect that is not always active, Resume restores the saved time and calls
            // Play. Otherwise only the speed is restored and the clip continues from where it
            // froze.
            if (!isAlwaysActive)
            {
                animation[animation.clip.name].time = pauseTime;
                animation.Play();
            }
        }
    }

    public void Stop()
    {
        if (animation != null && animation.clip != null)
        {
            pauseTime = 0;
            animation.Stop();
        }
    }
}

public class BaseEffectMono : MonoBehaviour
{
    /// <summary>
    /// 是否是循环特效
    /// </summary>
    protected bool mIsLoop = false;

    /// <summary>
    /// 释放时，回收对象
    /// </summary>
    protected GameObject mTargetPool = null;//释放

    /// <summary>
    ///粒子生命期
    /// </summary>
    private float mLifeTime = 0f;

    /// <summary>
    ///粒子延迟时间
    /// </summary>
    private float mDealyTime = 0f;

    /// <summary>
    ///粒子上次时间
    /// </summary>
    private float mLastDurationTime = 0f;
    /// <summary>
    /// Elapsed seconds since Init, advanced only while not paused. mLastDurationTime keeps the
    /// previous frame's value, so each threshold check is true on one frame only.
    /// </summary>
    private float mCurDurationTime = 0f;

    /// <summary>
    /// Starts true, so OnUpdate does nothing until Play or the delayed branch of Init clears it.
    /// </summary>
    private bool mIsPause = true;

    /// <summary>
    /// Passed to every AnimationControl on pause and resume. With the default of true, animations
    /// resume by speed alone.
    /// </summary>
    protected bool isAlwaysActive = true;

    private List<AnimationControl> animationControlList = new List<AnimationControl>();

    protected bool IsPause
    {
        get { return mIsPause; }
    }

    //是否到达延迟时间
    private bool isOnDelayOver
    {
        get
        {
            // True only on the frame where elapsed time crosses the delay. With a delay of 0.5, a
            // previous value of 0.48 and a current value of 0.52 fire it; on the next frame the
            // previous value is 0.52, so it is false. A zero delay never fires, because Init
            // already played the effect.
            return mDealyTime > 0 && mLastDurationTime <= mDealyTime && mCurDurationTime > mDealyTime;
        }
    }

    //是否到达生命期
    private bool isOnLifeOver
    {
        get
        {
            // Looping effects and effects not yet initialized never expire.
            if (!isInited || mIsLoop)
            {
                return false;
            }

            // The lifetime is counted after the delay. A delay of 0.5 and a life of 2 expire when
            // elapsed time first exceeds 2.5.
            float overTime = mLifeTime + mDealyTime;
            return mLastDurationTime <= overTime && mCurDurationTime > overTime;
        }
    }

    //是否为跟随摄像机 永远激活
    protected bool isContainCamera = false;

    protected bool isContainWord = false;
    protected bool isContainLoop = false;
    protected bool isContainFollow = false;

    /// <summary>
    /// Each flag is set by a case-sensitive substring match anywhere in the GameObject's name.
    /// </summary>
    protected void AnalysisName()
    {
        isContainCamera = name.Contains("_camera");
        isContainWord = name.Contains("_word");
        isContainLoop = name.Contains("_loop");
        isContainFollow = name.Contains("_follow");
    }

    private bool isInited = false;
    private MeshRenderer[] mMeshRenderers;
    private SkinnedMeshRenderer[] mSkinnedMeshRenderers;
    private TrailRenderer[] mTrailRenderers;
    private ParticleSystem[] mParticleSystems;
    /// <summary>
    /// For a non-looping effect, a lifeTime of zero or less is replaced by Util.GetLifeTime for
    /// this object. A looping effect keeps its previous mLifeTime, which isOnLifeOver ignores. Init
    /// runs last so that it sees the new delay.
    /// </summary>
    protected virtual void Enter(bool isLooop, float delayTime = 0f, float lifeTime = 0f)
    {
        Debug.Log(string.Format("Name:{0},isLooop:{1}", name, isLooop));
        mIsLoop = isLooop;
        mDealyTime = delayTime;
        if (!mIsLoop)
        {
            if (lifeTime <= 0f)
            {
                //特效编辑器中特效获取生命周期
                lifeTime = Util.GetLifeTime(gameObject);
            }
            mLifeTime = lifeTime;
        }
        Init();
    }

    //初始化
    protected void Init()
    {
        // Setting this flag first lets Update start calling OnUpdate.
        isInited = true;//初始化
        //获取子包含meshRenderer skinnedRenderer对象
        mMeshRenderers = gameObject.GetComponentsInChildren<MeshRenderer>(true);
        mSkinnedMeshRenderers = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        mTrailRenderers = gameObject.GetComponentsInChildren<TrailRenderer>(true);
        mParticleSystems = gameObject.GetComponentsInChildren<ParticleSystem>(true);
        Animation[] anims = gameObject.GetComponentsInChildren<Animation>(true);
        foreach (Animation anim in anims)
        {
            if (anim != null)
            {
                var controller = new AnimationControl(anim);
                animationControlList.Add(controller);
            }
        }
        //时间设置 控制暂停时间
        if (mDealyTime <= 0f)
        {
            // With no delay, playback starts immediately and isOnDelayOver never fires.
            Play();
        }
        else
        {
            // With a delay, everything is hidden and stopped first. Stop sets the pause flag, so
            // the next line clears it to let the clock run until OnDelayOver calls Play.
            Stop();
            mIsPause = false; //设置暂停时间
        }
    }

    //Update
    private void Update()
    {
        if (isInited)
        {
            OnUpdate();
        }
    }
    /// <summary>
    /// Virtual so that subclasses can add per-frame work around the base timing.
    /// </summary>
    protected virtual void OnUpdate()
    {
        if (mIsPause)
        {
            return;
        }
        // Time.deltaTime is scaled, so a timeScale of 0 also holds the clock still.
        mCurDurationTime += Time.deltaTime;
        if (isOnDelayOver)
        {
            OnDelayOver();
        }
        if (isOnLifeOver && !mIsLoop)
        {
            OnLifeOver();
        }
        // Must run after both checks, so each threshold is compared against the previous frame's
        // time.
        mLastDurationTime = mCurDurationTime;
    }

    protected virtual void OnDelayOver()
    {
        Play();
    }

    /// <summary>
    /// Hides and stops every part, and asks every ObjectPoolMono below this object, inactive ones
    /// included, to release its data. The GameObject is then destroyed, and Unity carries out that
    /// destruction at the end of the frame.
    /// </summary>
    protected virtual void OnLifeOver()
    {
        Debug.Log(string.Format("name:{0},Destroy GameObject", name));
        Stop();
        foreach (var p in GetComponentsInChildren<ObjectPoolMono>(true))
        {
            p.ReleaseObjectData();
        }
        Destroy(gameObject);
    }
    //========================依据mode 判断 启动controller=========================
    protected void Play()
    {
        mIsPause = false;
        if (mMeshRenderers != null)
        {
            foreach (MeshRenderer rd in mMeshRenderers)
            {
                if (rd != null)
                {
                    rd.enabled = true;
                }
            }
        }
        if (mSkinnedMeshRenderers != null)
        {
            foreach (SkinnedMeshRenderer rd in mSkinnedMeshRenderers)
            {
                if (rd != null)
                {
                    rd.enabled = true;
                }
            }
        }
        if (mTrailRenderers != null)
        {
            foreach (TrailRenderer rd in mTrailRenderers)
            {
                if (rd != null)
                {
                    rd.enabled = true;
                }
            }
        }
        if (mParticleSystems != null)
        {
            foreach (ParticleSystem p in mParticleSystems)
            {
                if (p != null)
                {
                    p.Clear();
                    p.Play();
                }
            }
        }
        foreach (var a in animationControlList)
        {
            a.Play();
        }
    }

    //暂停
    protected void Pause()
    {
        mIsPause = true;
        if (mParticleSystems != null)
        {
            foreach (ParticleSystem p in mParticleSystems)
            {
                if (p != null)
                {
                    p.Pause();
                }
            }
        }
        foreach (var a in animationControlList)
        {
            a.Pause(isAlwaysActive);
        }
    }

    /// <summary>
    /// Clears the pause flag first, so the delay clock keeps running. While the effect is still
    /// inside its delay (for example, a delay of 1 and 0.4 elapsed), nothing else changes and
    /// OnDelayOver will call Play. Particles resume with Play and no Clear, so they continue from
    /// where they paused.
    /// </summary>
    protected void Resume()
    {
        mIsPause = false;
        if (mDealyTime > 0f && mCurDurationTime <= mDealyTime)
        {
            return;
        }
        if (mParticleSystems != null)
        {
            foreach (ParticleSystem p in mParticleSystems)
            {
                if (p != null)
                {
                    p.Play();
                }
            }
        }
        foreach (var a in animationControlList)
        {
            a.Resume(isAlwaysActive);
        }
    }

    //回收
    protected void Stop()
    {
        mIsPause = true;
        if (mMeshRenderers != null)
        {
            foreach (MeshRenderer rd in mMeshRenderers)
            {
                if (rd != null)
                {
                    rd.enabled = false;
                }
            }
        }
        if (mSkinnedMeshRenderers != null)
        {
            foreach (SkinnedMeshRenderer rd in mSkinnedMeshRenderers)
            {
                if (rd != null)
                {
                    rd.enabled = false;
                }
            }
        }
        if (mTrailRenderers != null)
        {
            foreach (TrailRenderer rd in mTrailRenderers)
            {
                if (rd != null)
                {
                    rd.enabled = false;
                }
            }
        }
        if (mParticleSystems != null)
        {
            foreach (ParticleSystem p in mParticleSystems)
            {
                if (p != null)
                {
                    p.Clear();
                    p.Stop();
                }
            }
        }
        foreach (var a in animationControlList)
        {
            a.Stop();
        }
    }
}
