/*
 * Holds a single transparent black scene object for the shared Instance, loaded once from a fixed
 * asset bundle through ObjectPoolMgr when PreGameObject is called. Visible may be set at any time:
 * it is stored and applied at once if the object exists, otherwise when the load callback runs,
 * which also moves the object to layer 10.
 */
using    System;
using    UnityEngine;

public class TransparentBlack {

    public static readonly TransparentBlack Instance = new TransparentBlack();
    
    public GameObject gameObject = null;

    #region Visible
    private bool visible = false;
    public bool Visible {
        get {
            return visible;
        }

        set {
            visible = value;
            OnEnableChange();
        }
    }

    private void OnEnableChange() {
        if (gameObject != null) {
            gameObject.SetActive(visible);
        }
    }
    #endregion

    public bool IsValidate {
        get {
            return gameObject != null;
        }
    }

    public void PreGameObject() {
        if (IsValidate == false)
        {
            ObjectPoolMgr.Instance.Load(
                "/res/xSanguo/scene/black_transparent.assetBundles",
                delegate (string error, UnityEngine.Object target) {
                    if (error != null) {
                        Debuger.LogError(error);
                        return;
                    }
                    //有可能被快速销毁，但是加载异步执行，导致目标被遗忘。
                    if (IsValidate) {
                        //那么我们需要默默的立即销毁。
                        GameObject.Destroy(target);
                        return;
                    }

                    gameObject = target as GameObject;
                    // Detaching from any parent makes the loaded object a scene root.
                    gameObject.transform.parent = null;

                    if (TransparentBlack.Instance.IsValidate) {
                        // Passes the object's root transform with layer 10.
                        Util.setLayer(TransparentBlack.Instance.gameObject.transform, 10, false);
                    }

                    // Applies a Visible value that was set while the load was still pending.
                    Instance.OnEnableChange();
                }, ObjectPoolType.CONSTANT);
        }
    }
}
