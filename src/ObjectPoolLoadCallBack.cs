/// <summary>
/// Answer of ObjectPoolData.LoadAsset: the load error (empty on success) and a new copy of the
/// loaded asset.
/// </summary>
public delegate void ObjectPoolLoadCallBack(string error, UnityEngine.Object target);
