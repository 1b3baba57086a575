/// <summary>
/// Where resources are loaded from: the MPQ file systems, or the project's files.
/// </summary>
public enum LoaderSourceType
{
    PROJECT,
    MPQ,
}
