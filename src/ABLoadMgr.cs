/*
 * Lazily creates a hidden singleton component that keeps one bundle loader per resource path and
 * sends asset requests to it; the loaders also run their coroutines on this component. LoadRes
 * derives the file name from the path and passes both to Load, which creates the pool entry on
 * first use. UnLoadMirror disposes that entry and drops it, so the next request for the path loads
 * the bundle again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// AB包加载管理器
/// 公共资源，
/// </summary>
public class ABLoadMgr : MonoBehaviour
{
    private static GameObject _gameObject;
    private static ABLoadMgr mInstance = null;
    public static ABLoadMgr Instance
    {
        get
        {
            // The GameObject check also catches a destroyed host, because Unity's overloaded null
            // test is true after Destroy, so a fresh host and component are built.
            if (mInstance == null || _gameObject == null)
            {
                _gameObject = new GameObject("ABLoadMgr");
                mInstance = _gameObject.AddComponent<ABLoadMgr>();
            }
            return mInstance;
        }
    }

    public static ABLoadMgr GetInstance()
    {
        return Instance;
    }

    readonly Dictionary<string, ABLoaderAssetBundle> resABPool = new Dictionary<string, ABLoaderAssetBundle>();
    
    public void LoadRes(string resName, Type type, ABLoaderCallBack callBack)
    {
        if (resName.IsNullOrEmpty())
        {
            Debuger.LogError("");
            return;
        }
        
        int index = resName.LastIndexOf('/')+1;
        // Keeps the text after the last slash minus its final 13 characters; for "ui/" followed by
        // "hero" and a 13-character suffix, index is 3 and last is 4, giving "hero". A path
        // shorter than that makes Substring throw.
        int last =  resName.Length-index - 13;
        string fileName = resName.Substring(index, last);

        Load(resName, fileName, type, callBack);
    }
    

    private void Load(string resName, string fileName, Type type, ABLoaderCallBack callBack)
    {
        // Requests for the same path share one loader, so they queue on a single bundle load.
        if (!resABPool.ContainsKey(resName))
        {
            resABPool[resName] = new ABLoaderAssetBundle(resName);
        }
        resABPool[resName].Load(fileName, type, callBack);
    }

    public void UnLoadMirror(string resName)
    {
        if (resABPool.ContainsKey(resName))
        {
            resABPool[resName].Dispose();
            resABPool.Remove(resName);
        }
    }
}

public class ABLoaderCBArg
{
    public string resName;
    public AssetBundle assetBundle;
    public string fileName;
    public UnityEngine.Object asset;
    public string error;
}
