/// <summary>
/// How asset bundles are loaded: the first part is the bundle load, the second the asset load.
/// </summary>
public enum LoaderAsyncType
{
    ASYNC_ASYNC,
    ASYNC_SYNC,
    SYNC_ASYNC,
    SYNC_SYNC,
}
