/*
 * Holds one pending asset request against a bundle. The bundle loader calls LoadAsset with the
 * bundle and its error text. LoadAsset fills an ABLoaderCBArg and then reports the error, loads
 * the asset synchronously, or starts AsyncLoadAsset on the ABLoadMgr component. The callback
 * receives the result in each case. lcba is shared between LoadAsset and the coroutine.
 */
using UnityEngine;
using System.Collections;
using System;

public class ABLoaderAssetTask
{
    public string resName;
    public string fileName;
    public Type type;
    public ABLoaderCallBack callBack;

    ABLoaderCBArg lcba;

    public ABLoaderAssetTask(string resName, string fileName, Type type, ABLoaderCallBack callBack)
    {
        this.resName = resName;
        this.fileName = fileName;
        
        this.type = type;

        this.callBack = callBack;
    }
    private bool IsAsyncAsset
    {
        get
        {
            // Only the second half of the mode name matters here: ASYNC_ASYNC and SYNC_ASYNC load
            // the asset asynchronously.
            switch (Util.BattleMgr.loaderAsyncType)
            {
                case LoaderAsyncType.ASYNC_ASYNC:
                case LoaderAsyncType.SYNC_ASYNC:
                    return true;
                case LoaderAsyncType.SYNC_SYNC:
                case LoaderAsyncType.ASYNC_SYNC:
                default:
                    return false;
            }
        }
    }

    public void LoadAsset(AssetBundle assetBundle, string error)
    {
        // Exceptions from loading or from the callback are logged here, so the loader's queue loop
        // goes on to the next task.
        try
        {
            // With no callback, nothing is loaded and the request is dropped after the log.
            if (callBack == null)
            {
                Debuger.LogError(string.Format("LoadAsset resName = {0},callback is null .", resName));
                return;
            }
            lcba = new ABLoaderCBArg();
            lcba.resName = resName;
            lcba.fileName = fileName;
            lcba.error = error;

            // On a bundle error the callback still runs, with both asset and assetBundle null.
            if (lcba.error != null)
            {
                lcba.asset = null;
                lcba.assetBundle = null;
            }
            else
            {
                lcba.assetBundle = assetBundle;

                if (IsAsyncAsset)
                {
                    ABLoadMgr.Instance.StartCoroutine(AsyncLoadAsset());
                    // Returns so the callback is not called twice; the coroutine calls it when the
                    // load ends.
                    return;
                }

                lcba.asset = assetBundle.Load(fileName, type);
                if (lcba.asset == null)
                {
					// A missing asset is reported through error, and the callback still runs.
					lcba.error = string.Format("assetBundle.mainAsset.name={0}, Load{1} failure .", assetBundle.mainAsset.name, resName);
                }
            }
            callBack(lcba); //Asset  回调
        }
        catch (Exception ex)
        {
            Debuger.LogError(ex);
        }
    }
    /// <summary>
    /// Runs outside LoadAsset's try block, so exceptions here, including from the callback, are not
    /// caught by it.
    /// </summary>
    private IEnumerator AsyncLoadAsset()
    {
        AssetBundleRequest requestAsset = lcba.assetBundle.LoadAsync(fileName, type);
        yield return requestAsset;
        lcba.asset = requestAsset.asset;

        if (lcba.asset == null)
        {
            lcba.error = string.Format("assetBundle.mainAsset.name={0}, dosen\'t contain {1}  .", lcba.assetBundle.mainAsset.name, resName);
            // 在目前的AB资源包中无法找到相应资源...帮助我们加查是打包工具的错误或不会.
        }
        callBack(lcba); //Asset  回调
    }
}
