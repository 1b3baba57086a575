/*
 * Keeps one background object for the shared Instance. PreLoadBgMap loads it asynchronously by
 * resource name from ObjectPoolMgr and destroys the previous object when the name changes. Visible
 * can be set before or after loading, because the load callback reapplies the stored flag.
 */
using System;
using UnityEngine;

public class RuntimeBgMap {
    
    public static readonly RuntimeBgMap Instance = new RuntimeBgMap();
    
    GameObject gameObject = null;

    string resName = null;
    
    #region Visible
    bool visible = false;

    public bool Visible {
        get {
            return visible;
        }

        set {
            visible = value;
            OnEnableChange();
        }
    }

    void OnEnableChange() {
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

    public void PreLoadBgMap(string resName) {
        // Replacement needs both the stored name and the new name to be non-empty and different;
        // calling again with the same name, or with an empty one, keeps the current object.
        if (string.IsNullOrEmpty(this.resName) == false
            && string.IsNullOrEmpty(resName) == false
            && this.resName != resName) //当resName不一样的时候，释放已经创建的资源
        {
            GameObject.Destroy(gameObject);
            gameObject = null;
            this.resName = resName;
        }

        if (IsValidate == false) {
            this.resName = resName;
            ObjectPoolMgr.Instance.Load(resName,
                delegate (string error, UnityEngine.Object target) {
                    if (error != null) {
                        Debuger.LogError(error);
                        return;
                    }

                    gameObject = target as GameObject;
                    gameObject.transform.parent = null;
                    Instance.OnEnableChange();
                }, ObjectPoolType.CONSTANT);
        }
    }
}
