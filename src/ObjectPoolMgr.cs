/*
 * Lazily created singleton that maps each resource name to one ObjectPoolData. PreLoad,
 * PreloadResProgress, Load and LoadObjecPoolData create and start a pool the first time a name is
 * used, reuse it afterwards, and pass callers' callbacks on to it. Release sends instances back to
 * their pool by name and destroys those that have no pool. Remove, RemoveType, CheckVerify and
 * Dispose dispose pools and delete their entries; the list forms then call
 * Resources.UnloadUnusedAssets. The UnLoadMirror overloads forward to the pools.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ObjectPoolMgr
{
    /// <summary>
    /// ResourceLoader映射池
    /// </summary>
    Dictionary<string, ObjectPoolData> mapDic = new Dictionary<string, ObjectPoolData>();

    static ObjectPoolMgr instance = null;
    public static ObjectPoolMgr Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ObjectPoolMgr();
            }
            return instance;
        }
    }


    /// <summary>
    /// Removes null entries and every pool of the given type whose name is not in resNameList,
    /// while pools of other types stay. Example: with OUR pools a and b and list [a], only b is
    /// removed. A null or empty list removes nothing.
    /// </summary>
    public void CheckVerify(List<string> resNameList , ObjectPoolType objectPoolType = ObjectPoolType.OUR)
    {
        if(resNameList.IsNullOrEmpty())
        {
            return;
        }

        var unVerifyKeyList = new List<string>();
        foreach (var item in mapDic)
        {
            if (item.Value == null || item.Value.objectPoolType == objectPoolType && !resNameList.Contains(item.Key))
            {
                unVerifyKeyList.Add(item.Key);
            }
        }

        Remove(unVerifyKeyList);
    }

    public void PreLoad(string resName , ObjectPoolType objectPoolType = ObjectPoolType.ENEMY)
    {
        if (resName.IsNullOrEmpty())
        {
            return;
        }

        if (!mapDic.ContainsKey(resName))
        {
            var objectPoolData = new ObjectPoolData(resName, objectPoolType);
            mapDic[resName] = objectPoolData;
            objectPoolData.Load();
        }
    }

    /// <summary>
    /// Reports progress as finished/total, counting only names not already pooled. Unique is
    /// applied to the caller's list, and pooled names are then removed from that same list in
    /// place. If no names remain, progress 1 is reported at once.
    /// </summary>
    public void PreloadResProgress(List<string> resNameList, Action<float> callbackProgress, ObjectPoolType objectPoolType = ObjectPoolType.ENEMY)
    {
        if (resNameList.IsNull())
        {
            if (callbackProgress != null)
            {
                callbackProgress(1f);
            }
            UnityEngine.Debug.Log("resNameList is null . ");
            return;
        }
        resNameList.Unique();
        for (int i = 0; i < resNameList.Count; i++)
        {
            if (mapDic.ContainsKey(resNameList[i]))
            {
                resNameList.RemoveAt(i);
                // i steps back so that the element shifted into slot i is also checked.
                i--;
            }
        }

        if (resNameList.IsNullOrEmpty())
        {
            if (callbackProgress != null)
            {
                callbackProgress(1f);
            }
            UnityEngine.Debug.Log("resNameList is empty . ");
            return;
        }

        int index = 0;
        int count = resNameList.Count;
        foreach (var resName in resNameList)
        {
            var objectPoolData = new ObjectPoolData(resName, objectPoolType);
            mapDic[resName] = objectPoolData;
            // Load runs before LoadObjectPoolData, so a load that completes within Load gets its
            // progress callback answered immediately instead of queued.
            objectPoolData.Load();
            objectPoolData.LoadObjectPoolData((error, objectPoolData1) =>
            {
                index++;
                // Multiplying by 1f forces float division; with count 3 the reports are 0.333,
                // 0.667 and 1, in the order the loads complete.
                float progress = 1f * index / count;
                if (callbackProgress != null)
                {
                    callbackProgress(progress);
                }
            });
        }
    }

    /// <summary>
    /// 预加载资源，提前实例化到池中
    /// </summary>
    public void Load(string resName, ObjectPoolLoadCallBack callBack = null, ObjectPoolType objectPoolType = ObjectPoolType.ENEMY)
    {
        // Finds, or creates and starts, the pool and then asks it for an instance; LoadAsset
        // ignores a null callBack, so a call without one only starts the load.
        ObjectPoolData objectPoolData;
        if (isContain(resName))
        {
            objectPoolData = mapDic[resName];
        }
        else
        {
            objectPoolData = new ObjectPoolData(resName, objectPoolType);
            mapDic[resName] = objectPoolData;
            objectPoolData.Load();
        }
        objectPoolData.LoadAsset(callBack);
    }

    /// <summary>
    /// Does the same lookup as Load, but the callback receives the pool itself, so the caller can
    /// pick Apply or one of the ApplyGameObject overloads.
    /// </summary>
    public void LoadObjecPoolData(string resName, ObjectPoolDataLoadCallBack callBack = null, ObjectPoolType objectPoolType = ObjectPoolType.ENEMY)
    {
        ObjectPoolData objectPoolData;
        if (isContain(resName))
        {
            objectPoolData = mapDic[resName];
        }
        else
        {
            objectPoolData = new ObjectPoolData(resName, objectPoolType);
            mapDic[resName] = objectPoolData;
            objectPoolData.Load();
        }
        objectPoolData.LoadObjectPoolData(callBack);
    }

    bool isContain(string resName)
    {
        // Null and empty names count as absent, which keeps a null key away from
        // Dictionary.ContainsKey, since that throws on null.
        if (string.IsNullOrEmpty(resName))
        {
            return false;
        }
        return mapDic.ContainsKey(resName);
    }
    public void Release(GameObject target)
    {
        if (target == null)
        {
            return;
        }
        // Routing by target.name relies on the instance still being named resName, which Apply and
        // the positioned ApplyGameObject overloads set.
        Release(target.name, target);
    }
    public void Release(string resName, GameObject target)
    {
        if (string.IsNullOrEmpty(resName) || target == null)
        {
            return;
        }
        if (isContain(resName))
        {
            mapDic[resName].Release(target);
        }
        else
        {
            // An object whose name matches no pool is destroyed rather than kept.
            UnityEngine.GameObject.Destroy(target);
        }

    }

    /// <summary>
    /// 卸载镜像 （防止 assetbundle 镜像重复） //这是对 当前模式的一种补救方式 
    /// </summary>
    /// <param name="resName"></param>
    public void UnLoadMirror(string resName)
    {
        if (mapDic.ContainsKey(resName))
        {
            mapDic[resName].UnloadMirror();
        }
    }
    /// <summary>
    /// 卸载镜像 （防止 assetbundle 镜像重复） 
    /// </summary>
    /// <param name="resNameList"></param>
    public void UnLoadMirror(List<string> resNameList)
    {
        if (!resNameList.IsNullOrEmpty())
        {
            foreach (var item in resNameList)
            {
                UnLoadMirror(item);
            }
        }
    }
    /// <summary>
    /// 卸载镜像 （防止 assetbundle 镜像重复） 
    /// </summary>
    public void UnLoadMirror()
    {
        foreach (var item in mapDic.Values)
        {
            if (item != null)
            {
                item.UnloadMirror();
            }
        }
    }

    /// <summary>
    /// 删除某个
    /// </summary>
    /// <param name="resName"></param>
    public void Remove(string resName)
    {
        // Disposes the pool before deleting its entry; unlike the list overload, this does not
        // call UnloadUnusedAssets.
        if (mapDic.ContainsKey(resName))
        {
            if (mapDic[resName] != null)
            {
                mapDic[resName].Dispose();
            }
            mapDic.Remove(resName);
        }
    }
    /// <summary>
    /// 批量删除
    /// </summary>
    /// <param name="resNameList"></param>
    public void Remove(List<string> resNameList)
    {
        if (resNameList.IsNullOrEmpty())
        {
            return;
        }
        foreach (var item in resNameList)
        {
            Remove(item);
        }
        // Called once after the whole batch, so assets freed by all the Dispose calls are unloaded
        // together.
        Resources.UnloadUnusedAssets();
    }

    public void RemoveType(ObjectPoolType objectPoolType = ObjectPoolType.ENEMY)
    {
        // Names are collected first because Remove changes mapDic, and a dictionary cannot be
        // changed while it is being enumerated.
        var resNameList = new List<string>();
        foreach (var item in mapDic.Values)
        {
            if (item.objectPoolType == objectPoolType)
            {
                resNameList.Add(item.resName);
            }
        }
        Remove(resNameList);
    }

    public void Dispose()
    {
        // The keys are copied first because Remove edits mapDic inside the loop.
        List<string> list = new List<string>(mapDic.Keys);
        Remove(list);
        mapDic.Clear();
    }
}
