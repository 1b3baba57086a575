/*
 * Loads one asset bundle once and serves any number of asset requests against it. Load queues a
 * task and, the first time, starts LoadAB as a coroutine on the ABLoadMgr component. LoadAB
 * fetches the bundle through the MPQ driver (async or immediate) or through WWW, marks it loaded
 * and then drains the queue. It hands each task the bundle and the current Error text. Requests
 * that arrive while loading wait in the queue; those arriving after the load run at once. Dispose
 * unloads the bundle but leaves objects already loaded from it alive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ABLoaderAssetBundle 
{
    private string resName;
    private WWW www;
    private AssetBundleCreateRequest assetBundleMpq;
    private AssetBundle ab;
    List<ABLoaderAssetTask> loadAssetTaskList = new List<ABLoaderAssetTask>();
    /// <summary>
    /// Set when LoadAB starts and never cleared, so the coroutine is started at most once per
    /// instance.
    /// </summary>
    private bool IsInLoading; // 协同加载
    /// <summary>
    /// Set after the fetch even when it failed, so queued tasks receive the error instead of
    /// waiting.
    /// </summary>
    private bool IsLoaded;   // 是否已经加载
    public ABLoaderAssetBundle(string resName)
    {
        this.resName = resName;
    }

    string ResName
    {
        get
        {
            if(isUseMPQ)
            {
                return "mpq:///StreamingAssets/Android" + resName;
            }
            else
            {
                string path = ProjectSystem.PathGamAssetsBundle;
                // When the base path is under StreamingAssets, the "/res/xSanguo" part is removed
                // from the name before it is appended.
                bool b = path.Contains("StreamingAssets");
                if(b)
                    return path + resName.Replace("/res/xSanguo", string.Empty);
                else
                    return path + resName;
            }
        }
    }

    /// <summary>
    /// Null means the bundle is usable; any other value is passed to every task as its error.
    /// </summary>
    string Error
    {
        get
        {
            if (isUseMPQ)
            {
                if (assetBundleMpq == null)
                {
                    // The immediate MPQ branch never sets assetBundleMpq, so success is judged
                    // from ab alone.
                    return ab != null ? null : ResName + " mpq return null";
                }
                if(assetBundleMpq.isDone && assetBundleMpq.assetBundle == null)
                {
                    return ResName + " AssetBundle == null";
                }
                return null;
            }
            else
            {
                if (www == null)
                {
                    return ResName + " WWW is empty";
                }
                if (www.error != null)
                {
                    return ResName + " " + www.error;
                }
                if (www.isDone && www.assetBundle == null)
                {
                    return ResName + " AssetBundle == null";
                }
                return null;
            }
        }
    }

    bool isUseMPQ
    {
        get
        {
            return Util.BattleMgr.LOADER_SOURCE_TYPE == LoaderSourceType.MPQ;
        }
    }
    bool isAsyncAB
    {
        get
        {
            // Only the first half of the mode name matters here: ASYNC_ASYNC and ASYNC_SYNC load
            // the bundle asynchronously. The second half is read by ABLoaderAssetTask for the
            // asset load.
            switch (Util.BattleMgr.loaderAsyncType)
            {
                case LoaderAsyncType.ASYNC_ASYNC:
                case LoaderAsyncType.ASYNC_SYNC:
                    return true;
                case LoaderAsyncType.SYNC_ASYNC:
                case LoaderAsyncType.SYNC_SYNC:
                default:
                    return false;
            }
        }
    }
    public void Load(string fileName, Type type, ABLoaderCallBack callBack)
    {
        ABLoaderAssetTask lat = new ABLoaderAssetTask(resName, fileName, type, callBack);
        loadAssetTaskList.Add(lat);
        // Trace: the first call starts LoadAB, a second call during the load only queues, and a
        // call after IsLoaded drains the queue at once, which then holds just the new task.
        if (!IsInLoading)
        {
            ABLoadMgr.Instance.StartCoroutine(LoadAB());
        }
        else
        {
            if (IsLoaded)
            {   // 已经加载，现在是从等待队列中回调
                DoLoadAssetTaskList();
            }
        }
    }
    private IEnumerator LoadAB()
    {
        IsInLoading = true;
        if (isUseMPQ)
        {
            if (isAsyncAB)
            {
                assetBundleMpq = CommonUI_Unity3D.Impl.UnityDriver.UnityInstance.LoadAssetBundle(ResName);

                // Yielding an AsyncOperation resumes the coroutine once the request has finished.
                yield return assetBundleMpq;

                if (assetBundleMpq == null)
                {
                    Debuger.LogError("MPQ UnityDriver.UnityInstance.LoadAssetBundle failure url " + ResName);
                }
                else
                {
                    ab = assetBundleMpq.assetBundle;
                }
            }
            else
            {
                ab = CommonUI_Unity3D.Impl.UnityDriver.UnityInstance.LoadAssetBundleImmediate(ResName);

            }
            if (ab == null)
            {
                Debuger.LogWarning("MPQ cant't load ResName = " + ResName);
            }
        }
        else
        {
            www = new WWW(ResName);
            yield return www;
            if (www.error == null)
            {
                ab = www.assetBundle;
            }
            else
            {
                Debuger.LogError(www.error);
            }
        }

        IsLoaded = true;
        // Runs on success and failure alike; each task gets ab and decides from Error what to
        // report.
        DoLoadAssetTaskList();
    }
    private void DoLoadAssetTaskList()
    {
        // Each task is removed before it is called, and index is stepped back, so the loop always
        // takes the head. Tasks queued by a callback during the loop are also handled.
        for (int index = 0; index < loadAssetTaskList.Count; index++)
        {
            ABLoaderAssetTask lat = loadAssetTaskList[index];
            loadAssetTaskList.RemoveAt(index);
            index--;
            lat.LoadAsset(ab, Error);
        }
        loadAssetTaskList.Clear();
    }

	public void Dispose()
	{
        if (isUseMPQ)
        {
            if (assetBundleMpq == null) return;

            if (assetBundleMpq.assetBundle != null)
            {
                // Unload(false) frees the bundle's data but keeps assets already loaded from it.
                assetBundleMpq.assetBundle.Unload(false);
                assetBundleMpq = null;
            }
            assetBundleMpq = null;
        }
        else
        {
            if (www == null) return;
            if (www.error != null)
            {
                Debug.Log(www.error);
                return;
            }
            if (www.assetBundle != null)
            {
                // Unload(false) here also leaves already loaded assets in place before the WWW is
                // disposed.
                www.assetBundle.Unload(false);
            }
            www.Dispose();

            www = null;
        }
	}
}
