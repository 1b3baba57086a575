/// <summary>
/// A servant registered with the session (GameSession.AddServant/AddServantFacet): every
/// operation the server sends to it is handed over with a stream positioned at its arguments.
/// The result is 0 when the operation was handled.
/// </summary>
public interface ServantCallback
{
    int dispatcher(string operation, Ice.BasicStream stream);
}
