/// <summary>
/// Answer of ObjectPoolData.LoadObjectPoolData: the load error (empty on success) and the loaded
/// pool entry itself.
/// </summary>
public delegate void ObjectPoolDataLoadCallBack(string error, ObjectPoolData objectPoolData);
