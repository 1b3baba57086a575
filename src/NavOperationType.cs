/// <summary>
/// Navigation history kept by NavOperationFactory.
/// </summary>
public enum NavOperationType
{
    PvE,
    Zhenfa,
}
