/*
 * Receives session-level pushes from the server. A "close" push ends the session with the server's
 * message text, and a time synchronization push is accepted without reading anything.
 */
using Ice;
internal class GameSessionCallbackI : ServantCallback
{
    public GameSessionCallbackI(GameSession s)
    {
    }

    /// <summary>
    /// Unknown operations are ignored, and 0 is returned in every case.
    /// </summary>
    int ServantCallback.dispatcher(string operation, Ice.BasicStream stream)
    {
        if(operation == "timeSyncronized")
        {
            timeSyncronized(stream, null);
        }
        else if(operation == "close")
        {
            close(stream, null);
        }
        return 0;
    }
    public void timeSyncronized(Ice.BasicStream stream, Ice.Current current__)
    {
    }

    public void close(Ice.BasicStream stream, Ice.Current current__)
    {
        string msg = stream.readString();
        GameSession.Instance.close(msg);
    }
}
