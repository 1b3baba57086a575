/*
 * Drives a unit's legacy Animation component. It plays looping idle and run, one-shot hurt and
 * skill clips that fall back to a queued idle, a win loop, and a death clip followed by an iTween
 * alpha fade. Speed comes from normalSpeed and two pause flags, isLock for buff locks and
 * isFeaturePauseFrame for another unit's feature. ChangeSpeed applies normalSpeed only to the
 * normal-attack clip and runs every other clip at 1. SignalSlot events are subscribed in Start and
 * removed in OnDestroy. Trail nodes found in Start stay hidden except while skill actions play.
 */
using CommonAI.Zone;
using CommonAI.Zone.Helper;
using System;
using System.Collections.Generic;
using UnityEngine;

//动画控制器
public class AnimaterMono : MonoBehaviour
{
    /// <summary>
    /// Child transforms with exactly this name are collected into tailList in Start, hidden, and
    /// shown only while skill actions play.
    /// </summary>
    public const string tailName = "tuowei";
    /// <summary>
    /// Nodes with this name are hidden in Start but never added to tailList, so skill playback does
    /// not show them again.
    /// </summary>
    public const string PtailName = "p_tuowei";

    /// <summary>
    /// Set in Start when at least one tailName node exists; while false, ShowOrHideTail does
    /// nothing.
    /// </summary>
    bool isHasTail = false;
    Animation animater;
    /// <summary>
    /// While true, RecoverNormalSpeed returns early, PlayHurt is skipped and ChangeNormalSpeed only
    /// stores the new value; PlayWin and PlayDead clear it.
    /// </summary>
    bool isLock = false;
    public UnitMono unitMono;
    /// <summary>
    /// Set by PlaySignalAction and PlayQueueAction, so if either runs before Start, Start keeps
    /// that clip instead of resetting speed and playing idle or run.
    /// </summary>
    bool isAlreadyPlayAction = false;
    /// <summary>
    /// Cleared by PlayDead and set again by OnRebirth; while false, PlayCrossFade, PlayQueueAction
    /// and PlayHurt refuse to play.
    /// </summary>
    bool isActive = true;

    float normalSpeed = 1;
    float lastSpeed = 1;
    float curSpeed = 1f;

    /// <summary>
    /// Only the state with this name receives normalSpeed; all other states run at speed 1 unless
    /// paused.
    /// </summary>
    string normalSkillActionname = "f_attack01";
    /// <summary>
    /// True while another unit's feature has frozen this one; ChangeNormalSpeed then only stores
    /// the speed, and OnBattlePauseEvent ignores frame pauses until FeatureOver clears it.
    /// </summary>
    bool isFeaturePauseFrame = false;

    /// <summary>
    /// When true, clips blend with CrossFade and CrossFadeQueued; otherwise they switch with Play
    /// and PlayQueued.
    /// </summary>
    private bool isCrossFade = true;

    /// <summary>
    /// Objects without a unitMono ignore feature and pause events and skip Start's choice between
    /// run and idle.
    /// </summary>
    private bool mIsBattleUnit
    {
        get
        {
            return unitMono != null;
        }
    }

    List<Transform> tailList = new List<Transform>();

    /// <summary>
    /// Locking freezes every state at speed 0. Unlocking clears the flag first, because
    /// RecoverNormalSpeed returns early while isLock is set.
    /// </summary>
    public void buffLock(bool isLock)
    {

        this.isLock = isLock;
        if (isLock)
            PauseSpeed();
        else
            RecoverNormalSpeed();
    }

    /// <summary>
    /// 先暂停后再恢复速度
    /// </summary>
    public void PauseSpeed()
    {
        ChangeSpeed(0);
    }
    /// <summary>
    /// 恢复暂停前的正常动作速度
    /// </summary>
    public void RecoverNormalSpeed()
    {
        if (isLock)
            return;
        ChangeSpeed(normalSpeed);
    }

    /// <summary>
    /// The speed is stored even while paused, so a later RecoverNormalSpeed or FeatureOver applies
    /// it.
    /// </summary>
    public void ChangeNormalSpeed(float speed)
    {
        normalSpeed = speed;
        if (isLock || isFeaturePauseFrame)
            return;
        ChangeSpeed(normalSpeed);
    }

    void ChangeSpeed(float speed)
    {
        // With normalSpeed 1.5, f_attack01 gets 1.5 and f_idle gets 1; with speed 0 every state is
        // frozen.
        foreach (AnimationState state in animater)
        {
            if (speed == 0 || IsNormalSkillName(state.name))
                state.speed = speed;
            else
                state.speed = 1;
        }
    }
    /// <summary>
    /// 确定技能动画是否是普通攻击动作
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    private bool IsNormalSkillName(string name)
    {
        if (name == normalSkillActionname)
            return true;
        return false;
    }

    public void OnRebirth()
    {
        // Idle restarts only when nothing is playing, so a clip already running is not cut off.
        isActive = true;
        if (animater.isPlaying == false)
        {
            PlayIdle(0.3f);
        }
    }

    void Awake()
    {
        // Uses the Animation on this object if there is one; otherwise it takes the first one
        // found among the children.
        if (base.animation == null)
        {
            animater = GetComponentInChildren<Animation>();
            Debuger.LogError("战斗单位缺少动画组件 animation .");
        }
        else
            animater = base.animation;
    }

    void Start()
    {
        Transform[] trans = base.GetComponentsInChildren<Transform>();
        foreach (var node in trans)
        {

            if (node.name == tailName)
            {
                isHasTail = true;
                node.gameObject.SetActive(false);
                tailList.Add(node);
            }

            if (node.name == PtailName)
            {
                node.gameObject.SetActive(false);
            }
        }
        // Paired with UnListenEvent in OnDestroy so the static SignalSlot events do not keep
        // calling this component.
        ListenEvent();
        if (isAlreadyPlayAction)
            return;
        RecoverNormalSpeed();

        if (!mIsBattleUnit)
        {
            return;
        }
        // A unit still moving to combat starts in the run loop instead of idle.
        if (unitMono.unit.actionStatus == UnitActionStatus.MoveToCombat)
            PlayRun();
        else
            PlayIdle(0.3f);
    }

    void OnDestroy()
    {
        UnListenEvent();
    }

    public void PlayIdle(float crossFadeTime = 0.3f, string clipName = "f_idle")
    {
        PlayCrossFade(clipName, WrapMode.Loop, crossFadeTime);
    }

    public void PlayRun(float crossFadeTime = 0f, string clipName = "f_run")
    {
        PlayCrossFade(clipName, WrapMode.Loop, crossFadeTime);
    }

    public void PlayHurt(float crossFadeTime = 0f, string clipName = "f_hurt")
    {
        if (isLock)
            return;
        if (!isActive)
            return;
        // Stops every clip first so the hurt one-shot restarts from its beginning; PlayCrossFade
        // then queues idle after it.
        animater.Stop();
        PlayCrossFade(clipName, WrapMode.Once, crossFadeTime, true);
    }

    public void PlayWin(float crossFadeTime = 0f, string clipName = "f_win")
    {
        // The clip is checked before the lock is cleared, so a missing win clip leaves the speed
        // state untouched.
        AnimationState state = animater[clipName];

        if (state == null)
        {
            Debuger.LogError(animater.name + " don't contain clip by clipName= " + clipName);
            return;
        }

        isLock = false;
        RecoverNormalSpeed();

        PlayCrossFade(clipName, WrapMode.Loop, crossFadeTime);

        // iTween is given a 4 second time and calls OnPlayWinOver on completion, which goes back
        // to the idle loop.
        iTween.TimeTo(base.gameObject, iTween.Hash("time", 4f, "oncomplete", "OnPlayWinOver"));
    }

    void OnPlayWinOver()
    {
        PlayIdle();
    }

    public void PlaySignalAction(string clipName, float crossFadeTime = 0f)
    {
        isAlreadyPlayAction = true;

        ShowOrHideTail(true);

        PlayCrossFade(clipName, WrapMode.Once, crossFadeTime, true);

        //最后有延迟的 回调里 将其他的武器隐藏
        AnimationState signalState = animater[clipName];
        // AnimCB hides the trails once the clip's length has passed; if the clip is missing, the
        // delay is 0 and they hide at once.
        base.Invoke("AnimCB", signalState != null ? signalState.clip.length : 0f);
    }

    /// <summary>
    /// 播放动作队列
    /// </summary>
    /// <param name="ActionQueue"></param>
    /// <param name="crossFadeTime"></param>
    public void PlayQueueAction(List<UnitActionData> ActionQueue, float crossFadeTime = 0f)
    {
        try
        {
            if (!isActive)
            {
                Debuger.LogWarning("animater isActive is false .");
                return;
            }

            isAlreadyPlayAction = true;
            // Sent to this object and all its children; objects without a ShowSkinnedMesh receiver
            // are ignored.
            base.gameObject.BroadcastMessage("ShowSkinnedMesh", SendMessageOptions.DontRequireReceiver);
            int count = ActionQueue.Count;
            if (count > 0)
            {
                if (isCrossFade)
                {
                    // The first action starts now; the loop below queues the rest behind it in
                    // list order.
                    animater.CrossFade(ActionQueue[0].ActionName, crossFadeTime);
                }
                else
                {
                    animater.Play(ActionQueue[0].ActionName);
                }
                for (int i = 1; i < count; i++)
                {
                    // Actions whose clip is missing are logged and left out of the queue.
                    if (animater.GetClip(ActionQueue[i].ActionName).IsNull())
                    {
                        Debuger.LogError(string.Format("{0}不存在播放技能动作{1}", name, ActionQueue[i].ActionName));
                    }
                    else
                    {
                        if (isCrossFade)
                        {
                            animater.CrossFadeQueued(ActionQueue[i].ActionName, crossFadeTime);
                        }
                        else
                        {
                            animater.PlayQueued(ActionQueue[i].ActionName);
                        }
                    }
                }

                if (isHasTail)
                {
                    ShowOrHideTail(true);
                    float time = 0;

                    // Trails hide after the summed clip lengths, for example 0.8 + 1.2 = 2.0 s; a
                    // missing clip adds nothing.
                    for (int i = 0; i < count; i++)
                    {
                        AnimationState queuedState = animater[ActionQueue[i].ActionName];
                        if (queuedState != null)
                            time += queuedState.clip.length;
                    }
                    //最后有延迟的 回调里 将武器隐藏
                    base.Invoke("AnimCB", time);
                }
            }
            // Idle is queued after the actions, so an empty list simply settles into idle.
            if (isCrossFade)
            {
                animater.CrossFadeQueued("f_idle", crossFadeTime);
            }
            else
            {
                animater.PlayQueued("f_idle");
            }
        }
        catch (Exception ex)
        {
            // Any exception thrown while queueing, such as one from a null ActionQueue, is logged
            // here instead of propagating.
            Debuger.LogError(string.Format("{0} playAction error = {1} .", name, ex));
        }
    }

    /// <summary>
    /// 多特效技能结束 回调函数
    /// </summary>
    void AnimCB()
    {
        ShowOrHideTail(false);
    }

    void ShowOrHideTail(bool isShow)
    {
        if (!isHasTail)
            return;
        foreach (Transform node in tailList)
        {
            node.gameObject.SetActive(isShow);
        }
    }

    public void PlayCrossFade(string clipName, WrapMode wrapMode = WrapMode.Once, float crossFadeTime = 0f, bool isAfterIdle = false)
    {
        if (string.IsNullOrEmpty(clipName))
        {
            Debuger.LogWarning("action clipName is null . ");
            return;
        }

        if (!isActive)
        {
            Debuger.LogWarning("animater isActive is false " + clipName);
            return;
        }
        // Sent before the clip lookup, so receivers get it even when the clip turns out to be
        // missing.
        base.gameObject.BroadcastMessage("ShowSkinnedMesh", SendMessageOptions.DontRequireReceiver);

        AnimationState state = animater[clipName];

        if (state == null)
        {
            Debuger.LogError(animater.name + " don't contain clip by clipName= " + clipName);
            return;
        }
        // The wrap mode is written onto the state on each call, so the same clip can loop in one
        // call and play once in another.
        state.wrapMode = wrapMode;

        // A looping clip never ends, so an idle queued behind it would never start; the flag is
        // forced off.
        if (wrapMode == WrapMode.Loop)
            isAfterIdle = false;

        if (isCrossFade)
        {
            animater.CrossFade(clipName, crossFadeTime);
            if (isAfterIdle)
            {
                animater.CrossFadeQueued("f_idle", crossFadeTime);
            }
        }
        else
        {
            animater.Play(clipName);
            if (isAfterIdle)
            {
                animater.PlayQueued("f_idle");
            }
        }
    }

    public void PlayDead(bool isRealDead = true, float crossFadeTime = 0f, string clipName = "f_dead")
    {
        // Clearing isActive blocks later plays until OnRebirth. Clearing isLock lets
        // RecoverNormalSpeed restore speed, so the death clip is not left frozen.
        isActive = false;
        isLock = false;
        RecoverNormalSpeed();

        float time = 1.5f;
        AnimationState state = animater[clipName];
        if (state != null)
        {
            time = state.clip.length;
            animater.Play(clipName);
        }
        else
        {
            // With no death clip the delay is 0, so the fade below starts at once.
            time = 0;
            Debuger.LogError("there is no dead animation clipName =" + clipName);
        }

        // A death that is not real only plays the clip, with no fade.
        if (!isRealDead)
            return;
        Color val = new Color32(255, 255, 255, 255);
        Color val2 = new Color32(255, 255, 255, 0);

        // Tweens from opaque white to fully transparent over 1 s after a delay equal to the death
        // clip's length. For example, a 2.0 s clip fades out between 2.0 s and 3.0 s. The
        // AlphaStart, AlphaUpdate and AlphaEnd callbacks are sent by name to the game object.
        iTween.ValueTo(base.gameObject, iTween.Hash("from", val, "to", val2, "Time", 1f, "delay", time, "easeType", iTween.EaseType.linear, "onstart", "AlphaStart", "onupdate", "AlphaUpdate", "oncomplete", "AlphaEnd"));
    }

    void AlphaStart()
    {
        // Foot effects are cleared when the fade begins; the guard covers objects without a
        // unitMono.
        if (unitMono.IsNotNull())
            unitMono.ClearFootEffect(0);
    }

    /// <summary>
    /// 处理 英雄 战斗单位 复活
    /// </summary>
    public void Rebirth()
    {
    }

    #region 事件
    private void ListenEvent()
    {
        SignalSlot.FeatureStart += FeatureStart;
        SignalSlot.FeatureOver += FeatureOver;
        SignalSlot.BattlePauseEvent += OnBattlePauseEvent;
    }
    private void UnListenEvent()
    {
        SignalSlot.FeatureStart -= FeatureStart;
        SignalSlot.FeatureOver -= FeatureOver;
        SignalSlot.BattlePauseEvent -= OnBattlePauseEvent;
    }



    void FeatureStart(int ID)
    {
        if (!mIsBattleUnit)
            return;
        // The unit running the feature keeps its normal speed and moves to layer 10.
        if (ID == unitMono.XUnitDimic.ID)
        {
            RecoverNormalSpeed();
            Util.setLayer(base.gameObject.transform, 10);
        }
        else
        {
            // Other units freeze and go to layer 0, unless they are themselves in a feature.
            if (!unitMono.XUnitDimic.IsInFeature)
            {
                isFeaturePauseFrame = true;
                PauseSpeed();
                Util.setLayer(base.gameObject.transform, 0);
            }
        }
    }

    void FeatureOver()
    {
        if (!mIsBattleUnit)
            return;
        // Clears the feature freeze before recovering; RecoverNormalSpeed still returns early if a
        // buff lock is active.
        isFeaturePauseFrame = false;
        RecoverNormalSpeed();
        Util.setLayer(base.gameObject.transform, 0);
    }

    /// <summary>
    /// 战斗暂停 包括帧数暂停 只能处理一样 以暂停为主
    /// </summary>
    /// <param name="isPause"></param>
    /// <param name="isPauseFrame"></param>
    private void OnBattlePauseEvent(bool isPause, bool isPauseFrame)
    {
        // Only frame pauses are handled; a call with isPauseFrame false changes nothing, and a
        // feature freeze takes priority over them.
        if (!mIsBattleUnit)
            return;
        //当是pause的时候，且当前帧数不是暂停帧数
        if (isPauseFrame && !isFeaturePauseFrame)
        {
            if (isPause)
                PauseSpeed();
            else
                RecoverNormalSpeed();
        }
    }
    #endregion
}
