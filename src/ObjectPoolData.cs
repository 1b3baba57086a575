/*
 * Holds one named resource that is loaded through ABLoadMgr and hands out instances of it. Load
 * starts one asynchronous load. When it completes, it records the error and asset, runs the queued
 * LoadAsset and LoadObjectPoolData callbacks, and then unloads the bundle mirror. A callback
 * registered after loading has finished, or after it failed, runs at once instead of being queued.
 * For GameObject resources, Apply reuses instances returned through Release before cloning new
 * ones under a shared hidden root, while the ApplyGameObject overloads clone fresh copies that the
 * buffer never sees. Dispose unloads the mirror, destroys the buffered instances and drops the
 * asset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ObjectPoolData
{
    /// <summary>
    /// 资源名称
    /// </summary>
    public string resName = string.Empty;
    /// <summary>
    /// 对象类型
    /// </summary>
    private Type type;
    /// <summary>
    /// 预加载的资源
    /// </summary>
    private UnityEngine.Object asset;
    /// <summary>
    /// gameObject 缓冲列表
    /// </summary>
    private List<GameObject> bufferList = new List<GameObject>();
    /// <summary>
    /// Group tag that ObjectPoolMgr uses to remove or verify pools by type; it defaults to ENEMY.
    /// </summary>
    public ObjectPoolType objectPoolType = ObjectPoolType.ENEMY;
    /// <summary>
    /// Load sets this and nothing here clears it, so a pool requests its resource at most once.
    /// </summary>
    private bool isLoading;
    //加载回调
    List<ObjectPoolLoadCallBack> callBackList = new List<ObjectPoolLoadCallBack>();
    /// <summary>
    /// Waiters that want the pool itself rather than an instance; they are invoked and cleared in
    /// OnLoadedInit.
    /// </summary>
    List<ObjectPoolDataLoadCallBack> callBackObjectPoolDataList = new List<ObjectPoolDataLoadCallBack>();

    /// <summary>
    /// Set in the constructor for every name that does not contain "sound"; only these pools
    /// buffer, clone or accept released instances.
    /// </summary>
    private bool isGameObject;
    /// <summary>
    /// assetBundle 是否卸载镜像
    /// </summary>
    private bool isUnloadMirror;

    /// <summary>
    /// Error text from the loader callback; null after a successful load, and IsCanClone refuses to
    /// clone while it is set.
    /// </summary>
    private string error;
    /// <summary>
    /// Bundle reported by the loader; UnloadMirror clears it once the mirror has been unloaded
    /// after a successful load.
    /// </summary>
    public AssetBundle assetBundle;
    public ObjectPoolData(string resName, ObjectPoolType objectPoolType = ObjectPoolType.ENEMY)
    {
        this.resName = resName;
        this.objectPoolType = objectPoolType;
        // The type is chosen by substring, so a name such as "ui/sound/click" loads as AudioClip
        // and every other name loads as GameObject.
        if (resName.Contains("sound"))
        {
            type = typeof(AudioClip);
        }
        else
        {
            type = typeof(GameObject);
            isGameObject = true;
        }
    }

    /// <summary>
    /// Shared parent for pooled instances, found on first access and then deactivated, so anything
    /// parented under it is hidden.
    /// </summary>
    private static GameObject objectPoolRoot = null;
    static GameObject ObjectPoolRoot
    {
        get
        {
            if (objectPoolRoot == null)
            {
                objectPoolRoot = Util.GetRoot("ConstantPool");
                objectPoolRoot.SetActive(false);
            }
            return objectPoolRoot;
        }
    }

    /// <summary>
    /// asset 是否被加载成功
    /// </summary>
    bool IsLoaded { get { return asset.IsNotNull(); } }
    /// <summary>
    /// Checks, in order, a load error, a missing asset and a non-GameObject type, and logs the
    /// first one that fails; the ApplyGameObject overloads clone only when all three pass.
    /// </summary>
    public bool IsCanClone
    {
        get
        {
            if (error.IsNotNull())
            {
                Debuger.LogError(error);
                return false;
            }
            if (IsLoaded == false)
            {
                Debuger.LogError("not loaded asset is null .");
                return false;
            }

            if (!isGameObject)
            {
                Debuger.LogError("type is not GameObject , can't clone .");
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// 资源加载参数
    /// </summary>
    public void Load()
    {
        // Repeated calls return here, so several callers sharing one pool start a single load.
        if (isLoading)
        {
            return;
        }
        isLoading = true;

        // The completion order matters: state is recorded first, then the queued callbacks run
        // (they call Apply, which needs the asset), and only then is the mirror unloaded.
        ABLoadMgr.Instance.LoadRes(resName, type, lcba =>
        {
            OnABLoaded(lcba);
            OnLoadedInit();
            UnloadMirror();
        });
    }
    void OnABLoaded(ABLoaderCBArg lcba)
    {
        try
        {
            // error is stored even when loading fails, so later LoadAsset and LoadObjectPoolData
            // calls receive it immediately.
            error = lcba.error;
            assetBundle = lcba.assetBundle;
            if (lcba.error != null)
            {
                Debuger.LogError(error);
                return;
            }
            asset = lcba.asset;
            asset.name = resName;
        }
        catch (Exception e)
        {
            // Exceptions are logged with the resource name instead of being rethrown, so the
            // remaining completion steps in the Load callback still run.
            Debuger.LogError(resName + e);
        }
    }
    void OnLoadedInit()
    {
        // Each queued instance callback gets its own object from Apply; if Apply returns null
        // without a load error, a substitute message is passed, so no caller receives null
        // together with a null error.
        foreach (var item in callBackList)
        {
            var _error = error;
            var _mono = Apply();
            if (_mono == null && _error == null)
            {
                _error = "targert is null .";
            }
            item.Invoke(_error, _mono);
        }
        foreach (var item in callBackObjectPoolDataList)
        {
            item.Invoke(error, this);
        }
        // The lists are cleared after use; later registrations are answered straight away because
        // the pool is then loaded or carries an error.
        callBackList.Clear();
        callBackObjectPoolDataList.Clear();
    }
    /// <summary>
    /// //当资源加载成功就回调给外界
    /// </summary>
    public void LoadAsset(ObjectPoolLoadCallBack callBack)
    {
        if (callBack == null)
        {
            return;
        }
        // If loading has finished, either with an error or with an asset, the callback is answered
        // now; otherwise it waits for OnLoadedInit.
        if (error.IsNotEmpty() || IsLoaded)
        {
            callBack(error, Apply());
        }
        else
        {
            callBackList.Add(callBack);
        }
    }

    /// <summary>
    /// 当资源加载成功就回调给外界 ，这个 ObjectPoolData 是被加载了的
    /// </summary>
    /// <param name="callBack"></param>
    public void LoadObjectPoolData(ObjectPoolDataLoadCallBack callBack)
    {
        if (callBack == null)
        {
            return;
        }
        if (error.IsNotEmpty() || IsLoaded)
        {
            callBack(error, this);
        }
        else
        {
            callBackObjectPoolDataList.Add(callBack);
        }
    }

    /// <summary>
    /// 卸载 ab 里面的镜像
    /// </summary>
    public void UnloadMirror()
    {
        // After a failed load, the loader's mirror is released on every call, and isUnloadMirror
        // is not set.
        if (error.IsNotEmpty())
        {
            ABLoadMgr.Instance.UnLoadMirror(resName);
            return;
        }

        if (IsLoaded == false)
        {
            Debuger.LogWarning(resName + " not instanceed can't UnloadNirror.");
            return;
        }
        // After a successful load the mirror is unloaded only once, while the asset itself stays
        // in memory for cloning.
        if (isUnloadMirror)
        {
            return;
        }

        isUnloadMirror = true;
        ABLoadMgr.Instance.UnLoadMirror(resName);

        assetBundle = null;
    }

    /// <summary>
    /// For GameObject pools this takes the first buffered instance or, when the buffer is empty,
    /// clones the asset under the hidden root. For other types it returns the asset itself. It logs
    /// and returns null when nothing is loaded. Buffered instances come back still parented under
    /// the hidden root.
    /// </summary>
    public UnityEngine.Object Apply()
    {
        if (IsLoaded)
        {
            if (isGameObject)
            {
                GameObject asset;
                // Example: after two Release calls the buffer holds [a, b], so Apply returns a and
                // leaves [b].
                if (bufferList.Count <= 0)
                {
                    asset = GameObject.Instantiate(this.asset) as GameObject;
                    asset.name = resName;
                    asset.transform.parent = ObjectPoolRoot.transform;
                }
                else
                {
                    asset = bufferList[0];
                    bufferList.Remove(asset);
                }  
                return asset;
            }
            else
            {
                return this.asset;
            }
        }
        else
        {
            Debuger.LogError("not instanced or load resource failed asset is null ." + resName);
        }
        return null;
    }

    /// <summary>
    /// Returns a fresh clone on every call; it is neither taken from nor added to the buffer, and
    /// unlike the positioned overload it keeps the clone's default name.
    /// </summary>
    public GameObject ApplyGameObject()
    {
        if (IsCanClone)
        {
            var obj = GameObject.Instantiate(this.asset) as GameObject;
            obj.ChangeAnimationCullingType();
            return obj;
        }
        return null;
    }

    public GameObject ApplyGameObject(Vector3 position)
    {
        return ApplyGameObject(position, Quaternion.identity);
    }

    public GameObject ApplyGameObject(Vector3 position, Quaternion rotation)
    {
        if (IsCanClone)
        {
            var obj = GameObject.Instantiate(this.asset, position, rotation) as GameObject;
            obj.name = resName;
            obj.ChangeAnimationCullingType();
            return obj;
        }
        return null;
    }

    /// <summary>
    /// Returns null if the parent is missing or cloning fails; otherwise the clone becomes a child
    /// of the parent, and when isChangeParentName is true the parent is renamed to resName as well.
    /// </summary>
    public GameObject ApplyGameObject(GameObject parent , bool isChangeParentName = true)
    {
        if (parent.IsNull())
        {
            Debuger.LogError("parent is null .");
            return null;
        }

        // The clone is created at the parent's world position before it is reparented and its
        // transform is normalised against the parent.
        var agentVirtualObj = ApplyGameObject(parent.transform.position, Quaternion.identity);
        if (agentVirtualObj.IsNull())
        {
            return null;
        }
        agentVirtualObj.name = resName;
        if(isChangeParentName)
        {
            parent.name = resName;
        }
        
        agentVirtualObj.transform.parent = parent.transform;
        TransformExtensions.NormalizeReferParent(agentVirtualObj.transform);

        return agentVirtualObj;
    }


    /// <summary>
    /// 释放对象
    /// </summary>
    /// <param name="target"></param>
    public void Release(GameObject target)
    {
        // A released object is moved under the hidden root, which deactivates it in the hierarchy,
        // and is queued for Apply to reuse; non-GameObject pools ignore the call.
        if (isGameObject && target.IsNotNull())
        {
            target.transform.parent = ObjectPoolRoot.transform;
            bufferList.Add(target);
        }
    }

    /// <summary>
    /// 释放所有池子资源 ，引用都不能持有了
    /// </summary>
    public void Dispose()
    {
        // The mirror is unloaded first and then the buffered instances are destroyed; instances
        // still held by callers are not touched.
        UnloadMirror();
        foreach (var item in bufferList)
        {
            UnityEngine.GameObject.Destroy(item);
        }
        bufferList.Clear();

        if (IsLoaded)
        {
            // Resources.UnloadAsset is called only when IsCanUnloadAsset allows it, but the
            // reference is dropped in both cases.
            if (asset.IsCanUnloadAsset())
            {
                Resources.UnloadAsset(asset);
            }
            asset = null;
        }
    }
}
