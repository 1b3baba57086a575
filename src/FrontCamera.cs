/*
 * Runs a timed feature camera view for a unit in battle. StartFeature notifies the client battle
 * and signals, shows the TransparentBlack overlay, enables this camera and starts a tween. The
 * tween's update callback stores the value it reports in currentTime, and its completion calls
 * OverFeature to undo all of it. totalTime and currentTime together track how much of the running
 * view is left. Battle frame pauses pause or resume that tween.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

/*镜头视角切换*/

public class FrontCamera:NGUIExtraPanel<FrontCamera>{
    /*init*/
    private float totalTime;
    private float currentTime;

    /*static*/
    public static FrontCamera Show()
    {
        FrontCamera frontCamera = CreateShow(true, "FrontCamera", false);
        frontCamera.camera.fieldOfView = Util.battlefieldOfView;
        frontCamera.transform.position = Util.battleCameraPiosition;
        return frontCamera;
    }

    /*public function*/
    public void Reset() {
        totalTime = 0f;
        iTween.Stop(gameObject);
    }

    protected override void starting() {
        base.initialize();
        SignalSlot.BattlePauseEvent += OnBattlePauseEvent;
    }

    protected override void terminate() {
        SignalSlot.BattlePauseEvent -= OnBattlePauseEvent;
        base.terminate();
    }

    public void StartFeature(int unitID, float featureTime) {


        /*逻辑异常时 直接跳出 */
        try {

            if (featureTime <= 0f) {
                return;
            }
            // These notifications go out for every positive featureTime, even when the camera run
            // below is not restarted.
            Util.BattleMgr.clientBattle.FeatureStart(unitID); /*执行客户端逻辑*/
            SignalSlot.ExcFeatureStart(unitID);

            // This is the time left in the running view, and only a longer feature restarts the
            // tween. With totalTime 3 and currentTime 1, 2 seconds are left, so a 1.5 second
            // feature keeps the current run and a 2.5 second one restarts it.
            float offTime = totalTime - currentTime;
            if (featureTime > offTime) {

                TransparentBlack.Instance.Visible = true;
                this.camera.enabled = true;

                totalTime = featureTime;
                currentTime = 0f;

                iTween.Stop(gameObject);
                iTween.TimeTo(gameObject, iTween.Hash("Time", featureTime, "onupdate", "FeatureUpdate", "oncomplete", "OverFeature"));
            }
        }
        catch (Exception ex) {
            Debuger.LogError(ex);
        }
    }

    private void OverFeature() {
        try {
            this.camera.enabled = false;
            totalTime = currentTime = 0f;
            SignalSlot.ExcFeatureOver();
            if (Util.BattleMgr.clientBattle.IsNotNull()) {
                Util.BattleMgr.clientBattle.FeatureOver();
            }

            TransparentBlack.Instance.Visible = false;
        }
        catch (Exception ex) {
            Debuger.LogError(ex);
        }
    }

    private void FeatureUpdate(float time) {
        currentTime = time;
    }
    private void OnBattlePauseEvent(bool isPause, bool isPauseFrame)
    {
        if(isPauseFrame)
        {
            if(isPause)
                iTween.Pause(gameObject);
            else 
                iTween.Resume(gameObject);
        }
    }
}
