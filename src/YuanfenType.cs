/// <summary>
/// Tab of the bond screen: bonds or attendants.
/// </summary>
public enum YuanfenType
{
    Destiny,
    Attendant,
}
