/*
 * Moves the GameObject that the action's getData returns to local position (TargetX, TargetY, 0)
 * over Duration seconds, using a DOTween tween started in onStart. The tween's completion callback
 * sets IsSureEnd, which IsEnd returns, so the action reports finished only after the move
 * completes. onUpdate does no per-frame work.
 */
using System;
using CommonUI.Action;
using DG.Tweening;
using UnityEngine;

/// <summary>
///通知列表滑动结束
/// </summary>
public class MoveRoundAction : ActionBase
{
    public float Duration = 1f;
    /// <summary>
    /// Passed to TransitionsTypeClass.GetEase to pick the tween's easing curve.
    /// </summary>
    public int TransitionsType;
    public float TargetX;
    public float TargetY;

    public MoveRoundAction()
    { 
        
    }

    public override void onUpdate(CommonUI.Action.IActionCompment action, float delta)
    {
        
    }

    public override void onStart(CommonUI.Action.IActionCompment action)
    {
        (action.getData() as GameObject).transform.DOLocalMove(new Vector3(TargetX, TargetY, 0),
            Duration).SetEase(TransitionsTypeClass.GetEase(TransitionsType)).SetAutoKill(true).OnComplete(() =>
                                                                                                             {
                                                                                                                 IsSureEnd = true;
                                                                                                             });
    }

    public override bool IsEnd()
    {
        return IsSureEnd;
    }

    public override string GetActionType()
    {
        return ACTIONTYPE;
    }


    /// <summary>
    /// new hides the inherited ACTIONTYPE, so GetActionType returns this class's identifier.
    /// </summary>
    new public const string ACTIONTYPE = "MoveRoundAction";

}
