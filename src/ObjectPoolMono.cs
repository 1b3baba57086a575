/*
 * MonoBehaviour that keeps the ObjectPoolData reference passed to setup.
 */
using UnityEngine;

public class ObjectPoolMono : MonoBehaviour
{
    private ObjectPoolData mObjectPoolData;

    public void setup(ObjectPoolData objectPoolData)
    {
        mObjectPoolData = objectPoolData;
    }

    public void ReleaseObjectData()
    {
        if (mObjectPoolData != null)
        {
        }
    }
}
