/*
 * Lets Lua scripts load pooled prefabs through ObjectPoolMgr and receive them through a Lua
 * callback. The two loaders differ only in the pool type they pass to the pool manager.
 */
using System;
using UnityEngine;
using SLua;
using Object = UnityEngine.Object;
public static class ResManLua
{
    public static  void LoadGameObject(string resName,LuaFunction callback,GameObject parent)
    {
        ObjectPoolMgr.Instance.Load(resName, (error, target) =>
        {
            if (error != null)
            {
                Debuger.LogError(error);
                return;
            }
            // parent is checked when loading finishes, not when it starts, so if the parent was
            // destroyed meanwhile the loaded object is destroyed and the callback is skipped.
            if (parent == null)
            {
                Debuger.LogWarning(" parent is null !");
                Object.Destroy(target);
                return;
            }
            GameObject instance = target as GameObject;
            // Setting transform.parent keeps the object's world position.
            instance.transform.parent = parent.transform;
            callback.call(instance);
        },ObjectPoolType.ENEMY
		);
    }


    public static void LoadGameObjectConstant(string resName, LuaFunction callback, GameObject parent)
    {
        ObjectPoolMgr.Instance.Load(resName, (error, target) =>
        {
            if (error != null)
            {
                Debuger.LogError(error);
                return;
            }
            if (parent == null)
            {
                Debuger.LogWarning(" parent is null !");
                Object.Destroy(target);
                return;
            }
            GameObject instance = target as GameObject;
            instance.transform.parent = parent.transform;
            callback.call(instance);
        }, ObjectPoolType.CONSTANT
		);
    }

    public static void PreLoadGameObject(string resName,LuaFunction callback)
    {
        ObjectPoolMgr.Instance.LoadObjecPoolData(resName, (error, objectPoolData) =>
        {
            // The callback runs with no arguments whether or not the preload reported an error.
            callback.call();
        }, ObjectPoolType.ENEMY
            );
    }
}
