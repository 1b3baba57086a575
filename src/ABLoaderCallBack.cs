/// <summary>
/// Answer of ABLoadMgr.LoadRes: the bundle, the asset loaded from it and the error, if any.
/// </summary>
public delegate void ABLoaderCallBack(ABLoaderCBArg lcba);
