/// <summary>
/// A class Singleton&lt;T&gt; can hold: it is set up by InitInstance right after it is made.
/// </summary>
public interface ISingleton
{
    void InitInstance();
}
