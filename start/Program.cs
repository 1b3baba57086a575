// The program: plays Unity's part for the game (see README).
public static class Program
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
