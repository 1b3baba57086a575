/*
 * Shows a pooled 3D effect inside an image box through its own offscreen camera, rendered after
 * the 2D content in Visit. loadEffect only loads and places the effect, left hidden. playEffect
 * also sets autoPlay and a duration so the effect shows as soon as it arrives. Both share
 * onAbLoadCallback, which parents the object under the camera, moves it to layer 12 and positions
 * it at the box anchor. play activates the effect and, for durations above about a millisecond,
 * schedules a delay action that calls playFinishCallback and destroys the effect.
 */
using System;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.UI;
using Object = UnityEngine.Object;
using UnityEngine;
using System;
using CommonUI.Action;
using CommonUI;


namespace CommonUI.Editor.UI
{
    public class UEImageBox3dEffect : UEImageBoxEx
    {
        public bool autoPlay;
        public float duration;
        public System.Action playFinishCallback;
        public System.Action loadedCallback;
        public GameObject effectObject;
        public Camera camera;
        public Vector3 rotation;
        public bool isHero;

        public UEImageBox3dEffect()
        {
            camera = EffectCameraManager.Instance.NewCamera();
            camera.enabled = false;
        }

        /// <summary>
        /// Centers the anchor on the first sizing only, e.g. 120 by 80 gives (60, 40), so the
        /// effect sits in the middle of the box.
        /// </summary>
        public override void setSize(float w, float h)
        {
            if (this.Bounds == null && this.AnchorPoint.x == 0 && this.AnchorPoint.y == 0)
            {
                this.AnchorPoint.x = w / 2f;
                this.AnchorPoint.y = h / 2f;
            }
            base.setSize(w, h);
        }
        public override void Visit(CommonUI.Display.Graphics g)
        {
            base.Visit(g);
            camera.Render();
        }

        public override void Dispose()
        {
            if (effectObject != null)
            {
                effectObject.SetActive(false);
                Object.Destroy(effectObject);
                effectObject = null;
            }
            EffectCameraManager.Instance.ReleaseCamera(camera);
            camera = null;
            base.Dispose();
        }
        public void loadEffect(string assetBundlePath)
        {
            autoPlay = false;
            ObjectPoolMgr.Instance.Load(assetBundlePath, onAbLoadCallback, ObjectPoolType.ENEMY);
        }

        public void playEffect(string assetBundlePath, float duration)
        {
            autoPlay = true;
            this.duration = duration;
            ObjectPoolMgr.Instance.Load(assetBundlePath, onAbLoadCallback, ObjectPoolType.ENEMY);
        }

        /// <summary>
        /// May run after Dispose has released the camera; the loaded object is then destroyed
        /// instead of attached.
        /// </summary>
        public void onAbLoadCallback(string error, Object target)
        {

            if (error != null || target == null)
            {
                Debuger.LogError(error);
                return;
            }
            if (camera == null)
            {
                Debuger.LogWarning(" camera is null !");
                Object.Destroy(target);
                return;
            }
            effectObject = target as GameObject;
            effectObject.transform.parent = camera.transform;
            effectObject.ChangeLayer(12);

            if (isHero)
                effectObject.AddComponent<AnimaterMono>();
            AdjustPosition();
            // Kept inactive until play, so an effect loaded through loadEffect stays hidden until
            // play is called.
            effectObject.SetActive(false);

            if (autoPlay)
            {
                play();
            }
        }

        public void AdjustPosition()
        {
            Point2D localAnchor = LocalToGlobal(AnchorPoint);
            // Flips UI y into Unity's upward screen y and uses depth 100 for the world conversion.
            Vector3 displayCoord = camera.ScreenToViewportPoint(new Vector3(localAnchor.x, Screen.height - localAnchor.y, 100));
            Vector3 anchor = camera.ViewportToWorldPoint(displayCoord);
            effectObject.transform.position = anchor;
            // Rotate adds to the current orientation, so each call turns the effect by rotation
            // again.
            effectObject.transform.Rotate(rotation);
        }

        public void play()
        {
            effectObject.SetActive(true);
            // A duration of zero or less keeps the effect shown with no finish callback and no
            // destroy.
            if (duration > 0.001)
            {
                DelayAction delayAction = new DelayAction();
                delayAction.Duration = duration;
                delayAction.ActionFinishCallBack = (sender) =>
                {
                    if (playFinishCallback != null)
                    {
                        playFinishCallback();
                    }
                    Object.Destroy(effectObject);
                };
                this.AddAction(delayAction);
            }
        }
    }
}
