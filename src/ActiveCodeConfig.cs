/// <summary>
/// Holds an integer Channel and a string Addr as settable properties.
/// </summary>
public class ActiveCodeConfig
{
    public int Channel { get; set; }

    public string Addr { get; set; }
}
