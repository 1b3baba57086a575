/// <summary>
/// Which battle stage resources are loaded up front.
/// </summary>
public enum LoaderMode
{
    STAGE_CURRENT_ALL,
    STAGE_CURRENT_QUEUE,
    STAGE_ALL,
}
