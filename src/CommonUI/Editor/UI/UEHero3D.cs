/*
 * Shows a pooled 3D hero model inside a UI image box through its own offscreen camera, and lets
 * the user spin it by dragging and trigger animations by tapping. The constructor takes a camera
 * from EffectCameraManager and disables it, so it renders only when Visit calls Render after the
 * 2D drawing. Show loads the asset asynchronously and places the model under the camera at the
 * box's anchor converted to world space, then AppendEvents installs the touch handlers. Touch
 * begin records the pointer and current yaw, touch move sets a yaw from the horizontal drag, and a
 * click plays an animation only when no drag happened. Dispose destroys the model and hands the
 * camera back.
 */
using System;
using System.Collections.Generic;
using CommonUI.Node;
using CommonUI.Display;
using CommonUI.Gemo;
using CommonUI.UI;
using Object = UnityEngine.Object;
using UnityEngine;
using System;
using CommonUI;


namespace CommonUI.Editor.UI
{
    public class UEHero3D : UEImageBoxEx
    {
        public Camera camera;
        public GameObject heroObject;
        public GameObject actorObject;
        Vector3 modeRotation;
        float orginY;
        bool rotated;
        float mouseX;
        float mouseY;
        float modeRotateY;

        public UEHero3D()
        {
            camera = EffectCameraManager.Instance.NewCamera();
            // A mask of -1 sets every layer bit, so this camera sees all layers; the loaded model
            // is moved to layer 12.
            camera.cullingMask = -1;
            camera.orthographic = true;
            camera.orthographicSize = 2.15f;
            camera.farClipPlane = 1003;
            camera.enabled = false;
            Enable = true;
        }

        /// <summary>
        /// Centers the anchor only on the first sizing, while Bounds is still null and the anchor
        /// is still at the origin. For example, setSize(200, 300) gives an anchor of (100, 150),
        /// and later calls leave it as is.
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

        public void Show(string assetBundlePath, float y)
        {
            loadHero(assetBundlePath, y);
            AppendEvents();
        }

        private void loadHero(string assetBundlePath, float y)
        {

            // The callback runs later and may arrive after Dispose has nulled the camera; in that
            // case the loaded object is destroyed instead of attached.
            ObjectPoolMgr.Instance.Load(assetBundlePath, (error, target) =>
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
                heroObject = target as GameObject;
                heroObject.transform.parent = camera.transform;
                heroObject.ChangeLayer(12);
                heroObject.AddComponent<AnimaterMono>();
				Point2D localAnchor = LocalToGlobal(AnchorPoint);
                // UI y grows downward while Unity screen y grows upward, hence Screen.height minus
                // y. The z of 100 is the depth passed through to ViewportToWorldPoint.
                Vector3 displayCoord = camera.ScreenToViewportPoint(new Vector3(localAnchor.x, Screen.height - localAnchor.y, 100));
                Vector3 anchor = camera.ViewportToWorldPoint(displayCoord);
                // Only x and z come from the anchor; the world height is the y the caller passed
                // to Show.
                heroObject.transform.position = new Vector3(anchor.x, y, anchor.z);
                heroObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                heroObject.transform.localRotation = Quaternion.Euler(0f, 150f, 0f);

                // Seeds the base yaw (150 degrees) that the drag handler offsets from.
                modeRotation = heroObject.transform.localRotation.eulerAngles;
                orginY = modeRotation.y;
                // Plays the win clip, then queues idle after it; taps react only while idle is
                // playing.
                heroObject.animation.Play("f_win", AnimationPlayMode.Mix);
                heroObject.animation.Play("f_idle", AnimationPlayMode.Queue);
                SkinnedMeshRenderer mesh = (heroObject.transform.GetComponentInChildren(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer);
                if (mesh != null)
                {
                    mesh.enabled = true;
                }
                heroObject.SetActive(true);


            }, ObjectPoolType.ENEMY);
        }

        void loadEffect()
        {

            ObjectPoolMgr.Instance.Load("/res/xSanguo/effect/huoquwujiang_nanhuahuanjing1.assetBundles", (string err, Object obj) =>
            {

                GameObject go = (GameObject)obj;
                Transform trans = go.transform;

                trans.parent = camera.transform;
                go.ChangeLayer(12);

                trans.localPosition = new Vector3(0f, 0f, 1000f);
                trans.localScale = new Vector3(1f, 1f, 1f);
                trans.localRotation = Quaternion.Euler(0f, 0f, 0f);
                actorObject = go;
            }, ObjectPoolType.ENEMY);

        }

        public void AppendEvents()
        {
            string[] animNames = new string[] {
                "f_attack01",
                "f_attack02",
                "f_win"
            };
            // The click closure captures animId, so it persists across clicks and cycles through
            // the three names in order.
            int animId = 0;

            this.OnTouchClick = (CommonUI.Node.DisplayNode node) =>
            {
                // A touch that has moved more than 5 pixels horizontally counts as a drag, so its
                // release plays nothing.
                if (rotated)
                {
                    return;
                }
                if (heroObject && heroObject.animation.IsPlaying("f_idle"))
                {

                    // Skips one entry the model does not have. The next entry is not checked, and
                    // animId wraps back to the start here.
                    if (!UIUtils.ActionExist(heroObject.animation, animNames[animId]))
                        animId = (animId + 1) % animNames.Length;
                    heroObject.animation.CrossFade(animNames[animId]);
                    heroObject.animation.CrossFadeQueued("f_idle");
                    animId++;
                    if (animId >= animNames.Length)
                        animId = 0;
                }
            };
            this.OnTouchBegin = (CommonUI.Node.DisplayNode node) =>
            {
                if (heroObject)
                {
                    mouseX = Input.mousePosition.x;
                    mouseY = Input.mousePosition.y;
                    modeRotation = heroObject.transform.localRotation.eulerAngles;
                    orginY = modeRotation.y;
                    rotated = false;
                }
            };
            this.OnTouchMove = (CommonUI.Node.DisplayNode node) =>
            {
                if (heroObject)
                {
                    Vector3 v = heroObject.transform.localRotation.eulerAngles;
                    heroObject.transform.localRotation = Quaternion.Euler(v.x, v.y, v.z);
                    // The offset is measured from the touch-begin x rather than the previous move,
                    // so each move sets an absolute yaw. For example, a start of 150 and a 100 px
                    // drag to the right gives 150 - 90 = 60.
                    float tx = Input.mousePosition.x - mouseX;

                    if (Mathf.Abs(tx) > 5)
                    {
                        rotated = true;
                    }
                    modeRotateY = orginY - tx * 0.9f;
                    // Keeps the yaw in [-180, 180). For example, 150 plus a 100 px drag to the
                    // left gives 240, which becomes -120.
                    if (modeRotateY >= 180)
                        modeRotateY -= 360;
                    if (modeRotateY < -180)
                        modeRotateY += 360;
                    heroObject.transform.localRotation = Quaternion.Euler(modeRotation.x, modeRotateY, modeRotation.z);
                }
            };
        }

        public override void Dispose()
        {
            if (heroObject != null)
            {
                heroObject.SetActive(false);
                Object.Destroy(heroObject);
                heroObject = null;
            }
            // The camera is released even if the model never loaded. Setting it to null makes a
            // late load callback discard its object.
            EffectCameraManager.Instance.ReleaseCamera(camera);
            camera = null;
            base.Dispose();
        }

        /// <summary>
        /// Sets the layer on the target and then, depth-first, on every descendant.
        /// </summary>
        public void changeLayer(GameObject target, int layer)
        {
            target.layer = layer;
            for (int i = 0; i < target.transform.childCount; i++)
            {
                Transform child = target.transform.GetChild(i);
                changeLayer(child.gameObject, layer);
            }
        }
    }
}
